using System;

namespace Telbetec.Utils.Processing
{
  interface ISimpleProgress
  {
    /// <summary>
    /// The maxCount overload allows positional progress through Report; allowAbort decides whether
    /// Aborted may become true.
    /// </summary>
    void Start (bool allowAbort, string message);
    void Start (bool allowAbort, string message, int maxCount);
    void Report (int position);
    void Next ();
    void SetError (Exception ex);
    void Result (string message, bool error);
    void Finished ();

    bool Aborted { get; }
    void ClearAbort ();
  }
}

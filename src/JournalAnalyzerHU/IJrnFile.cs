/*
 * Defines the kinds of journal entries and the read-only contract every listed journal entry
 * exposes: display columns tagged with translation keys, a search API driven by ISearchRequest,
 * and accessors for details and receipt text. ItemID, Type and Interrupted are marked not
 * browsable, so views honouring BrowsableAttribute leave them out.
 */
using System;
using System.Collections;
using System.ComponentModel;

using Telbetec.Translations;

namespace Telbetec.JournalAnalyzerHU
{
  internal enum eJrnItemType : int
  {
    Receipt = 0,
    Report  = 1,
    CashIn  = 2,
    CashOut = 3,
    OpenDay = 4,
    DrwRep  = 5,
    Error   = 6
  }

  interface IJrnItemsList
  {
    [Browsable (false)]
    [DisplayTranslationName ("DataItemID")]
    int ItemID { get; }

    [DisplayTranslationName ("Date")]
    DateTime Date { get; }

    [DisplayTranslationName ("DataType")]
    string TypeName { get; }

    /// <summary>
    /// Shares the DataType translation key with TypeName; only the string form stays browsable for
    /// display.
    /// </summary>
    [Browsable (false)]
    [DisplayTranslationName ("DataType")]
    eJrnItemType Type { get; }

    [Browsable (false)]
    [DisplayTranslationName ("DataInterrupted")]
    bool Interrupted { get; }

    [DisplayTranslationName ("DataAmount")]
    string Amount { get; }

    [DisplayTranslationName ("DataNote")]
    string Note { get; }

    [DisplayTranslationName ("Data")]
    IList Data { get; }

    bool Contains (ISearchRequest searchValue);
    int GetPosition (ISearchRequest searchValue);
    int GetPosition (ISearchRequest searchValue, int startPosition);
    object GetDetails ();
    string GetReceipt ();
  }
}

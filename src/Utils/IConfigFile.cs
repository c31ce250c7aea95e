/*
 * Declares key/value configuration stores with lookup, enumeration, reload and error reporting;
 * IRWCfg adds a settable indexer, change tracking and saving.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Telbetec.Utils
{
  interface IMyCfg : IMySubst, IEnumerable<KeyValuePair<string,string>>
  {
    int Reload ();
    Exception LastError { get; }
  }

  interface IMySubst
  {
    string this [string key] { get; }
    bool Contains (string key);
  }

  interface IRWCfg : IMyCfg, IMySubst, IEnumerable<KeyValuePair<string,string>>, IDisposable
  {
    bool AddNewValues { get; set; }
    bool Changed { get; }
    new string this [string key] { get; set; }
    int Save ();
  }
}

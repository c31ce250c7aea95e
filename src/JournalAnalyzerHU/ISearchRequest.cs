/*
 * Declares the search criteria that journal items are tested against.
 */
using System;
using System.Windows.Forms;

namespace Telbetec.JournalAnalyzerHU
{
  interface ISearchRequest
  {
    bool EmptyValue { get; }
    string ItemName { get; }
    string Amount { get; }
    bool IsInDateLimit (DateTime dateTime);
  }
}

/*
 * Declares read-only views of journal entry details: name/value pairs, file and journal positions
 * for simple entries, report and receipt identifiers layered on top, and the fields of a single
 * receipt line. Each property carries a translation key used as its display name, and every value
 * is exposed as a string.
 */
using Telbetec.Translations;

namespace Telbetec.JournalAnalyzerHU
{
  interface INamedValue
  {
    [DisplayTranslationName ("ReportName")]
    string Name { get; }

    [DisplayTranslationName ("ReportValue")]
    string Value { get; }
  }

  interface ISimpleDetails
  {
    [DisplayTranslationName ("FileName")]
    string FileName { get; }

    [DisplayTranslationName ("FilePosition")]
    string FilePosition { get; }

    [DisplayTranslationName ("JournalPosition")]
    string JournalPosition { get; }
  }

  interface IReportDetails : ISimpleDetails
  {
    /// <summary>
    /// Redeclaring inherited members with new lets each interface list its full set of fields; one
    /// public property in an implementing class satisfies both declarations.
    /// </summary>
    [DisplayTranslationName ("FileName")]
    new string FileName { get; }

    [DisplayTranslationName ("ReportId")]
    string ReportId { get; }

    [DisplayTranslationName ("FilePosition")]
    new string FilePosition { get; }

    [DisplayTranslationName ("JournalPosition")]
    new string JournalPosition { get; }
  }

  /// <summary>
  /// Naming ISimpleDetails again adds no members, since IReportDetails already inherits it.
  /// </summary>
  interface IReceiptDetails : IReportDetails, ISimpleDetails
  {
    [DisplayTranslationName ("FileName")]
    new string FileName { get; }

    [DisplayTranslationName ("ReportId")]
    new string ReportId { get; }

    [DisplayTranslationName ("ReceiptId")]
    string ReceiptId { get; }

    [DisplayTranslationName ("FilePosition")]
    new string FilePosition { get; }

    [DisplayTranslationName ("JournalPosition")]
    new string JournalPosition { get; }
  }

  interface IReceiptItem
  {
    [DisplayTranslationName ("ItemOperation")]
    string Operation { get; }
    [DisplayTranslationName ("ItemName")]
    string ItemName { get; }
    [DisplayTranslationName ("ItemUnitPrice")]
    string UnitPrice { get; }
    [DisplayTranslationName ("ItemQuantity")]
    string Quantity { get; }
    [DisplayTranslationName ("ItemUnitName")]
    string UnitName { get; }
    [DisplayTranslationName ("ItemTotalValue")]
    string TotalValue { get; }
    [DisplayTranslationName ("TurnoverGroup")]
    string TurnoverGroup { get; }

    string GetReceiptLines ();
  }
}

/*
 * Supplies the user-interface texts, each taken from an optional language file beside the
 * executable when that file gives it a non-empty value, or else from the English default written
 * here. The static constructor first installs LangFallback as Language, then passes every
 * translatable field through TranslateStr; each default that the file does not override is stored
 * in builtInTexts under a lower-cased key. Translate and the LangFallback indexer later look in
 * the file first and then in builtInTexts. Because of this, builtInTexts must be filled before any
 * of them runs.
 */
namespace Telbetec.Translations
{
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Telbetec.Utils;
	using System;

	static class MyLang
	{
		/// <summary>Fallback translations</summary>
		public static Dictionary<string, string> builtInTexts = null;

		/// <summary>
		/// Set once in the static constructor to a LangFallback; all lookups in this class go
		/// through it.
		/// </summary>
		public static IMySubst Language { get; private set; }

		/// <summary>
		/// Returns the language file's text when it has a non-empty value; otherwise the built-in
		/// default is recorded in builtInTexts so later lookups by the same name find it, and is
		/// returned unchanged.
		/// </summary>
		private static string TranslateStr(string name, string orgValue)
		{
			// Only a non-empty file value counts. A line such as "Sale=" leaves the default in
			// place and records it.
			if (Language.Contains(name)) return Language[name];
			AddTranslation(name, orgValue);
			return orgValue;
		}

		/// <summary>
		/// Keys are lower-cased, and a second call with the same name overwrites the earlier value.
		/// For example, AddTranslation("DataTab", "Data") stores builtInTexts["datatab"] = "Data".
		/// </summary>
		static void AddTranslation(string name, string value)
		{
			if (string.IsNullOrEmpty(name)) return;
			name = name.ToLower();

			// The dictionary is created lazily because the static constructor resets it to null
			// before the first registration.
			if (ReferenceEquals(builtInTexts, null)) { builtInTexts = new Dictionary<string, string>();}
			if (builtInTexts.ContainsKey(name)) { builtInTexts[name] = value; }
			else { builtInTexts.Add(name, value); }
		}

		/// <summary>
		/// Leaves ctrl.Text unchanged when neither the language file nor builtInTexts knows the
		/// name, so a designer-set caption survives.
		/// </summary>
		public static void Translate(Control ctrl, string name)
		{
			if (Language.Contains(name))
			{
				ctrl.Text = Language[name];
				return;
			}
			else if (ReferenceEquals(builtInTexts, null) || string.IsNullOrEmpty(name))
        {
				return;
			}
			// Lower-cased to match the keys stored by AddTranslation, which makes the built-in
			// lookup case-insensitive.
			name = name.ToLower();
			if (builtInTexts.ContainsKey(name))
			{
				ctrl.Text = builtInTexts[name];
				return;
			}
		}

		/// <summary>
		/// Same lookup order as the Control overload, applied to menu and toolbar items.
		/// </summary>
		public static void Translate(ToolStripItem menu, string name)
		{
			if (Language.Contains(name))
			{
				menu.Text = Language[name];
				return;
			}
			else if (ReferenceEquals(builtInTexts, null) || string.IsNullOrEmpty(name))
			{
				return;
			}
			name = name.ToLower();
			if (builtInTexts.ContainsKey(name))
			{
				menu.Text = builtInTexts[name];
				return;
			}
		}

		/// <summary>
		/// Two-level source: the language file first, then builtInTexts, and as a last resort the
		/// key itself. As a result, the indexer never yields a built-in null for a non-empty key.
		/// </summary>
		class LangFallback : IMySubst
		{
			/// <summary>
			/// Stays null when the language file could not be opened or read.
			/// </summary>
			IMySubst src = null;			
			public LangFallback()
			{
				try
				{
					// The placeholders expand to the executable's folder and name. MyCfg throws
					// when loading fails, for example when the file does not exist.
					src = new MyCfg(@"%apppath%\%appname%.lang");
				}
				catch
				{
					// With no file, only builtInTexts and the key itself can supply text.
					src = null;
				}
			}
			#region IMySubst Members
			public string this[string key]
			{
				get
				{
					if (!ReferenceEquals(src, null))
					{
						// MyCfg lower-cases keys on both store and lookup, so file keys are
						// matched without regard to case.
						string res = src[key];
						if (!string.IsNullOrEmpty(res))
						{
							return res;
						}
					}
					
					if (ReferenceEquals(builtInTexts, null) || string.IsNullOrEmpty(key))
					{
						// Falling back to the key means an unknown name is shown as itself rather
						// than as blank.
						return key;
					}
					string _key = key.ToLower();
					return builtInTexts.ContainsKey(_key) ? builtInTexts[_key] : key;
				}
			}
			/// <summary>
			/// Reports true only for a non-empty file value. TranslateStr and Translate rely on
			/// this to decide whether to use the file or the defaults.
			/// </summary>
			public bool Contains(string key)
			{
				if (ReferenceEquals(src, null)) { return false; }
				if (!src.Contains(key)) { return false; }
				string res = src[key];
				return !string.IsNullOrEmpty(res);
			}
			#endregion
		}

		/// <summary>
		/// Static field initializers run before this body, so each TranslateStr call receives the
		/// English default and replaces it. For example, if the file has "ERROR=Failure", Error
		/// becomes "Failure" and no "error" entry is recorded; otherwise Error stays "Error" and
		/// builtInTexts["error"] = "Error".
		/// </summary>
		static MyLang()
		{
			builtInTexts = null;

			// This must precede the TranslateStr calls, because TranslateStr reads Language.
			Language = new LangFallback();

			// The file key here differs from the field name, so a language file must use
			// "MainCaption", not "ApplicationName".
			ApplicationName			= TranslateStr("MainCaption",		ApplicationName);
			Error					= TranslateStr("Error",				Error);
			Date					= TranslateStr("Date",				Date);
			Time					= TranslateStr("Time",				Time);
			Rounding				= TranslateStr("Rounding",			Rounding);
			ExportFilter			= TranslateStr("ExportFilter",		ExportFilter);
			InvalidXmlData			= TranslateStr("InvalidXmlData",	InvalidXmlData);
			Sale					= TranslateStr("Sale",				Sale);
			Void					= TranslateStr("Void",				Void);
			Close					= TranslateStr("Close",				Close);
			Abort					= TranslateStr("Abort",				Abort);
			Progress				= TranslateStr("Progress",			Progress);
			Receipt					= TranslateStr("Receipt",			Receipt);
			Report					= TranslateStr("Report",			Report);
			SelectFolder			= TranslateStr("SelectFolder",		SelectFolder);
			JournalFiles			= TranslateStr("JournalFiles",		JournalFiles);
			// This is also keyed differently from its field: "DataInterrupted".
			Interrupted				= TranslateStr("DataInterrupted",	Interrupted);
			ValueNotFound			= TranslateStr("ValueNotFound",		ValueNotFound);
			SearchDlg				= TranslateStr("SearchDlg",			SearchDlg);
			TaxSum					= TranslateStr("TaxSum",			TaxSum);
			// These fields are looked up under "NaN_Value", "PosInf_Value" and "NegInf_Value".
			NumValue_NaN			= TranslateStr("NaN_Value",			NumValue_NaN);
			NumValue_PosInf			= TranslateStr("PosInf_Value",		NumValue_PosInf);
			NumValue_NegInf			= TranslateStr("NegInf_Value",		NumValue_NegInf);

			MainCurrencyCash		= TranslateStr("MainCurrencyCash",	MainCurrencyCash);
			MainCurrencyCard		= TranslateStr("MainCurrencyCard",	MainCurrencyCard);
			MainCurrencyOther		= TranslateStr("MainCurrencyOther",	MainCurrencyOther);
			OtherCurrency			= TranslateStr("OtherCurrency",		OtherCurrency);

			PaymentSum				= TranslateStr("PaymentSum",		PaymentSum);
			ReturnedSum				= TranslateStr("ReturnedSum",		ReturnedSum);
			CashIn					= TranslateStr("CashIn",			CashIn);
			CashOut					= TranslateStr("CashOut",			CashOut);
			DayOpened				= TranslateStr("DayOpened",			DayOpened);
			ReportDailyGross		= TranslateStr("ReportDailyGross",	ReportDailyGross);
			ReportDailySurcharge	= TranslateStr("ReportDailySurcharge", ReportDailySurcharge);
			ReportDailyVoid			= TranslateStr("ReportDailyVoid",	ReportDailyVoid);
			ReportDailyDiscount		= TranslateStr("ReportDailyDiscount", ReportDailyDiscount);
			ReportDailyReturned		= TranslateStr("ReportDailyReturned", ReportDailyReturned);
			ReportDailyCount		= TranslateStr("ReportDailyCount",	ReportDailyCount);
			ReportDailyReturnCount	= TranslateStr("ReportDailyReturnCount", ReportDailyReturnCount);
			
			DrawerReport			= TranslateStr("DrawerReport",		DrawerReport);
			DrawerCashInAmount		= TranslateStr("DrawerCashInAmount", DrawerCashInAmount);
			DrawerCashOutAmount		= TranslateStr("DrawerCashOutAmount", DrawerCashOutAmount);
			DrawerCashAmountNoRound	= TranslateStr("DrawerCashAmountNoRound", DrawerCashAmountNoRound);
			DrawerRounding			= TranslateStr("DrawerRounding",	DrawerRounding);
			DrawerCashAmountRounded	= TranslateStr("DrawerCashAmountRounded", DrawerCashAmountRounded);
			DrawerForeignCurrency	= TranslateStr("DrawerForeignCurrency", DrawerForeignCurrency);
			DrawerCardAmount		= TranslateStr("DrawerCardAmount",	DrawerCardAmount);
			DrawerOtherAmount		= TranslateStr("DrawerOtherAmount", DrawerOtherAmount);
			DrawerReturnedForeignAmount = TranslateStr("DrawerReturnedForeignAmount", DrawerReturnedForeignAmount);
			DrawerReturnedBankAmount= TranslateStr("DrawerReturnedBankAmount", DrawerReturnedBankAmount);
			DrawerReturnedOther		= TranslateStr("DrawerReturnedOther", DrawerReturnedOther);

			// These names have no field. They are registered only so that Translate and the
			// indexer have a default when the language file lacks them.
			AddTranslation("DataNote",	"Note");
			AddTranslation("DataAmount", "Amount");
			AddTranslation("DataTab",	"Data");
			AddTranslation("ItemsTab",	"Items");
		}

		/***************************************************************************
		 * Generic translations
		 ***************************************************************************/
		public static readonly string Error = "Error", Date = "Date", Time = "Time", Rounding = "Rounding",
			ExportFilter = "Tab separated data (Excell)", InvalidXmlData = "Invalid XML journal data!";
		/// <summary>'Receipt type' string for a sale</summary>
		public static readonly string Sale = "Sale";
		/// <summary>'Receipt type' string for a void</summary>
		public static readonly string Void = "Void";
		/// <summary>'Close' window button</summary>
		public static readonly string Close = "Close";
		/// <summary>'Abort' window button</summary>
		public static readonly string Abort = "Abort";
		/// <summary>Application window caption</summary>
		public static readonly string ApplicationName = "Telbetec Journal Analyzer (HU)";
		/// <summary>Processing progress string for window caption</summary>
		public static readonly string Progress = "Processing: {0}";
		/// <summary>Receipt string</summary>
		public static readonly string Receipt = "Receipt";
		/// <summary>Report string</summary>
		public static readonly string Report = "Report";
		public static readonly string SelectFolder = "Select folder with journal files.", JournalFiles = "Journal files";
		public static readonly string Interrupted = "Interrupted", ValueNotFound = "Not found", SearchDlg = "Search...";

		/// <summary>Receipt VAT sum string</summary>
		public static readonly string TaxSum = "Sum";
		public static readonly string NumValue_NaN = "Error", NumValue_PosInf = "Overflow", NumValue_NegInf = "Underflow";
		public static readonly string MainCurrencyCash = "Cash payment", MainCurrencyCard = "Card payment",
			MainCurrencyOther = "Other payment", OtherCurrency = "Foreign currency payment";
		/// <summary>
		/// These suffixes never pass through TranslateStr, so they keep these values whatever the
		/// language file holds.
		/// </summary>
		public static readonly string OtherCurrencyAmount = " - amount", OtherCurrencyName = " - name",
			OtherCurrencyRate = " - rate", OtherCurrencyLocalAmount = " - converted";

		public static readonly string PaymentSum = "Paid value",ReturnedSum = "Returned value",
			CashIn = "RA", CashOut = "PO", DayOpened = "New day",
			ReportDailyGross = "Gross",
			ReportDailySurcharge = "Surcharge",
			ReportDailyVoid = "Void",
			ReportDailyDiscount = "Discount",
			ReportDailyReturned = "Returned",
			ReportDailyCount = "Count",
			ReportDailyReturnCount = "Return count";
		public static readonly string DrawerReport = "Drawer",
			DrawerCashInAmount = "RA", DrawerCashOutAmount = "PO",						// Amounts
			DrawerCashAmountNoRound = "Cash (no rounding)",										// Cash - do not round
			DrawerRounding = "Rounding",													// Rounding
			DrawerCashAmountRounded = "Cash (with rounding)", DrawerForeignCurrency = "Foreign currency",					// Cash - rounded, foreign
			DrawerCardAmount = "Card amount", DrawerOtherAmount = "Other amount",							// Card and other amount
			DrawerReturnedForeignAmount = "Returned - foreign curr.", DrawerReturnedBankAmount = "Returned - bank",			// Returned amounts
			DrawerReturnedOther = "Returned - other";

		/***************************************************************************
		 * About form
		 ***************************************************************************/
		public static readonly string Version = "Version", Framework = "Framework", Contact = "Contact:\n      info@journal-tools.example";
	}
}

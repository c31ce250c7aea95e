/*
 * Loads journal XML files into a list of entries and supplies the text helpers the entry classes
 * use. LoadFile reads a document whose root must be ROWS and creates one entry per recognised
 * child element. It also pairs an opening-day event with a closing element that directly follows
 * it. Entries from every loaded file accumulate in the same list, which GetList sorts by date and
 * hands out read-only. JrnItem, the common base, reads date and id from each element and widens
 * the static earliest and latest dates. It also implements amount and name search on top of each
 * subclass's FindItemIndex.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using E = Telbetec;

namespace Telbetec.JournalAnalyzerHU
{
	internal partial class JournalData
	{
		/// <summary>
		/// Width of every printed receipt line in characters; the formatting helpers pad and wrap
		/// to it.
		/// </summary>
		const Int32 lineLength = 36; //Hossz

		private List<IJrnItemsList> data;

		/// <summary>
		/// True when a ',' or '.' appears after the first character: "12,50" gives true, while "1
		/// 500" and ".5" give false. Null or empty gives false.
		/// </summary>
		private static Boolean IsEur(String value)
		{
			if (String.IsNullOrEmpty(value))
				return false;
				
			Int32 p1 = value.IndexOf(',');
			Int32 p2 = value.IndexOf('.');

			return (p1 > 0) || (p2 > 0);
		}

		/// <summary>Number to Formatted</summary>
		private static String FormatNumber(String value, Boolean removeZero)
		{
			// Null or empty comes back as is. With removeZero, a value made only of zeros and at
			// most one separator, such as "000" or "0.00", becomes empty; any other value is
			// formatted from its original text.
			if (String.IsNullOrEmpty(value))
				return value;

			if(removeZero)
			{
				String x = value.Trim('0');
				if (String.IsNullOrEmpty(x) || x == "." || x == ",")
					return String.Empty;
			}

			// Anything other than digits, one separator and a leading minus returns the input
			// untouched. This also keeps already formatted text like "1 500" unchanged on a second
			// call.
			Boolean hasPoint = false;
			Boolean negative = value[0] == '-';
			String number = value;
			if (negative)
			{
				if (value.Length < 2) return value;
				number = value.Substring(1);
			}

			foreach (Char ch in number)
			{
				if (ch == ',' || ch == '.')
				{
					if (hasPoint)
					{
						return value;
					}
					else
					{
						hasPoint = true;
					}
				}
				else if (ch < '0' || ch > '9')
					return value;
			}

			// Spaces are inserted every three digits left of the separator, and the dot then
			// becomes a comma: "1234567.5" gives "1 234 567,5", and "-1234" gives "-1 234".
			Int32 charPos = number.IndexOf(',');
			if (charPos < 0) charPos = number.IndexOf('.');
			if (charPos < 0) charPos = number.Length;

			while (charPos > 3)
			{
				charPos -= 3;
				number = number.Insert(charPos, " ");
			}

			if (negative)
			{
				return String.Format("-{0}", number.Replace('.', ','));
			}
			else
			{
				return number.Replace('.', ',');
			}
		}
		private static String FormatNumber(String value)
		{
			return FormatNumber(value, false);
		}
		/// <summary>
		/// Flips the sign by adding or removing a leading minus: "120" gives "-120", "-120" gives
		/// "120". Zero values such as "0" or "0,00" are returned unchanged, so no "-0" is printed.
		/// </summary>
		private static String MakeNegativeNumber(String value)
		{
			if (String.IsNullOrEmpty(value))
				return value;

			String tmp = value.Trim('0');
			if (String.IsNullOrEmpty(tmp) || tmp == "." || tmp == "," || value.Length < 2)
				return value;

			Boolean negative = value[0] == '-';
			if (negative)
				return value.Substring(1);
			else
				return "-" + value;
		}

		/// <summary>
		/// Pads both sides to the line width, with the odd space going right: an 18-character text
		/// gets 9 spaces on each side. Empty text, or text as long as the line, is returned
		/// unchanged.
		/// </summary>
		private static String FormatCenterLineText(String text)
		{
			if (String.IsNullOrEmpty(text) || text.Length >= lineLength)
				return text;

			Int32 l1 = (lineLength - text.Length) / 2;
			Int32 l2 = lineLength - text.Length - l1;

			return new String(' ', l1) + text + new String(' ', l2) + '\n';
		}

		/// <summary>
		/// Empty parts become a single space, and each part is cut to 32 characters. When both
		/// parts plus one space fit in 36 they share a line, e.g. an 11-character label and a
		/// 6-character value are separated by 19 spaces. Otherwise the value moves to its own line,
		/// right-aligned.
		/// </summary>
		private static String FormatJustifyLineText(String text, String value)
		{
			if (String.IsNullOrEmpty(text)) text = " ";
			if (String.IsNullOrEmpty(value)) value = " ";

			if (text.Length > 32) text = text.Substring(0, 32);
			if (value.Length > 32) value = value.Substring(0, 32);

			if ((text.Length + value.Length + 1) > lineLength)
			{
				value = new String(' ', lineLength - value.Length) + value;
				return text + '\n' + value + '\n';
			}

			Int32 l = lineLength - value.Length - text.Length;

			return text + new String(' ', l) + value + '\n';
		}

		/// <summary>
		/// The value is formatted, then the currency is appended after a space, or stands alone
		/// when the value is empty.
		/// </summary>
		private static String FormatLineTextValue(String text, String value, String currency)
		{
			value = FormatNumber(value);

			if (!String.IsNullOrEmpty(currency))
			{
				if (String.IsNullOrEmpty(value))
					value = currency;
				else
					value = value + ' ' + currency;
			}

			return FormatJustifyLineText(text, value);
		}

		private static String FormatLineTextValue(String text, String value)
		{
			return FormatLineTextValue(text, value, null);
		}

		/// <summary>
		/// Takes the part before 'T' as the date and the part between 'T' and '+' as the time; the
		/// offset after '+' is not applied.
		/// </summary>
		private static DateTime ParseDateTime(String dateTimeString)
		{
			String[] dt = dateTimeString.Split(new[] { 'T', '+' });
			//YYYY-MM-DDThh:mm:ss+hh:mm

			DateTime date = DateTime.ParseExact(dt[0], "yyyy-MM-dd", null);
			DateTime time = DateTime.ParseExact(dt[1], "HH:mm:ss", null);
			return date + time.TimeOfDay;
		}

		/// <summary>First and last date of every entry parsed so far, see JrnItem.</summary>
		internal static DateTime? MinDate { get { return JrnItem.MinDate; } }
		internal static DateTime? MaxDate { get { return JrnItem.MaxDate; } }

		public JournalData()
		{
			data = new List<IJrnItemsList>(1024);
		}

		/// <summary>
		/// Only the file name, without directories, is stored in each entry's details. A root other
		/// than ROWS throws before any entry is added, and unknown children are skipped.
		/// </summary>
		internal void LoadFile(String fileName)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(fileName);

			fileName = System.IO.Path.GetFileName(fileName);

			XmlNode root = doc.DocumentElement;

			if (!String.Equals(root.Name, "ROWS"))
				throw new ApplicationException(E.Translations.MyLang.InvalidXmlData);

			OpenDay openDay = null;

			foreach (XmlNode node in root)
			{
				if (!Object.ReferenceEquals(node, null))
					switch (node.Name)
					{
						case "NYN":
							data.Add(new Receipt(node, fileName));
							break;
						case "NFN":
							data.Add(new Report(node, fileName));
							break;
						case "PBN":
							data.Add(new CashIn(node, fileName));
							break;
						case "PKN":
							data.Add(new CashOut(node, fileName));
							break;
						case "EVT":
							if (OpenDay.IsMyType(node))
							{
								openDay = new OpenDay(node, fileName);
								data.Add(openDay);
								continue;//jumping: openDay = null;
							}
							break;
						case "EDN":
							if (!Object.ReferenceEquals(openDay, null))
							{
								openDay.Update(node);
							}
							break;
						case "PJN":
							data.Add(new DrawerReport(node, fileName));
							break;
					}//switch(nodeName)

				// Reached for every element except a new OpenDay, so an EDN updates the opening
				// entry only when it is the very next element.
				openDay = null;
			}//foreach(data)
		}

		private int CompareJournalItems(IJrnItemsList x, IJrnItemsList y)
		{
			return DateTime.Compare(x.Date, y.Date);
		}

		/// <summary>
		/// Sorts the shared list in place on every call. List.Sort is not stable, so entries with
		/// equal dates can change order.
		/// </summary>
		public IList<IJrnItemsList> GetList()
		{
			data.Sort(CompareJournalItems);
			return data.AsReadOnly();
		}


		/// <summary>
		/// MinDate and MaxDate are static, so they span every entry created in the process, across
		/// all JournalData instances and files.
		/// </summary>
		private abstract class JrnItem : IJrnItemsList
		{
			public static DateTime? MinDate { get; private set; }
			public static DateTime? MaxDate { get; private set; }

			protected JrnItem(XmlNode dataNode)
			{
				SetDateAndId(dataNode);
			}

			/// <summary>
			/// Runs from the base constructor before the subclass parses its own tags. A missing
			/// DTS leaves Date at its default value, and a missing BSR leaves ItemID at 0.
			/// </summary>
			protected void SetDateAndId(XmlNode dataNode)
			{
				foreach (XmlNode node in dataNode)
				{
					switch (node.Name)
					{
						case "DTS": //Dátum/Idõ
							SetDate(node.InnerText);
							break;
						case "BSR": 
							SetId(node.InnerText);
							break;
					}
				}//foreach(data)
			}

			protected void SetDate(String dateTimeString)
			{
				Date = JournalData.ParseDateTime(dateTimeString);

				if (Object.ReferenceEquals(MinDate, null) || MinDate > Date)
					MinDate = Date;

				if (Object.ReferenceEquals(MaxDate, null) || MaxDate < Date)
					MaxDate = Date;
			}

			/// <summary>
			/// Non-numeric or missing text gives an ID of 0 instead of an exception.
			/// </summary>
			protected void SetId(String idStr)
			{
				try
				{
					ItemID = Int32.Parse(idStr);
				}
				catch
				{
					ItemID = 0;
				}
			}

			#region IJrnItemsList

			[E.Translations.DisplayTranslationName("Date")]
			public DateTime Date { get; private set; }
			[E.Translations.DisplayTranslationName("DataItemID")]
			public Int32 ItemID { get; protected set; }

			[E.Translations.DisplayTranslationName("DataType")]
			public abstract String TypeName { get; } 
			[E.Translations.DisplayTranslationName("DataType")]
			[System.ComponentModel.Browsable(false)]
			public abstract eJrnItemType Type { get; }


			protected abstract System.Collections.IList GetData();
			
			[E.Translations.DisplayTranslationName("Data")]
			System.Collections.IList IJrnItemsList.Data
			{ get { return GetData(); } }



			/// <summary>
			/// An entry matches when three checks pass. Its date must lie within the request's
			/// limits. If both sides have an amount, the search amount must equal the raw stored
			/// amount or one of its space-separated parts. Finally, FindItemIndex must find the
			/// item name from position 0. The search amount has to be written as in the XML, so "1
			/// 500" does not match a stored "1500".
			/// </summary>
			public Boolean Contains(ISearchRequest searchValue)
			{
				if (Object.ReferenceEquals(searchValue, null))
					return false;

				if (!searchValue.IsInDateLimit(this.Date))
					return false;

				if (!String.IsNullOrEmpty(searchValue.Amount) && !String.IsNullOrEmpty(IntAmountVal))
				{
					if (IntAmountVal.Contains(" "))
					{
						String[] values = IntAmountVal.Split(' ');
						Boolean found = false;
						foreach (String v in values)
						{
							if (String.Equals(v, searchValue.Amount))
							{
								found = true;
								break;
							}
						}

						if (!found)
							return false;
					}
					else
					{
						if (!String.Equals(IntAmountVal, searchValue.Amount))
							return false;
					}
				}

				return FindItemIndex(searchValue, 0) >= 0;
			}


			public Int32 GetPosition(ISearchRequest searchValue)
			{
				return GetPosition(searchValue, 0);
			}
			/// <summary>
			/// Returns -1 when the request is null or the date is outside its limits, otherwise the
			/// subclass index from startPosition.
			/// </summary>
			public Int32 GetPosition(ISearchRequest searchValue, Int32 startPosition)
			{
				if (Object.ReferenceEquals(searchValue, null))
					return -1;

				if (!searchValue.IsInDateLimit(this.Date))
					return -1;

				return FindItemIndex(searchValue, startPosition);
			}

			protected abstract Int32 FindItemIndex(ISearchRequest searchValue, Int32 startPosition);

			[E.Translations.DisplayTranslationName("DataAmount")]
			protected String IntAmountVal { get; set; }
			[E.Translations.DisplayTranslationName("DataAmount")]
			protected String IntAmountRnd { get; set; }
			/// <summary>
			/// Shows the formatted amount, with the rounding in parentheses when set, e.g. "1 500
			/// (-2)".
			/// </summary>
			[E.Translations.DisplayTranslationName("DataAmount")]
			String IJrnItemsList.Amount
			{
				get
				{
					if (String.IsNullOrEmpty(IntAmountRnd))
					{
						return JournalData.FormatNumber(IntAmountVal);
					}
					else
					{
						return String.Format("{0} ({1})", JournalData.FormatNumber(IntAmountVal), JournalData.FormatNumber(IntAmountRnd));
					}
				}
			}

			[E.Translations.DisplayTranslationName("DataInterrupted")]
			[System.ComponentModel.Browsable(false)]
			public Boolean Interrupted { get; protected set; }

			[E.Translations.DisplayTranslationName("DataNote")]
			public String Note
			{
				get
				{
					return (Interrupted ? E.Translations.MyLang.Interrupted : String.Empty);
				}
			}

			public abstract Object GetDetails();
			
			#endregion // IJrnItemsList

			#region IReceiptItem

			/// <summary>
			/// Only Receipt overrides this; every other entry kind returns null.
			/// </summary>
			public virtual String GetReceipt()
			{
				return null;
			}

			#endregion //IReceiptItem
		}
		//JrnItem

		private sealed class NamedValue : INamedValue
		{
			public NamedValue()
			{
				this.Name = null;
				this.Value = null;
			}

			public NamedValue(String name, String value)
			{
				this.Name = name;
				this.Value = value;
			}

			#region INamedValue

			[E.Translations.DisplayTranslationName("DataName")]
			public String Name { get; set; }
			[E.Translations.DisplayTranslationName("DataValue")]
			public String Value { get; set; }

			public override String ToString()
			{
				return String.Format("\"{0}\" = \"{1}\"", Name, Value);
			}

			#endregion
		}

		/// <summary>
		/// Lets receipt items ask their receipt for the currency name at print time.
		/// </summary>
		private interface IMainCurrency
		{
			String Name { get; }
		}
	}
}

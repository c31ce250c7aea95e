/*
 * Turns one receipt element of the journal XML into a Receipt entry. ProcessData walks its
 * children once and sends each part to its handler: item lists go to ProcessItems, tax groups to
 * ProcessTaxValues and payment blocks to ProcessPaymentValues. Totals, rounding, the interruption
 * flag and identifiers go to inherited properties and a ReceiptDetails object. Items end up in one
 * list and every other labelled figure in a second list of named values; GetData joins both for
 * display, items first. GetReceipt then rebuilds a printable 36-column receipt text from the
 * items, the Payment struct and the details. Each ReceiptItem holds its Receipt as IMainCurrency
 * so item lines print the receipt's currency.
 */
using System;
using System.Xml;
using System.Text;
using E = Telbetec;
using System.Collections.Generic;

namespace Telbetec.JournalAnalyzerHU
{
	partial class JournalData
	{
		private class Receipt : JrnItem, IMainCurrency
		{
			#region ReceiptItem

			/// <summary>
			/// One sold or voided line. Its fields stay null until Set fills them, and IsSet tells
			/// ProcessItems when a tag repeats so that the next item can start.
			/// </summary>
			private sealed class ReceiptItem : IReceiptItem
			{
				/// <summary>
				/// Owning receipt, read only when lines are printed, so the currency follows the
				/// receipt's cash payment at print time rather than when the item is parsed.
				/// </summary>
				IMainCurrency mc;

				public ReceiptItem(Boolean voided, IMainCurrency mc)
				{
					if (voided)
						this.Operation = E.Translations.MyLang.Void;
					else
						this.Operation = E.Translations.MyLang.Sale;

					this.Voided = voided;
					this.mc = mc;
				}

				#region IReceiptItem

				[E.Translations.DisplayTranslationName("ItemOperation")]
				public String Operation { get; private set; }
				[E.Translations.DisplayTranslationName("ItemName")]
				public String ItemName { get; private set; }
				[E.Translations.DisplayTranslationName("ItemUnitPrice")]
				public String UnitPrice { get; private set; }
				[E.Translations.DisplayTranslationName("ItemQuantity")]
				public String Quantity { get; private set; }
				[E.Translations.DisplayTranslationName("ItemUnitName")]
				public String UnitName { get; private set; }
				[E.Translations.DisplayTranslationName("ItemTotalValue")]
				public String TotalValue { get; private set; }
				[E.Translations.DisplayTranslationName("TurnoverGroup")]
				public String TurnoverGroup { get; private set; }

				#endregion

				public readonly Boolean Voided;

				/// <summary>
				/// Reports whether the field for a tag already holds a value. Empty or unknown tags
				/// give false, so they never split an item, and a field set to null counts as
				/// unset.
				/// </summary>
				public Boolean IsSet(String type)
				{
					if (String.IsNullOrEmpty(type))
						return false;

					switch (type)
					{
						case "NA": //Név-of-product/service
							return !Object.ReferenceEquals(ItemName, null);
						case "UN": //Egységár
							return !Object.ReferenceEquals(UnitPrice, null);
						case "QY": //Mennyiség
							return !Object.ReferenceEquals(Quantity, null);
						case "SU":
							return !Object.ReferenceEquals(TotalValue, null);
						case "VC": //Forgalmi csoport
							return !Object.ReferenceEquals(TurnoverGroup, null);
						case "IU": //Mennyiségi egység
							return !Object.ReferenceEquals(UnitName, null);
					}
					return false;
				}

				/// <summary>
				/// Stores a tag's text. The price, quantity and total tags go through FormatNumber,
				/// so "1500.5" is kept as "1 500,5", while name, group and unit text is kept as
				/// given. Empty or unknown tags are ignored.
				/// </summary>
				public void Set(String type, String value)
				{
					if (String.IsNullOrEmpty(type))
						return;

					switch (type)
					{
						case "NA": //Név-of-product/service
							ItemName = value;
							break;
						case "UN": //Egységár
							UnitPrice = JournalData.FormatNumber(value);
							break;
						case "QY": //Mennyiség
							Quantity = JournalData.FormatNumber(value);
							break;
						case "SU":
							TotalValue = JournalData.FormatNumber(value);
							break;
						case "VC": //Forgalmi csoport
							TurnoverGroup = value;
							break;
						case "IU": //Mennyiségi egység
							UnitName = value;
							break;
					}//switch(Type)
				}//Set()

				public override String ToString()
				{
					return String.Format("\"{0}\": {1} ({2})", ItemName, TotalValue, TurnoverGroup);
				}

				/// <summary>
				/// A voided item prints twice: first as sold, then after the SZTORNÓ line with the
				/// total negated by MakeNegativeNumber, e.g. a total of "250" shows as "250" and
				/// then as "-250".
				/// </summary>
				public String GetReceiptLines()
				{
					if (!Voided)
					{
						return InternalGetReceiptLines(TotalValue);
					}
					else
					{
						return String.Format(
							"{0}SZTORNÓ\n{1}",
							InternalGetReceiptLines(TotalValue),
							InternalGetReceiptLines(JournalData.MakeNegativeNumber(TotalValue))
						);
					}
				}

				/// <summary>
				/// Builds the name row justified against the given total (using the overload
				/// without a currency), then the turnover group on its own line, then an indented
				/// quantity row. With a unit name that row reads e.g. "   2 kg x 300 Ft/kg",
				/// without one "   2 x 300 Ft".
				/// </summary>
				private String InternalGetReceiptLines(String total)
				{
					if (String.IsNullOrEmpty(UnitName))
						return String.Format("{0}{1}\n   {2} x {3} {4}\n",
							JournalData.FormatLineTextValue(ItemName, total),
							TurnoverGroup,
							Quantity,
							UnitPrice,
							this.mc.Name
						);
					else
						return String.Format("{0}{1}\n   {2} {4} x {3} {5}/{4}\n",
							JournalData.FormatLineTextValue(ItemName, total),
							TurnoverGroup,
							Quantity,
							UnitPrice,
							UnitName,
							this.mc.Name
						);
				}
			}//ReceiptItem

			private sealed class ReceiptDetails : IReceiptDetails
			{
				#region IReceiptDetails

				[E.Translations.DisplayTranslationName("FileName")]
				public String FileName { get; set; }
				[E.Translations.DisplayTranslationName("ReportId")]
				public String ReportId { get; set; }
				[E.Translations.DisplayTranslationName("ReceiptId")]
				public String ReceiptId { get; set; }
				[E.Translations.DisplayTranslationName("FilePosition")]
				public String FilePosition { get; set; }
				[E.Translations.DisplayTranslationName("JournalPosition")]
				public String JournalPosition { get; set; }

				#endregion

				/// <summary>
				/// Splits a slash-separated identifier: "12/345" gives ReportId "12" and ReceiptId
				/// "345", while "12" leaves ReceiptId null. Any part after a second slash is
				/// dropped, and null or empty input is copied to both.
				/// </summary>
				public void SetId(String id)
				{
					if (String.IsNullOrEmpty(id))
					{
						this.ReportId = id;
						this.ReceiptId = id;
					}
					else
					{
						String[] x = id.Split('/');
						this.ReportId = x[0];
						if (x.Length > 1)
							this.ReceiptId = x[1];
						else
							this.ReceiptId = null;
					}
				}
			}//ReceiptDetails

			/// <summary>
			/// Foreign-currency payment read from an FMV block: amount, currency name, rate and the
			/// amount in the receipt's own currency (CFT). Amounts and rate are kept formatted,
			/// with zero values blanked.
			/// </summary>
			private struct ForeignPay
			{
				public String value;
				public String name;
				public String rate;
				public String main;
			}

			/// <summary>
			/// Value type, so ProcessPaymentValues resets it by assigning a new instance. An empty
			/// field means that payment kind was absent or zero, and GetReceipt skips its line.
			/// </summary>
			private struct Payment
			{
				public String cash;
				public String card;
				public String cheque;
				public ForeignPay other;
			}

			#endregion //ReceiptItem

			/// <summary>
			/// Receipt items in journal order, sold and voided mixed; GetReceipt inserts a blank
			/// line wherever the voided flag changes between neighbours.
			/// </summary>
			private List<ReceiptItem> items;
			/// <summary>
			/// Labelled figures (tax groups, payments, paid and returned sums) in the order their
			/// tags appear.
			/// </summary>
			private List<INamedValue> data;

			private ReceiptDetails details;
			private Payment payment;

			/// <summary>
			/// The base constructor has already read the date and BSR id from the same node before
			/// ProcessData runs.
			/// </summary>
			public Receipt(XmlNode dataNode, String fileName)
				: base(dataNode)
			{
				ProcessData(dataNode, fileName);
			}

			/// <summary>
			/// Children are matched by tag name and unknown tags are ignored. A repeated scalar tag
			/// overwrites the earlier value, while list and payment tags add entries each time. CNC
			/// text other than "0", including empty text, marks the receipt as interrupted.
			/// </summary>
			private void ProcessData(XmlNode dataNode, String fileName)
			{
				this.details = new ReceiptDetails();
				this.items = new List<ReceiptItem>(25);
				this.data = new List<INamedValue>(25);
				this.details.FileName = fileName;

				foreach (XmlNode node in dataNode)
				{
					if (Object.ReferenceEquals(node, null))
						continue;

					switch (node.Name)
					{
						case "ITL":
							ProcessItems(false, node);
							break;
						case "DTL":
							ProcessItems(true, node);
							break;
						case "CNC":
							this.Interrupted = !String.Equals(node.InnerText, "0");
							break;
						case "SUM":
							this.IntAmountVal = node.InnerText;
							break;
						case "RND":
							this.IntAmountRnd = node.InnerText;
							break;
						case "TAX":
							ProcessTaxValues(node);
							break;
						case "PMD":
							ProcessPaymentValues(node);
							break;
						case "INP":
							this.data.Add(new NamedValue(E.Translations.MyLang.PaymentSum, node.InnerText));
							break;
						case "BCK":
							this.data.Add(new NamedValue(E.Translations.MyLang.ReturnedSum, node.InnerText));
							break;
						case "NSZ":
							this.details.SetId(node.InnerText);
							break;
						case "RSR":
							this.details.FilePosition = node.InnerText;
							break;
						case "BSR": 
							this.details.JournalPosition = node.InnerText;
							break;
					}//switch(nodeName)
				}//foreach(data)
			}

			/// <summary>
			/// A new item starts whenever a tag repeats for the current one, e.g. NA, UN, SU, NA,
			/// UN yields two items, the second without a total. The last item is added after the
			/// loop, so a list with no child nodes still yields one item with every field null.
			/// </summary>
			private void ProcessItems(Boolean voided, XmlNode listOfItems)
			{
				if (Object.ReferenceEquals(listOfItems, null))
					return;

				ReceiptItem ri = new ReceiptItem(voided, this);

				foreach (XmlNode node in listOfItems)
				{
					if (Object.ReferenceEquals(node, null))
						continue;

					if(ri.IsSet(node.Name))
					{
						this.items.Add(ri);
						ri = new ReceiptItem(voided, this);
					}

					ri.Set(node.Name, node.InnerText);
				}//foreach(Rows)

				this.items.Add(ri);
			}

			/// <summary>
			/// GYA or GYF opens a pair with the group name, and the following GYE supplies the
			/// value and adds the pair to data. A GYE with no name before it is skipped.
			/// </summary>
			private void ProcessTaxValues(XmlNode listOfItems)
			{
				NamedValue nv = null;

				foreach (XmlNode node in listOfItems)
				{
					if (Object.ReferenceEquals(node, null))
						continue;

					switch (node.Name)
					{
						case "GYA":
						case "GYF": //Turnover group - Forgalmi csoport megnevezése
							{
								nv = new NamedValue();
								nv.Name = node.InnerText;
							}
							break;
						case "GYE": //Turnover group - Adó 
							{
								if(!Object.ReferenceEquals(nv, null))
								{
									nv.Value = node.InnerText;
									this.data.Add(nv);
								}
							}
							break;
					}//switch(nodeName)
				}//foreach(data)
			}

			/// <summary>
			/// Nodes with empty text are skipped. Payment fields keep the formatted value with zero
			/// amounts blanked, e.g. FM1 "0" leaves cash empty so no cash line prints, whereas data
			/// keeps the raw text.
			/// </summary>
			private void ProcessPaymentValues(XmlNode listOfItems)
			{
				if (Object.ReferenceEquals(listOfItems, null))
					return;

				this.payment = new Payment();
				foreach (XmlNode node in listOfItems)
				{
					if (Object.ReferenceEquals(node, null) || String.IsNullOrEmpty(node.InnerText))
						continue;

					switch (node.Name)
					{
						case "FM1":
							this.payment.cash = JournalData.FormatNumber(node.InnerText, true);
							this.data.Add(new NamedValue(E.Translations.MyLang.MainCurrencyCash, node.InnerText));
							break;
						case "FM2":
							this.payment.card = JournalData.FormatNumber(node.InnerText, true);
							this.data.Add(new NamedValue(E.Translations.MyLang.MainCurrencyCard, node.InnerText));
							break;
						case "FM3":
							this.payment.cheque = JournalData.FormatNumber(node.InnerText, true);
							this.data.Add(new NamedValue(E.Translations.MyLang.MainCurrencyOther, node.InnerText));
							break;
						case "FMV":
							// The other-currency heading entry, with a null value, is added only
							// when its translation is not blank; the FMV children are processed
							// either way.
							if(!String.IsNullOrEmpty(E.Translations.MyLang.OtherCurrency.Trim()))
							{
								this.data.Add(new NamedValue(E.Translations.MyLang.OtherCurrency, null));
							}
							ProcessOtherCurrencyPaymentValues(node);
							break;
					}//switch(nodeName)
				}//foreach(data)
			}

			/// <summary>
			/// Starts a fresh ForeignPay for each FMV block, so only the last block's values are
			/// printed, while data keeps entries from every block.
			/// </summary>
			private void ProcessOtherCurrencyPaymentValues(XmlNode listOfItems)
			{
				if (Object.ReferenceEquals(listOfItems, null))
					return;

				this.payment.other = new ForeignPay();
				foreach (XmlNode node in listOfItems)
				{
					if (Object.ReferenceEquals(node, null) || String.IsNullOrEmpty(node.InnerText))
						continue;

					switch (node.Name)
					{
						case "CAM":
							this.payment.other.value = JournalData.FormatNumber(node.InnerText, true);
							this.data.Add(new NamedValue(E.Translations.MyLang.OtherCurrencyAmount, node.InnerText));
							break;
						case "CTY":
							this.payment.other.name = node.InnerText;
							this.data.Add(new NamedValue(E.Translations.MyLang.OtherCurrencyName, node.InnerText));
							break;
						case "CRA":
							this.payment.other.rate = JournalData.FormatNumber(node.InnerText, true);
							this.data.Add(new NamedValue(E.Translations.MyLang.OtherCurrencyRate, node.InnerText));
							break;
						case "CFT":
							this.payment.other.main = JournalData.FormatNumber(node.InnerText, true);
							this.data.Add(new NamedValue(E.Translations.MyLang.OtherCurrencyLocalAmount, node.InnerText));
							break;
					}//switch(nodeName)
				}//foreach(data)
			}

			#region IMainCurrency

			/// <summary>
			/// Decided from the cash payment alone: a decimal separator in it gives "€", otherwise
			/// "Ft". Cash "1500" stays without a separator and gives "Ft", "12.50" is stored as
			/// "12,50" and gives "€", and no cash payment gives "Ft".
			/// </summary>
			public String MainCurrency
			{
				get
				{
					if (!JournalData.IsEur(this.payment.cash))
						return "Ft";
					else
						return "€";
				}
			}
			String IMainCurrency.Name { get { return MainCurrency; } }
			#endregion

			#region JrnItem
			[E.Translations.DisplayTranslationName("DataType")]
			public override String TypeName { get { return E.Translations.MyLang.Receipt; } }
			[E.Translations.DisplayTranslationName("DataType")]
			[System.ComponentModel.Browsable(false)]
			public override eJrnItemType Type { get { return eJrnItemType.Receipt; } }

			/// <summary>
			/// Returns items followed by data in a new list, so an index from FindItemIndex also
			/// points at the same item in this list.
			/// </summary>
			protected override System.Collections.IList GetData()
			{
				if (Object.ReferenceEquals(this.data, null) || this.data.Count < 0)
					return this.items.AsReadOnly();

				List<Object> l = new List<Object>(this.items.Count + this.data.Count);
				foreach (IReceiptItem ri in this.items)
					l.Add(ri);
				foreach (INamedValue nv in this.data)
					l.Add(nv);

				return l;
			}

			/// <summary>
			/// Case-insensitive substring search over item names from startPosition; a negative
			/// start is treated as 0 and unnamed items are skipped, e.g. "cola" finds "Coca Cola".
			/// With no name to search, a start of 0 returns 0 and a start above 0 returns -1.
			/// </summary>
			protected override Int32 FindItemIndex(ISearchRequest searchValue, Int32 startPosition)
			{
				if (String.IsNullOrEmpty(searchValue.ItemName))
					return (startPosition <= 0) ? startPosition : -1;

				String sv = searchValue.ItemName.ToUpper();

				if (startPosition < 0)
					startPosition = 0;

				for (Int32 i = startPosition; i < this.items.Count; i++)
				{
					String item = this.items[i].ItemName;
					if (String.IsNullOrEmpty(item))
						continue;

					item = item.ToUpper();
					if (item.Contains(sv))
						return i;
				}

				return -1;
			}

			public override Object GetDetails()
			{
				return this.details;
			}

			#endregion

			/// <summary>
			/// Capacity allows six 36-character lines per item plus ten more. The header is exactly
			/// one line wide: 3 spaces, 9 dashes, the 12-character title, 9 dashes and 3 spaces
			/// make 36.
			/// </summary>
			public override String GetReceipt()
			{
				StringBuilder sb = new StringBuilder((this.items.Count * 6 + 10) * lineLength);

				Int32 l = 9;
				sb.Append("   ")
					.Append('-', l)
					.Append("   NYUGTA   ")
					.Append('-', l)
					.Append("   \n");

				if (!Object.ReferenceEquals(this.items, null) && this.items.Count > 0)
				{
					Boolean voided = items[0].Voided;
					foreach (ReceiptItem ri in this.items)
					{
						if (voided != ri.Voided)
							sb.Append('\n');
						sb.Append(ri.GetReceiptLines());
						voided = ri.Voided;
					}
				}//items

				// An interrupted receipt prints the centred interruption notice instead of the
				// separator. It also skips payments, rounding and the closing separator below, but
				// still shows the total, the receipt number and the time.
				if (this.Interrupted)
					sb.Append("\n\n")
						.Append(JournalData.FormatCenterLineText("NYUGTA-MEGSZAKÍTÁS"));
				else
					sb.Append('-', lineLength).Append('\n');

				// Values here are already formatted. The second FormatNumber inside
				// FormatLineTextValue returns them unchanged, because the inserted spaces are not
				// digits.
				sb.Append(
					JournalData.FormatLineTextValue("ÖSSZESEN:", JournalData.FormatNumber(this.IntAmountVal), this.MainCurrency)
				);

				if (!Interrupted)
				{
					if (!String.IsNullOrEmpty(this.payment.cash))
					{
						sb.Append(
							JournalData.FormatLineTextValue("KÉSZPÉNZ:", JournalData.FormatNumber(this.payment.cash), this.MainCurrency)
						);
					}

					if (!String.IsNullOrEmpty(this.payment.cheque))
					{
						sb.Append(
							JournalData.FormatLineTextValue("UTALVÁNY:", JournalData.FormatNumber(this.payment.cheque), this.MainCurrency)
						);
					}

					if (!String.IsNullOrEmpty(this.payment.card))
					{
						sb.Append(
							JournalData.FormatLineTextValue("BANKKÁRTYA:", JournalData.FormatNumber(this.payment.card), this.MainCurrency)
						);
					}

					// Prints the foreign amount with its currency name, then the local equivalent
					// in the receipt currency. The rate follows, labelled from the main currency
					// and the foreign name, e.g. "Ft/EUR" when CTY is EUR.
					if (!String.IsNullOrEmpty(this.payment.other.value))
					{
						String text = String.Format("KÉSZPÉNZ: {0} {1}",
							JournalData.FormatNumber(this.payment.other.value),
							this.payment.other.name
						);
						// For a forint receipt a zero decimal part of the local equivalent is dropped,
						// e.g. "1 500,00" prints as "1 500"; without CFT the line has no value.
						String value = this.payment.other.main;
						if (!JournalData.IsEur(this.payment.cash) && !String.IsNullOrEmpty(value))
							value = System.Text.RegularExpressions.Regex.Replace(value, "[,.]0*$", String.Empty);

						sb.Append(JournalData.FormatLineTextValue(text, value, this.MainCurrency));

						text = String.Format("{0}/{1}",
							this.MainCurrency,
							this.payment.other.name
						);

						sb.Append(
							JournalData.FormatLineTextValue("ÁRFOLYAM:", this.payment.other.rate, text)
						);
					}//*FM
				}//payment

				if (!Interrupted)
				{
					if (!String.IsNullOrEmpty(this.IntAmountRnd))
					{
						sb.Append(
							JournalData.FormatLineTextValue("KEREKÍTÉS:", JournalData.FormatNumber(this.IntAmountRnd), this.MainCurrency)
						);
					}

					sb.Append('-', lineLength).Append("\n\n");
				}

				// The number line joins ReportId and ReceiptId with a slash, so a missing
				// ReceiptId prints as "12/". The last line shows the entry's date on the left and
				// its time on the right.
				sb.Append(
					JournalData.FormatJustifyLineText(
						"NYUGTASZÁM:",
						String.Format("{0}/{1}", this.details.ReportId, this.details.ReceiptId)
					)
				);

				sb.Append(
					JournalData.FormatJustifyLineText(
						this.Date.ToString("yyyy.MM.dd."),
						this.Date.ToString("HH:mm")
					)
				);

				return sb.ToString();
			}
		}//Receipt
	}
}

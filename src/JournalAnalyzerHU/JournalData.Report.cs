/*
 * Builds the remaining journal entry kinds from their XML elements. Report collects daily totals
 * and turnover-group values as labelled pairs and takes its amount from the group sum.
 * SimpleJrnItem handles the position tags and the CNC interruption flag shared by the smaller
 * kinds and passes every other child to ProcessDataNode. CashIn, CashOut, OpenDay and DrawerReport
 * override that hook to pick their amount or figures. OpenDay can also absorb a closing element
 * through Update, which LoadFile calls only for the element right after it.
 */
using System;
using System.Xml;
using E = Telbetec;
using System.Collections.Generic;

namespace Telbetec.JournalAnalyzerHU
{
	partial class JournalData
	{
		private sealed class Report : JrnItem
		{
			/// <summary>
			/// Daily totals in tag order, then each turnover group and finally their sum; GetData
			/// exposes it read-only.
			/// </summary>
			private List<NamedValue> values;
			private ReportDetails details;

			public Report(XmlNode dataNode, String fileName)
				: base(dataNode)
			{
				ProcessData(dataNode, fileName);
			}

			/// <summary>
			/// Unknown tags are ignored, and each total tag adds one entry every time it appears.
			/// </summary>
			private void ProcessData(XmlNode dataNode, String fileName)
			{
				this.details = new ReportDetails();
				this.values = new List<NamedValue>(25);
				this.details.FileName = fileName;

				foreach (XmlNode node in dataNode)
				{
					if (Object.ReferenceEquals(node, null))
						continue;

					switch (node.Name)
					{
						case "GYJ":
							ProcessTurnoverGroups(node);
							break;
						case "ZSZ":
							this.details.ReportId = node.InnerText;
							break;
						case "RSR":
							this.details.FilePosition = node.InnerText;
							break;
						case "BSR":
							this.details.JournalPosition = node.InnerText;
							break;
						case "NSF":
							this.values.Add(new NamedValue(E.Translations.MyLang.ReportDailyGross, node.InnerText));
							break;
						case "NSH":
							this.values.Add(new NamedValue(E.Translations.MyLang.ReportDailySurcharge, node.InnerText));
							break;
						case "NSS":
							this.values.Add(new NamedValue(E.Translations.MyLang.ReportDailyVoid, node.InnerText));
							break;
						case "NSY":
							this.values.Add(new NamedValue(E.Translations.MyLang.ReportDailyDiscount, node.InnerText));
							break;
						case "NSV":
							this.values.Add(new NamedValue(E.Translations.MyLang.ReportDailyReturned, node.InnerText));
							break;
						case "NDB":
							this.values.Add(new NamedValue(E.Translations.MyLang.ReportDailyCount, node.InnerText));
							break;
						case "NSW":
							this.values.Add(new NamedValue(E.Translations.MyLang.ReportDailyReturnCount, node.InnerText));
							break;
					}//switch(nodeName)
				}//foreach(data) 

				// Interruption is detected from the concatenated text of the whole element, so the
				// marker text in any descendant sets it.
				this.Interrupted = dataNode.InnerText.Contains("JELENTÉS-MEGSZAKÍTÁS");
			}

			/// <summary>
			/// Only GYF opens a name/value pair here, and GYE completes it. The running sum starts
			/// null; only when it is non-null after the loop is it added as a final entry and
			/// copied to the report's amount.
			/// </summary>
			private void ProcessTurnoverGroups(XmlNode data)
			{
				NamedValue nv = null;
				E.Utils.StringNumber taxSum = null;

				foreach (XmlNode node in data)
				{
					if (Object.ReferenceEquals(node, null))
						continue;

					switch (node.Name)
					{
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
									this.values.Add(nv);
									taxSum += (E.Utils.StringNumber)nv.Value;
								}
							}
							break;
					}//switch(nodeName)
				}//foreach(data)

				if (!Object.ReferenceEquals(taxSum, null))
				{
					nv = new NamedValue();
					nv.Name = E.Translations.MyLang.TaxSum;
					nv.Value = (String)taxSum;
					this.values.Add(nv);

					this.IntAmountVal = (String)taxSum;
				}
			}

			#region JrnItem
			[E.Translations.DisplayTranslationName("DataType")]
			public override String TypeName { get { return E.Translations.MyLang.Report; } }
			[E.Translations.DisplayTranslationName("DataType")]
			[System.ComponentModel.Browsable(false)]
			public override eJrnItemType Type { get { return eJrnItemType.Report; } }

			protected override System.Collections.IList GetData()
			{
				return this.values.AsReadOnly();
			}

			/// <summary>
			/// Reports have no searchable items. An empty name matches at index 0 only when the
			/// search starts at 0 or before, so Contains then rests on the date and amount checks;
			/// any name gives -1.
			/// </summary>
			protected override Int32 FindItemIndex(ISearchRequest searchValue, Int32 startPosition)
			{
				if (String.IsNullOrEmpty(searchValue.ItemName))
					return 0 >= startPosition ? 0 : -1;

				return -1;
			}

			public override Object GetDetails()
			{
				return this.details;
			}

			#endregion

			private sealed class ReportDetails : IReportDetails
			{
				#region IReportDetails

				[E.Translations.DisplayTranslationName("FileName")]
				public String FileName { get; set; }
				[E.Translations.DisplayTranslationName("ReportId")]
				public String ReportId { get; set; }
				[E.Translations.DisplayTranslationName("FilePosition")]
				public String FilePosition { get; set; }
				[E.Translations.DisplayTranslationName("JournalPosition")]
				public String JournalPosition { get; set; }

				#endregion
			}//ReportDetails
		}

		/// <summary>
		/// ProcessData is virtual and called from this constructor, so an override runs before the
		/// derived constructor body; DrawerReport relies on this to create data first. No other
		/// subclass creates data, so their GetData returns null.
		/// </summary>
		private abstract class SimpleJrnItem : JrnItem
		{
			protected List<NamedValue> data;
			protected SimpleItemDetails details;

			protected SimpleJrnItem(XmlNode dataNode, String fileName)
				: base(dataNode)
			{
				ProcessData(dataNode, fileName);
			}

			/// <summary>
			/// The position tags and CNC are handled here and skip ProcessDataNode through
			/// continue. Every other child, including DTS, goes to the subclass hook, and CNC text
			/// other than "0" marks the entry interrupted.
			/// </summary>
			protected virtual void ProcessData(XmlNode dataNode, String fileName)
			{
				this.details = new SimpleItemDetails();
				this.details.FileName = fileName;

				foreach (XmlNode node in dataNode)
				{
					if (Object.ReferenceEquals(node, null))
						continue;

					switch (node.Name)
					{
						case "RSR":
							{
								this.details.FilePosition = node.InnerText;
								continue;
							}
						case "BSR": 
							{
								this.details.JournalPosition = node.InnerText;
								continue;
							}
						case "CNC":
							{
								this.Interrupted = !String.Equals(node.InnerText, "0");
								continue;
							}
						default:
							ProcessDataNode(node);
							break;
					}//switch(nodeName)
				}//foreach(data)
			}

			/// <summary>
			/// The default hook ignores the node.
			/// </summary>
			protected virtual void ProcessDataNode(XmlNode value)
			{
			}

			#region JrnItem

			public override Object GetDetails()
			{
				return this.details;
			}

			protected override System.Collections.IList GetData()
			{
				return this.data;
			}

			protected override Int32 FindItemIndex(ISearchRequest searchValue, Int32 startPosition)
			{
				if (String.IsNullOrEmpty(searchValue.ItemName))
					return 0 >= startPosition ? 0 : -1;

				return -1;
			}

			#endregion
			protected sealed class SimpleItemDetails : ISimpleDetails
			{
				#region SimpleDetails

				[E.Translations.DisplayTranslationName("FileName")]
				public String FileName { get; set; }
				[E.Translations.DisplayTranslationName("FilePosition")]
				public String FilePosition { get; set; }
				[E.Translations.DisplayTranslationName("JournalPosition")]
				public String JournalPosition { get; set; }

				#endregion
			}//SimpleItemDetails
		}//SimpleJrnItem

		private sealed class CashIn : SimpleJrnItem
		{
			public CashIn(XmlNode dataNode, String fileName)
				: base(dataNode, fileName)
			{
			}

			/// <summary>
			/// Only PIA is used, as the entry's amount; a repeated PIA overwrites the earlier one.
			/// </summary>
			protected override void ProcessDataNode(XmlNode value)
			{
				switch (value.Name)
				{
					case "PIA":
						this.IntAmountVal = value.InnerText;
						break;
				}//switch
			}

			[E.Translations.DisplayTranslationName("DataType")]
			public override String TypeName { get { return E.Translations.MyLang.CashIn; } }
			[E.Translations.DisplayTranslationName("DataType")]
			[System.ComponentModel.Browsable(false)]
			public override eJrnItemType Type { get { return eJrnItemType.CashIn; } }
		}

		private sealed class CashOut : SimpleJrnItem
		{
			public CashOut(XmlNode dataNode, String fileName)
				: base(dataNode, fileName)
			{
			}

			/// <summary>
			/// Only POA is used, as the entry's amount.
			/// </summary>
			protected override void ProcessDataNode(XmlNode value)
			{
				switch (value.Name)
				{
					case "POA":
						this.IntAmountVal = value.InnerText;
						break;
				}//switch
			}

			[E.Translations.DisplayTranslationName("DataType")]
			public override String TypeName { get { return E.Translations.MyLang.CashOut; } }
			[E.Translations.DisplayTranslationName("DataType")]
			[System.ComponentModel.Browsable(false)]
			public override eJrnItemType Type { get { return eJrnItemType.CashOut; } }
		}

		private sealed class OpenDay : SimpleJrnItem
		{
			/// <summary>
			/// Decides from the first EVC child alone: the element must be named EVT and that
			/// child's text must be exactly "CHO". An EVT without an EVC child is not an OpenDay.
			/// </summary>
			public static Boolean IsMyType(XmlNode dataNode)
			{
				if (Object.ReferenceEquals(dataNode, null) || !String.Equals(dataNode.Name, "EVT"))
					return false;

				foreach (XmlNode node in dataNode)
				{
					if (!Object.ReferenceEquals(node, null) && String.Equals(node.Name, "EVC"))
					{
						return String.Equals(node.InnerText, "CHO");
					}
				}

				return false;
			}

			public OpenDay(XmlNode dataNode, String fileName)
				: base(dataNode, fileName)
			{
			}

			/// <summary>
			/// EVD text becomes the amount, so amount searches compare against it.
			/// </summary>
			protected override void ProcessDataNode(XmlNode value)
			{
				if (String.Equals(value.Name, "EVD"))
				{
					this.IntAmountVal = value.InnerText;
				}
			}

			/// <summary>
			/// Merges the closing element into this entry. Positions are appended, e.g.
			/// FilePosition "10" with RSR "14" becomes "10 (14)", and CNC replaces the interruption
			/// flag. An element not named EDN is ignored, and the date stays the opening one.
			/// </summary>
			public void Update(XmlNode dataNode)
			{
				if (Object.ReferenceEquals(dataNode, null) || !String.Equals(dataNode.Name, "EDN"))
					return;

				foreach (XmlNode node in dataNode)
				{
					if (Object.ReferenceEquals(node, null))
						continue;

					switch (node.Name)
					{
						case "RSR":
							this.details.FilePosition = AppendValue(this.details.FilePosition, node.InnerText);
							break;
						case "BSR":
							this.details.JournalPosition = AppendValue(this.details.JournalPosition, node.InnerText);
							break;
						case "CNC":
							this.Interrupted = !String.Equals(node.InnerText, "0");
							break;
					}//switch(nodeName)
				}
			}

			/// <summary>
			/// Returns the new value alone when nothing was stored yet.
			/// </summary>
			private static String AppendValue(String src, String newValue)
			{
				if (String.IsNullOrEmpty(src))
					return newValue;

				return String.Format("{0} ({1})", src, newValue);
			}

			[E.Translations.DisplayTranslationName("DataType")]
			public override String TypeName { get { return E.Translations.MyLang.DayOpened; } }
			[E.Translations.DisplayTranslationName("DataType")]
			[System.ComponentModel.Browsable(false)]
			public override eJrnItemType Type { get { return eJrnItemType.OpenDay; } }
		}
		
		private sealed class DrawerReport : SimpleJrnItem
		{
			public DrawerReport(XmlNode dataNode, String fileName)
				: base(dataNode, fileName)
			{
			}

			/// <summary>
			/// Creates the list before base processing, since ProcessData runs from the base
			/// constructor and ProcessDataNode adds to data right away.
			/// </summary>
			protected override void ProcessData(XmlNode dataNode, String fileName)
			{
				this.data = new List<NamedValue>();
				base.ProcessData(dataNode, fileName);
			}

			/// <summary>
			/// Each known tag adds one labelled figure. JBN becomes the amount and JBK appends to
			/// it, e.g. "15000" and "-2" give "15000 (-2)". JrnItem.Contains splits that at the
			/// space, so an amount search for "15000" still matches; a JBK read before JBN is
			/// overwritten by JBN.
			/// </summary>
			protected override void ProcessDataNode(XmlNode value)
			{
				if (Object.ReferenceEquals(value, null))
					return;

				switch (value.Name)
				{
					case "JBA":
						this.data.Add(new NamedValue(E.Translations.MyLang.DrawerCashInAmount, value.InnerText));
						break;
					case "JKA":
						this.data.Add(new NamedValue(E.Translations.MyLang.DrawerCashOutAmount, value.InnerText));
						break;
					case "JBN":
						this.IntAmountVal = value.InnerText;
						this.data.Add(new NamedValue(E.Translations.MyLang.DrawerCashAmountNoRound, value.InnerText));
						break;
					case "JBK":
						this.IntAmountVal = String.Format("{0} ({1})", this.IntAmountVal, value.InnerText);
						this.data.Add(new NamedValue(E.Translations.MyLang.DrawerRounding, value.InnerText));
						break;
					case "JBR":
						this.data.Add(new NamedValue(E.Translations.MyLang.DrawerCashAmountRounded, value.InnerText));
						break;
					case "JBV":
						this.data.Add(new NamedValue(E.Translations.MyLang.DrawerForeignCurrency, value.InnerText));
						break;
					case "JBB":
						this.data.Add(new NamedValue(E.Translations.MyLang.DrawerCardAmount, value.InnerText));
						break;
					case "JBE":
						this.data.Add(new NamedValue(E.Translations.MyLang.DrawerOtherAmount, value.InnerText));
						break;
					case "JKV":
						this.data.Add(new NamedValue(E.Translations.MyLang.DrawerReturnedForeignAmount, value.InnerText));
						break;
					case "JKB":
						this.data.Add(new NamedValue(E.Translations.MyLang.DrawerReturnedBankAmount, value.InnerText));
						break;
					case "JKE":
						this.data.Add(new NamedValue(E.Translations.MyLang.DrawerReturnedOther, value.InnerText));
						break;
				}//switch
			}

			[E.Translations.DisplayTranslationName("DataType")]
			public override String TypeName { get { return E.Translations.MyLang.DrawerReport; } }
			[E.Translations.DisplayTranslationName("DataType")]
			[System.ComponentModel.Browsable(false)]
			public override eJrnItemType Type { get { return eJrnItemType.DrwRep; } }
		}
	}
}

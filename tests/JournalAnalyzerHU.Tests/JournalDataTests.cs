/*
 * Loads journal XML into JournalData and checks the entries GetList returns: receipt text laid out
 * as printed, foreign-currency payments, daily tax sums, drawer reports and how a day-opening
 * event pairs with the EDN row after it. Load wraps small inline cases in a ROWS root. The receipt
 * case reads register2.xml from the Journals folder next to the test binaries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Telbetec.Translations;
using Xunit;

namespace Telbetec.JournalAnalyzerHU.Tests
{
	public class JournalDataTests
	{
		/// <summary>
		/// Writes the wrapped fragment to a new temp file and returns the parsed entries in order.
		/// </summary>
		static IList<IJrnItemsList> Load(string xml)
		{
			string file = Path.GetTempFileName();
			File.WriteAllText(file, "<ROWS>" + xml + "</ROWS>");
			JournalData data = new JournalData();
			data.LoadFile(file);
			return data.GetList();
		}

		static string[] Values(IJrnItemsList entry)
		{
			List<string> values = new List<string>();
			foreach (INamedValue value in entry.Data)
				values.Add(value.Name + "=" + value.Value);
			return values.ToArray();
		}

		[Fact]
		public void ReceiptsPrintAsOnTheSlip()
		{
			JournalData data = new JournalData();
			data.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Journals", "register2.xml"));
			IList<IJrnItemsList> list = data.GetList();

			// Every slip line is 36 characters wide, and amounts use a space between thousands and
			// a decimal comma. The voided item repeats with a negative amount. The trailing empty
			// string means the text ends with a newline.
			Assert.Equal(new[] {
				"   ---------   NYUGTA   ---------   ",
				"KENYER                           494", "A00", "   1,5 l x 329 Ft/l",
				"TEJ                              500", "B00", "   2 x 250 Ft",
				"SAJT                           2 000", "A00", "   1 x 2 000 Ft",
				"",
				"KENYER FEHER                     400", "A00", "   1 x 400 Ft",
				"SZTORNÓ",
				"KENYER FEHER                    -400", "A00", "   1 x 400 Ft",
				"------------------------------------",
				"ÖSSZESEN:                   2 994 Ft",
				"KÉSZPÉNZ:                   1 000 Ft",
				"BANKKÁRTYA:                   500 Ft",
				"KÉSZPÉNZ: 4,00 EUR          1 500 Ft",
				"ÁRFOLYAM:              375,00 Ft/EUR",
				"KEREKÍTÉS:                      1 Ft",
				"------------------------------------",
				"",
				"NYUGTASZÁM:               0012/00034",
				"2026.03.02.                    08:15",
				"" }, list[2].GetReceipt().Split('\n'));

			// An interrupted receipt prints its centred heading after two blank lines and lists no
			// payments.
			Assert.Equal(new[] {
				"   ---------   NYUGTA   ---------   ",
				"TEJ                              250", "B00", "   1 x 250 Ft",
				"", "",
				"         NYUGTA-MEGSZAKÍTÁS         ",
				"ÖSSZESEN:                     250 Ft",
				"NYUGTASZÁM:               0012/00035",
				"2026.03.02.                    09:00",
				"" }, list[3].GetReceipt().Split('\n'));
		}

		[Fact]
		public void ForeignPaymentWithoutConvertedAmountPrintsNoValue()
		{
			IJrnItemsList receipt = Load("<NYN><DTS>2026-03-02T08:00:00</DTS><SUM>1500</SUM>"
				+ "<PMD><FMV><CAM>4.00</CAM><CTY>EUR</CTY><CRA>375.00</CRA></FMV></PMD></NYN>")[0];
			// With CAM but no converted amount, the 18-character label KÉSZPÉNZ: 4,00 EUR is
			// padded by 16 spaces up to Ft, which keeps the 36-character width.
			Assert.Contains("KÉSZPÉNZ: 4,00 EUR" + new string(' ', 16) + "Ft\n", receipt.GetReceipt());
		}

		[Fact]
		public void DailyReportSumsItsTaxes()
		{
			// The first report opens with a GYE that has no GYF before it, and the expected values
			// leave that GYE out. The second report adds 1 to Int64.MaxValue, so its sum is
			// expected to show as positive infinity.
			IList<IJrnItemsList> list = Load(
				"<NFN><DTS>2026-03-02T18:00:00</DTS><GYJ><GYE>7</GYE><GYF>A</GYF><GYE>100</GYE><GYF>B</GYF><GYE>23</GYE></GYJ></NFN>"
				+ "<NFN><DTS>2026-03-03T18:00:00</DTS><GYJ><GYF>A</GYF><GYE>9223372036854775807</GYE><GYF>B</GYF><GYE>1</GYE></GYJ></NFN>");

			Assert.Equal(new[] { "A=100", "B=23", MyLang.TaxSum + "=123" }, Values(list[0]));
			Assert.Equal("123", list[0].Amount);
			Assert.Equal(MyLang.NumValue_PosInf, list[1].Amount);
			Assert.False(Telbetec.Utils.StringNumber.Get("123").Equals(String.Empty));
		}

		[Fact]
		public void DrawerReportAmountShowsItsRounding()
		{
			IJrnItemsList drawer = Load("<PJN><DTS>2026-03-02T18:00:00</DTS><JBN>1000</JBN><JBK>5</JBK><JBR>1005</JBR></PJN>")[0];

			Assert.Equal("1000 (5)", drawer.Amount);
			Assert.Equal(new[] { MyLang.DrawerCashAmountNoRound + "=1000", MyLang.DrawerRounding + "=5", MyLang.DrawerCashAmountRounded + "=1005" }, Values(drawer));
		}

		[Fact]
		public void DayOpeningTakesOnlyTheEdnThatFollowsIt()
		{
			IList<IJrnItemsList> list = Load(
				"<EVT><DTS>2026-03-02T07:00:00</DTS><RSR>1</RSR><EVC>CHO</EVC><EVD>100</EVD></EVT><EDN><RSR>2</RSR><CNC>1</CNC></EDN><EDN><RSR>3</RSR></EDN>"
				+ "<EVT><DTS>2026-03-03T07:00:00</DTS><RSR>4</RSR><EVC>CHO</EVC></EVT><PBN><DTS>2026-03-03T07:01:00</DTS><PIA>5</PIA></PBN><EDN><RSR>5</RSR></EDN>"
				+ "<EVT><DTS>2026-03-04T07:00:00</DTS><EVC>XYZ</EVC><EVC>CHO</EVC></EVT>");

			Assert.Equal(3, list.Count);
			// The EDN right after the first opening adds its RSR in brackets and marks the entry
			// interrupted; the second EDN is not taken.
			Assert.Equal("1 (2)", ((ISimpleDetails)list[0].GetDetails()).FilePosition);
			Assert.True(list[0].Interrupted);
			// A PBN stands between the second opening and its EDN, so only the opening's own RSR
			// is shown.
			Assert.Equal("4", ((ISimpleDetails)list[1].GetDetails()).FilePosition);
			// The last event lists another code before CHO and is expected to give no entry, which
			// leaves the PBN third.
			Assert.Equal(eJrnItemType.CashIn, list[2].Type);
		}
	}
}

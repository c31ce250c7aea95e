/*
 * Drives a shown MainDlg against the journal files beside the test binaries: folder loading with
 * its progress dialog, aborting, the grids filled for the selected entry, export and the search
 * dialog. Each test gets a fresh dialog from the constructor. Dispose closes every open form, so
 * the single ProgressDlg that Progress looks up does not carry over into the next test. The
 * expected counts assume three files, one of them invalid, that yield ten entries.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telbetec.Translations;
using Xunit;

namespace Telbetec.JournalAnalyzerHU.Tests
{
	public class MainDlgTests : IDisposable
	{
		static readonly string journals = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Journals");
		readonly MainDlg dlg = new MainDlg();

		public MainDlgTests()
		{
			dlg.Show();
		}

		public void Dispose()
		{
			// Closing a form changes Application.OpenForms, so the list is copied before the loop.
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				form.Close();
			dlg.Dispose();
		}

		static ProgressDlg Progress()
		{
			// Single throws if no progress dialog, or more than one, is open.
			return Application.OpenForms.OfType<ProgressDlg>().Single();
		}

		static object[] Column(DataGridView grid, string name)
		{
			return grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[name].Value).ToArray();
		}

		void AssertSelected(int row, int item)
		{
			Assert.Equal(row, dlg.entriesGrid.CurrentRow.Index);
			Assert.Equal(item, dlg.itemsGrid.CurrentRow.Index);
			Assert.Same(dlg.itemsTab, dlg.entryTabs.SelectedTab);
		}

		[Fact]
		public void LoadingFolderListsEntriesInDateOrderAndReportsBadFile()
		{
			dlg.LoadFolder(journals);

			DateTime[] dates = Column(dlg.entriesGrid, "Date").Cast<DateTime>().ToArray();
			Assert.Equal(10, dates.Length);
			Assert.Equal(dates.OrderBy(date => date), dates);
			// The invalid file is reported by name, and only two of the three files count as
			// loaded.
			Assert.Equal(new[] { "status.xml: " + MyLang.InvalidXmlData }, Progress().errorList.Items.Cast<string>());
			Assert.Equal(MyLang.JournalFiles + ": 2 / 3", Progress().resultLabel.Text);
			Assert.Equal(MyLang.Close, Progress().actionButton.Text);
		}

		[Fact]
		public void AbortStopsBeforeTheNextFile()
		{
			// The click is queued on the message loop and runs while LoadFolder is busy with the
			// progress dialog open. Loading is expected to stop after the three entries of the
			// first file.
			dlg.BeginInvoke(new Action(() => Progress().actionButton.PerformClick()));

			dlg.LoadFolder(journals);

			Assert.Equal(3, dlg.entriesGrid.Rows.Count);
			Assert.Equal(MyLang.JournalFiles + ": 1 / 3", Progress().resultLabel.Text);
		}

		[Fact]
		public void SelectedEntryShowsItemsValuesDetailsAndReceipt()
		{
			dlg.LoadFolder(journals);

			dlg.entriesGrid.CurrentCell = dlg.entriesGrid.Rows[2].Cells[0];
			Assert.Equal(new object[] { "KENYER", "TEJ", "SAJT", "KENYER FEHER" }, Column(dlg.itemsGrid, "ItemName"));
			Assert.Equal(MyLang.Void, dlg.itemsGrid.Rows[3].Cells["Operation"].Value);
			Assert.Equal(new object[] { "A00 27%", "530" }, new[] { dlg.dataGrid.Rows[0].Cells["Name"].Value, dlg.dataGrid.Rows[0].Cells["Value"].Value });
			// The details grid shows the source file first, then the two parts of receipt number
			// 0012/00034.
			Assert.Equal(new object[] { "register2.xml", "0012", "00034", "4", "4" }, Column(dlg.detailsGrid, "valueColumn"));
			Assert.StartsWith("   ---------   NYUGTA", dlg.receiptText.Text);

			dlg.entriesGrid.CurrentCell = dlg.entriesGrid.Rows[1].Cells[0];
			// Row 1 has no items or values, so both grids and the receipt box are expected to be
			// cleared.
			Assert.Equal(0, dlg.itemsGrid.Rows.Count + dlg.dataGrid.Rows.Count);
			Assert.Equal(String.Empty, dlg.receiptText.Text);
		}

		[Fact]
		public void ExportWritesHeaderAndOneLinePerEntry()
		{
			dlg.LoadFolder(journals);
			string file = Path.GetTempFileName();

			dlg.ExportList(file);

			string[] lines = File.ReadAllLines(file);
			// The count is one header line plus one line for each of the ten entries.
			Assert.Equal(11, lines.Length);
			Assert.Equal("Date\tDataType\tAmount\tNote", lines[0]);
			Assert.EndsWith("\tReceipt\t250\tInterrupted", lines[4]);
		}

		[Fact]
		public void FindAndFindNextStepThroughMatchingItems()
		{
			dlg.LoadFolder(journals);
			// Spaces and lower case in the name are expected to be ignored, and KENYER FEHER also
			// matches as the fourth item.
			dlg.searchDlg.nameBox.Text = " kenyer ";

			Assert.True(dlg.Find(dlg.searchDlg, false));
			AssertSelected(2, 0);
			Assert.True(dlg.Find(dlg.searchDlg, true));
			AssertSelected(2, 3);
			Assert.True(dlg.Find(dlg.searchDlg, true));
			AssertSelected(8, 0);
			// With no match left, Find returns false and leaves the selection where it was.
			Assert.False(dlg.Find(dlg.searchDlg, true));
			AssertSelected(8, 0);
		}

		[Fact]
		public void SearchRulesForAmountDatesAndEmptyRequest()
		{
			dlg.LoadFolder(journals);
			SearchDlg search = dlg.searchDlg;
			dlg.entriesGrid.CurrentCell = dlg.entriesGrid.Rows[4].Cells[0];

			Assert.True(search.EmptyValue);
			// An empty request matches the current row.
			Assert.True(dlg.Find(search, false));
			Assert.Equal(4, dlg.entriesGrid.CurrentRow.Index);

			search.amountBox.Text = "25";
			// The amount must match a whole value, so 25 does not find 250.
			Assert.False(dlg.Find(search, false));
			search.amountBox.Text = "250";
			Assert.True(dlg.Find(search, false));
			// Find with false starts from the top, so it reaches row 3, above the current row 4.
			Assert.Equal(3, dlg.entriesGrid.CurrentRow.Index);
			search.amountBox.Text = "21994";
			Assert.True(dlg.Find(search, false));
			Assert.Equal(5, dlg.entriesGrid.CurrentRow.Index);

			search.amountBox.Text = String.Empty;
			search.nameBox.Text = "KENYER";
			// Setting both dates to the same day limits the name search to entries of that day.
			search.fromPicker.Value = search.toPicker.Value = new DateTime(2026, 3, 3);
			Assert.True(dlg.Find(search, false));
			AssertSelected(8, 0);
		}
	}
}

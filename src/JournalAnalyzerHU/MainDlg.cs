using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using E = Telbetec;

namespace Telbetec.JournalAnalyzerHU
{
	/// <summary>
	/// Lists the entries of the loaded journal files and shows the selected entry's items, values,
	/// details and printed receipt.
	/// </summary>
	internal partial class MainDlg : Form
	{
		private IList<IJrnItemsList> entries;
		internal readonly SearchDlg searchDlg = new SearchDlg();

		public MainDlg()
		{
			InitializeComponent();

			this.Text = E.Translations.MyLang.ApplicationName;
			E.Translations.MyLang.Translate(itemsTab, "ItemsTab");
			E.Translations.MyLang.Translate(dataTab, "DataTab");
			E.Translations.MyLang.Translate(fileMenuItem, "FileMenu");
			E.Translations.MyLang.Translate(openMenuItem, "OpenMenu");
			E.Translations.MyLang.Translate(exportMenuItem, "ExportMenu");
			E.Translations.MyLang.Translate(searchMenuItem, "SearchMenu");
			E.Translations.MyLang.Translate(findMenuItem, "SearchDlg");
			E.Translations.MyLang.Translate(findNextMenuItem, "FindNextMenu");
			E.Translations.MyLang.Translate(helpMenuItem, "HelpMenu");
			E.Translations.MyLang.Translate(aboutMenuItem, "AboutMenu");
		}

		/// <summary>Runs the action, showing an error that reaches the window in a message box.</summary>
		private void Run(Action action)
		{
			try
			{
				action();
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, E.Translations.MyLang.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#region Journal

		private void OpenMenuItem_Click(Object sender, EventArgs e)
		{
			using (FolderBrowserDialog dlg = new FolderBrowserDialog())
			{
				dlg.Description = E.Translations.MyLang.SelectFolder;
				if (dlg.ShowDialog(this) == DialogResult.OK)
					Run(() => LoadFolder(dlg.SelectedPath));
			}
		}

		/// <summary>
		/// Loads every *.xml file of the folder into a new journal that replaces the shown one. A
		/// file that fails is reported in the progress window and the others still load.
		/// </summary>
		internal void LoadFolder(String folder)
		{
			String[] files = Directory.GetFiles(folder, "*.xml");
			Array.Sort(files);

			JournalData journal = new JournalData();
			Int32 loaded = 0;
			ProgressDlg progress = new ProgressDlg();
			progress.Show(this);
			progress.Start(true, String.Format(E.Translations.MyLang.Progress, folder), files.Length);

			foreach (String file in files)
			{
				if (progress.Aborted)
					break;

				String name = Path.GetFileName(file);
				progress.Start(true, String.Format(E.Translations.MyLang.Progress, name));
				try
				{
					journal.LoadFile(file);
					loaded++;
				}
				catch (Exception ex)
				{
					progress.SetError(new ApplicationException(String.Format("{0}: {1}", name, ex.Message), ex));
				}
				progress.Next();
			}

			progress.Result(String.Format("{0}: {1} / {2}", E.Translations.MyLang.JournalFiles, loaded, files.Length), loaded < files.Length);
			progress.Finished();

			this.entries = journal.GetList();
			FillGrid(entriesGrid, typeof(IJrnItemsList), this.entries);
			searchDlg.SetDateRange(JournalData.MinDate, JournalData.MaxDate);
			exportMenuItem.Enabled = findMenuItem.Enabled = findNextMenuItem.Enabled = true;
		}

		/// <summary>
		/// Fills the grid with a row for each item under a column for each browsable property of
		/// the type, titled with its display name; list properties get no column.
		/// </summary>
		private static void FillGrid(DataGridView grid, Type type, IEnumerable items)
		{
			List<PropertyDescriptor> properties = TypeDescriptor.GetProperties(type, new Attribute[] { BrowsableAttribute.Yes })
				.Cast<PropertyDescriptor>().Where(p => !typeof(IList).IsAssignableFrom(p.PropertyType)).ToList();

			grid.Rows.Clear();
			if (grid.Columns.Count == 0)
				foreach (PropertyDescriptor property in properties)
					grid.Columns.Add(property.Name, property.DisplayName);

			foreach (Object item in items)
				grid.Rows.Add(properties.Select(p => p.GetValue(item)).ToArray());
		}

		private void EntriesGrid_CurrentCellChanged(Object sender, EventArgs e)
		{
			IJrnItemsList entry = (entriesGrid.CurrentRow == null) ? null : this.entries[entriesGrid.CurrentRow.Index];
			IList data = (entry == null || entry.Data == null) ? new Object[0] : entry.Data;

			FillGrid(itemsGrid, typeof(IReceiptItem), data.OfType<IReceiptItem>());
			FillGrid(dataGrid, typeof(INamedValue), data.OfType<INamedValue>());

			Object details = (entry == null) ? null : entry.GetDetails();
			detailsGrid.Rows.Clear();
			if (details != null)
				foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(details))
					detailsGrid.Rows.Add(property.DisplayName, property.GetValue(details));

			String receipt = (entry == null) ? null : entry.GetReceipt();
			receiptText.Lines = (receipt ?? String.Empty).Split('\n');
		}

		#endregion

		#region Export

		private void ExportMenuItem_Click(Object sender, EventArgs e)
		{
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.Filter = E.Translations.MyLang.ExportFilter + "|*.txt";
				if (dlg.ShowDialog(this) == DialogResult.OK)
					Run(() => ExportList(dlg.FileName));
			}
		}

		/// <summary>
		/// Writes the listed entries as tab-separated lines under a line of the column titles.
		/// </summary>
		internal void ExportList(String fileName)
		{
			List<DataGridViewColumn> columns = entriesGrid.Columns.Cast<DataGridViewColumn>()
				.Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();

			using (StreamWriter writer = new StreamWriter(fileName))
			{
				writer.WriteLine(String.Join("\t", columns.Select(c => c.HeaderText)));
				foreach (DataGridViewRow row in entriesGrid.Rows)
					writer.WriteLine(String.Join("\t", columns.Select(c => row.Cells[c.Index].FormattedValue)));
			}
		}

		#endregion

		#region Search

		private void FindMenuItem_Click(Object sender, EventArgs e)
		{
			if (searchDlg.ShowDialog(this) == DialogResult.OK)
				ShowFound(Find(searchDlg, false));
		}

		private void FindNextMenuItem_Click(Object sender, EventArgs e)
		{
			ShowFound(Find(searchDlg, true));
		}

		private void ShowFound(Boolean found)
		{
			if (!found)
				MessageBox.Show(this, E.Translations.MyLang.ValueNotFound, E.Translations.MyLang.ApplicationName);
		}

		/// <summary>
		/// Selects the first entry that contains the request, from the top or, for next, from the
		/// item after the selected one, and the matching item of a receipt. An empty request
		/// searches nothing; false means nothing more matches and the selection stays.
		/// </summary>
		internal Boolean Find(ISearchRequest value, Boolean next)
		{
			if (value.EmptyValue)
				return true;

			Int32 row = 0, position = 0;
			if (next && entriesGrid.CurrentRow != null)
			{
				row = entriesGrid.CurrentRow.Index;
				position = ((itemsGrid.CurrentRow == null) ? 0 : itemsGrid.CurrentRow.Index) + 1;
			}

			for (; row < this.entries.Count; row++, position = 0)
			{
				Int32 found = this.entries[row].Contains(value) ? this.entries[row].GetPosition(value, position) : -1;
				if (found < 0)
					continue;

				entriesGrid.CurrentCell = entriesGrid.Rows[row].Cells[0];
				if (found < itemsGrid.Rows.Count)
				{
					entryTabs.SelectedTab = itemsTab;
					itemsGrid.CurrentCell = itemsGrid.Rows[found].Cells[0];
				}
				return true;
			}

			return false;
		}

		#endregion

		private void AboutMenuItem_Click(Object sender, EventArgs e)
		{
			MessageBox.Show(this,
				String.Format("{0}: {1}\n{2}: {3}\n\n{4}",
					E.Translations.MyLang.Version, GetType().Assembly.GetName().Version,
					E.Translations.MyLang.Framework, Environment.Version,
					E.Translations.MyLang.Contact),
				E.Translations.MyLang.ApplicationName);
		}
	}
}

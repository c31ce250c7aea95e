using System;
using System.Windows.Forms;
using E = Telbetec;

namespace Telbetec.JournalAnalyzerHU
{
	/// <summary>
	/// Asks for an item name, an amount and a date range; the dialog itself is the search request.
	/// </summary>
	internal partial class SearchDlg : Form, ISearchRequest
	{
		private DateTime firstDate = DateTime.Today, lastDate = DateTime.Today;

		public SearchDlg()
		{
			InitializeComponent();

			this.Text = E.Translations.MyLang.SearchDlg;
			E.Translations.MyLang.Translate(nameLabel, "ItemName");
			E.Translations.MyLang.Translate(amountLabel, "DataAmount");
			E.Translations.MyLang.Translate(dateLabel, "Date");
			E.Translations.MyLang.Translate(cancelButton, "Cancel");
			SetDateRange(null, null);
		}

		/// <summary>Sets the date range to the loaded journal's first and last date.</summary>
		internal void SetDateRange(DateTime? first, DateTime? last)
		{
			firstDate = (first ?? DateTime.Today).Date;
			lastDate = (last ?? DateTime.Today).Date;
			fromPicker.Value = firstDate;
			toPicker.Value = lastDate;
		}

		#region ISearchRequest

		/// <summary>No name, no amount and a range that holds every loaded date.</summary>
		public Boolean EmptyValue
		{
			get
			{
				return String.IsNullOrEmpty(ItemName) && String.IsNullOrEmpty(Amount)
					&& fromPicker.Value.Date <= firstDate && toPicker.Value.Date >= lastDate;
			}
		}

		public String ItemName { get { return nameBox.Text.Trim(); } }

		public String Amount { get { return amountBox.Text.Trim(); } }

		/// <summary>Whole days, both ends included.</summary>
		public Boolean IsInDateLimit(DateTime dateTime)
		{
			return dateTime.Date >= fromPicker.Value.Date && dateTime.Date <= toPicker.Value.Date;
		}

		#endregion
	}
}

using System;
using System.Drawing;
using System.Windows.Forms;
using E = Telbetec;

namespace Telbetec.JournalAnalyzerHU
{
	/// <summary>
	/// A small progress window: the caption tells what is being processed, the list the errors,
	/// and the button aborts while working and closes the window once finished.
	/// </summary>
	internal partial class ProgressDlg : Form, E.Utils.Processing.ISimpleProgress
	{
		private Boolean finished;

		public ProgressDlg()
		{
			InitializeComponent();
		}

		private void ActionButton_Click(Object sender, EventArgs e)
		{
			if (finished)
				Close();
			else
				Aborted = true;
		}

		#region ISimpleProgress

		/// <summary>Starts a step of the running work under a new caption.</summary>
		public void Start(Boolean allowAbort, String message)
		{
			this.Text = message;
			actionButton.Text = E.Translations.MyLang.Abort;
			actionButton.Enabled = allowAbort;
			Refresh();
		}

		/// <summary>Starts new work of maxCount steps, clearing the earlier errors and abort.</summary>
		public void Start(Boolean allowAbort, String message, Int32 maxCount)
		{
			finished = false;
			ClearAbort();
			errorList.Items.Clear();
			resultLabel.Text = String.Empty;
			progressBar.Maximum = maxCount;
			progressBar.Value = 0;
			Start(allowAbort, message);
		}

		public void Report(Int32 position)
		{
			progressBar.Value = position;
			Application.DoEvents();
		}

		public void Next()
		{
			Report(progressBar.Value + 1);
		}

		public void SetError(Exception ex)
		{
			errorList.Items.Add(ex.Message);
		}

		public void Result(String message, Boolean error)
		{
			resultLabel.Text = message;
			resultLabel.ForeColor = error ? Color.Red : SystemColors.ControlText;
		}

		public void Finished()
		{
			finished = true;
			actionButton.Text = E.Translations.MyLang.Close;
			actionButton.Enabled = true;
		}

		public Boolean Aborted { get; private set; }

		public void ClearAbort()
		{
			Aborted = false;
		}

		#endregion
	}
}

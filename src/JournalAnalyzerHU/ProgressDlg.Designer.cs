namespace Telbetec.JournalAnalyzerHU
{
	partial class ProgressDlg
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.errorList = new System.Windows.Forms.ListBox();
			this.resultLabel = new System.Windows.Forms.Label();
			this.actionButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// progressBar
			// 
			this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar.Location = new System.Drawing.Point(12, 12);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(396, 20);
			this.progressBar.TabIndex = 0;
			// 
			// errorList
			// 
			this.errorList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.errorList.HorizontalScrollbar = true;
			this.errorList.IntegralHeight = false;
			this.errorList.Location = new System.Drawing.Point(12, 40);
			this.errorList.Name = "errorList";
			this.errorList.Size = new System.Drawing.Size(396, 110);
			this.errorList.TabIndex = 1;
			// 
			// resultLabel
			// 
			this.resultLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.resultLabel.Location = new System.Drawing.Point(12, 160);
			this.resultLabel.Name = "resultLabel";
			this.resultLabel.Size = new System.Drawing.Size(300, 23);
			this.resultLabel.TabIndex = 2;
			// 
			// actionButton
			// 
			this.actionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.actionButton.Location = new System.Drawing.Point(318, 158);
			this.actionButton.Name = "actionButton";
			this.actionButton.Size = new System.Drawing.Size(90, 25);
			this.actionButton.TabIndex = 3;
			this.actionButton.Click += new System.EventHandler(this.ActionButton_Click);
			// 
			// ProgressDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(420, 195);
			this.ControlBox = false;
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.errorList);
			this.Controls.Add(this.resultLabel);
			this.Controls.Add(this.actionButton);
			this.Name = "ProgressDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ProgressBar progressBar;
		internal System.Windows.Forms.ListBox errorList;
		internal System.Windows.Forms.Label resultLabel;
		internal System.Windows.Forms.Button actionButton;
	}
}

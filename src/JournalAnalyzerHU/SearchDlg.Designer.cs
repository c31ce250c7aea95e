namespace Telbetec.JournalAnalyzerHU
{
	partial class SearchDlg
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
			this.nameLabel = new System.Windows.Forms.Label();
			this.nameBox = new System.Windows.Forms.TextBox();
			this.amountLabel = new System.Windows.Forms.Label();
			this.amountBox = new System.Windows.Forms.TextBox();
			this.dateLabel = new System.Windows.Forms.Label();
			this.fromPicker = new System.Windows.Forms.DateTimePicker();
			this.toPicker = new System.Windows.Forms.DateTimePicker();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// nameLabel
			// 
			this.nameLabel.Location = new System.Drawing.Point(12, 15);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Size = new System.Drawing.Size(80, 20);
			this.nameLabel.TabIndex = 0;
			this.nameLabel.Text = "Item name";
			// 
			// nameBox
			// 
			this.nameBox.Location = new System.Drawing.Point(100, 12);
			this.nameBox.Name = "nameBox";
			this.nameBox.Size = new System.Drawing.Size(250, 20);
			this.nameBox.TabIndex = 1;
			// 
			// amountLabel
			// 
			this.amountLabel.Location = new System.Drawing.Point(12, 45);
			this.amountLabel.Name = "amountLabel";
			this.amountLabel.Size = new System.Drawing.Size(80, 20);
			this.amountLabel.TabIndex = 2;
			this.amountLabel.Text = "Amount";
			// 
			// amountBox
			// 
			this.amountBox.Location = new System.Drawing.Point(100, 42);
			this.amountBox.Name = "amountBox";
			this.amountBox.Size = new System.Drawing.Size(120, 20);
			this.amountBox.TabIndex = 3;
			// 
			// dateLabel
			// 
			this.dateLabel.Location = new System.Drawing.Point(12, 75);
			this.dateLabel.Name = "dateLabel";
			this.dateLabel.Size = new System.Drawing.Size(80, 20);
			this.dateLabel.TabIndex = 4;
			this.dateLabel.Text = "Date";
			// 
			// fromPicker
			// 
			this.fromPicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.fromPicker.Location = new System.Drawing.Point(100, 72);
			this.fromPicker.Name = "fromPicker";
			this.fromPicker.Size = new System.Drawing.Size(120, 20);
			this.fromPicker.TabIndex = 5;
			// 
			// toPicker
			// 
			this.toPicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.toPicker.Location = new System.Drawing.Point(230, 72);
			this.toPicker.Name = "toPicker";
			this.toPicker.Size = new System.Drawing.Size(120, 20);
			this.toPicker.TabIndex = 6;
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(194, 110);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 25);
			this.okButton.TabIndex = 7;
			this.okButton.Text = "OK";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(275, 110);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.TabIndex = 8;
			this.cancelButton.Text = "Cancel";
			// 
			// SearchDlg
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(364, 147);
			this.Controls.Add(this.nameLabel);
			this.Controls.Add(this.nameBox);
			this.Controls.Add(this.amountLabel);
			this.Controls.Add(this.amountBox);
			this.Controls.Add(this.dateLabel);
			this.Controls.Add(this.fromPicker);
			this.Controls.Add(this.toPicker);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SearchDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label nameLabel;
		internal System.Windows.Forms.TextBox nameBox;
		private System.Windows.Forms.Label amountLabel;
		internal System.Windows.Forms.TextBox amountBox;
		private System.Windows.Forms.Label dateLabel;
		internal System.Windows.Forms.DateTimePicker fromPicker;
		internal System.Windows.Forms.DateTimePicker toPicker;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
	}
}

namespace Telbetec.JournalAnalyzerHU
{
	partial class MainDlg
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
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.searchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.findMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.findNextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mainSplit = new System.Windows.Forms.SplitContainer();
			this.entriesGrid = new System.Windows.Forms.DataGridView();
			this.entrySplit = new System.Windows.Forms.SplitContainer();
			this.entryTabs = new System.Windows.Forms.TabControl();
			this.itemsTab = new System.Windows.Forms.TabPage();
			this.itemsGrid = new System.Windows.Forms.DataGridView();
			this.dataTab = new System.Windows.Forms.TabPage();
			this.dataGrid = new System.Windows.Forms.DataGridView();
			this.detailsSplit = new System.Windows.Forms.SplitContainer();
			this.detailsGrid = new System.Windows.Forms.DataGridView();
			this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.valueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.receiptText = new System.Windows.Forms.TextBox();
			this.menuStrip.SuspendLayout();
			this.mainSplit.Panel1.SuspendLayout();
			this.mainSplit.Panel2.SuspendLayout();
			this.mainSplit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.entriesGrid)).BeginInit();
			this.entrySplit.Panel1.SuspendLayout();
			this.entrySplit.Panel2.SuspendLayout();
			this.entrySplit.SuspendLayout();
			this.entryTabs.SuspendLayout();
			this.itemsTab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.itemsGrid)).BeginInit();
			this.dataTab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			this.detailsSplit.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.detailsGrid)).BeginInit();
			this.detailsSplit.Panel2.SuspendLayout();
			this.detailsSplit.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileMenuItem,
			this.searchMenuItem,
			this.helpMenuItem});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(1000, 24);
			this.menuStrip.TabIndex = 0;
			// 
			// fileMenuItem
			// 
			this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.openMenuItem,
			this.exportMenuItem});
			this.fileMenuItem.Name = "fileMenuItem";
			this.fileMenuItem.Text = "&File";
			// 
			// openMenuItem
			// 
			this.openMenuItem.Name = "openMenuItem";
			this.openMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.openMenuItem.Text = "&Open folder...";
			this.openMenuItem.Click += new System.EventHandler(this.OpenMenuItem_Click);
			// 
			// exportMenuItem
			// 
			this.exportMenuItem.Enabled = false;
			this.exportMenuItem.Name = "exportMenuItem";
			this.exportMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
			this.exportMenuItem.Text = "&Export...";
			this.exportMenuItem.Click += new System.EventHandler(this.ExportMenuItem_Click);
			// 
			// searchMenuItem
			// 
			this.searchMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.findMenuItem,
			this.findNextMenuItem});
			this.searchMenuItem.Name = "searchMenuItem";
			this.searchMenuItem.Text = "&Search";
			// 
			// findMenuItem
			// 
			this.findMenuItem.Enabled = false;
			this.findMenuItem.Name = "findMenuItem";
			this.findMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
			this.findMenuItem.Text = "&Find...";
			this.findMenuItem.Click += new System.EventHandler(this.FindMenuItem_Click);
			// 
			// findNextMenuItem
			// 
			this.findNextMenuItem.Enabled = false;
			this.findNextMenuItem.Name = "findNextMenuItem";
			this.findNextMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
			this.findNextMenuItem.Text = "Find &next";
			this.findNextMenuItem.Click += new System.EventHandler(this.FindNextMenuItem_Click);
			// 
			// helpMenuItem
			// 
			this.helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.aboutMenuItem});
			this.helpMenuItem.Name = "helpMenuItem";
			this.helpMenuItem.Text = "&Help";
			// 
			// aboutMenuItem
			// 
			this.aboutMenuItem.Name = "aboutMenuItem";
			this.aboutMenuItem.Text = "&About...";
			this.aboutMenuItem.Click += new System.EventHandler(this.AboutMenuItem_Click);
			// 
			// mainSplit
			// 
			this.mainSplit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainSplit.Location = new System.Drawing.Point(0, 24);
			this.mainSplit.Name = "mainSplit";
			this.mainSplit.Panel1.Controls.Add(this.entriesGrid);
			this.mainSplit.Panel2.Controls.Add(this.entrySplit);
			this.mainSplit.Size = new System.Drawing.Size(1000, 626);
			this.mainSplit.SplitterDistance = 420;
			this.mainSplit.TabIndex = 1;
			// 
			// entriesGrid
			// 
			this.entriesGrid.AllowUserToAddRows = false;
			this.entriesGrid.AllowUserToDeleteRows = false;
			this.entriesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.entriesGrid.MultiSelect = false;
			this.entriesGrid.Name = "entriesGrid";
			this.entriesGrid.ReadOnly = true;
			this.entriesGrid.RowHeadersVisible = false;
			this.entriesGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.entriesGrid.TabIndex = 0;
			this.entriesGrid.CurrentCellChanged += new System.EventHandler(this.EntriesGrid_CurrentCellChanged);
			// 
			// entrySplit
			// 
			this.entrySplit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.entrySplit.Name = "entrySplit";
			this.entrySplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.entrySplit.Panel1.Controls.Add(this.entryTabs);
			this.entrySplit.Panel2.Controls.Add(this.detailsSplit);
			this.entrySplit.Size = new System.Drawing.Size(576, 626);
			this.entrySplit.SplitterDistance = 250;
			this.entrySplit.TabIndex = 0;
			// 
			// entryTabs
			// 
			this.entryTabs.Controls.Add(this.itemsTab);
			this.entryTabs.Controls.Add(this.dataTab);
			this.entryTabs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.entryTabs.Name = "entryTabs";
			this.entryTabs.SelectedIndex = 0;
			this.entryTabs.TabIndex = 0;
			// 
			// itemsTab
			// 
			this.itemsTab.Controls.Add(this.itemsGrid);
			this.itemsTab.Name = "itemsTab";
			this.itemsTab.Text = "Items";
			// 
			// itemsGrid
			// 
			this.itemsGrid.AllowUserToAddRows = false;
			this.itemsGrid.AllowUserToDeleteRows = false;
			this.itemsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.itemsGrid.Name = "itemsGrid";
			this.itemsGrid.ReadOnly = true;
			this.itemsGrid.RowHeadersVisible = false;
			this.itemsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.itemsGrid.TabIndex = 0;
			// 
			// dataTab
			// 
			this.dataTab.Controls.Add(this.dataGrid);
			this.dataTab.Name = "dataTab";
			this.dataTab.Text = "Data";
			// 
			// dataGrid
			// 
			this.dataGrid.AllowUserToAddRows = false;
			this.dataGrid.AllowUserToDeleteRows = false;
			this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGrid.Name = "dataGrid";
			this.dataGrid.ReadOnly = true;
			this.dataGrid.RowHeadersVisible = false;
			this.dataGrid.TabIndex = 0;
			// 
			// detailsSplit
			// 
			this.detailsSplit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.detailsSplit.Name = "detailsSplit";
			this.detailsSplit.Panel1.Controls.Add(this.detailsGrid);
			this.detailsSplit.Panel2.Controls.Add(this.receiptText);
			this.detailsSplit.Size = new System.Drawing.Size(576, 372);
			this.detailsSplit.SplitterDistance = 230;
			this.detailsSplit.TabIndex = 0;
			// 
			// detailsGrid
			// 
			this.detailsGrid.AllowUserToAddRows = false;
			this.detailsGrid.AllowUserToDeleteRows = false;
			this.detailsGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.detailsGrid.ColumnHeadersVisible = false;
			this.detailsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.nameColumn,
			this.valueColumn});
			this.detailsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.detailsGrid.Name = "detailsGrid";
			this.detailsGrid.ReadOnly = true;
			this.detailsGrid.RowHeadersVisible = false;
			this.detailsGrid.TabIndex = 0;
			// 
			// nameColumn
			// 
			this.nameColumn.Name = "nameColumn";
			// 
			// valueColumn
			// 
			this.valueColumn.Name = "valueColumn";
			// 
			// receiptText
			// 
			this.receiptText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.receiptText.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
			this.receiptText.Multiline = true;
			this.receiptText.Name = "receiptText";
			this.receiptText.ReadOnly = true;
			this.receiptText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.receiptText.TabIndex = 0;
			this.receiptText.WordWrap = false;
			// 
			// MainDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1000, 650);
			this.Controls.Add(this.mainSplit);
			this.Controls.Add(this.menuStrip);
			this.MainMenuStrip = this.menuStrip;
			this.Name = "MainDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.mainSplit.Panel1.ResumeLayout(false);
			this.mainSplit.Panel2.ResumeLayout(false);
			this.mainSplit.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.entriesGrid)).EndInit();
			this.entrySplit.Panel1.ResumeLayout(false);
			this.entrySplit.Panel2.ResumeLayout(false);
			this.entrySplit.ResumeLayout(false);
			this.entryTabs.ResumeLayout(false);
			this.itemsTab.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.itemsGrid)).EndInit();
			this.dataTab.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			this.detailsSplit.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.detailsGrid)).EndInit();
			this.detailsSplit.Panel2.ResumeLayout(false);
			this.detailsSplit.Panel2.PerformLayout();
			this.detailsSplit.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportMenuItem;
		private System.Windows.Forms.ToolStripMenuItem searchMenuItem;
		private System.Windows.Forms.ToolStripMenuItem findMenuItem;
		private System.Windows.Forms.ToolStripMenuItem findNextMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
		private System.Windows.Forms.SplitContainer mainSplit;
		internal System.Windows.Forms.DataGridView entriesGrid;
		private System.Windows.Forms.SplitContainer entrySplit;
		internal System.Windows.Forms.TabControl entryTabs;
		internal System.Windows.Forms.TabPage itemsTab;
		internal System.Windows.Forms.DataGridView itemsGrid;
		internal System.Windows.Forms.TabPage dataTab;
		internal System.Windows.Forms.DataGridView dataGrid;
		private System.Windows.Forms.SplitContainer detailsSplit;
		internal System.Windows.Forms.DataGridView detailsGrid;
		private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn;
		internal System.Windows.Forms.TextBox receiptText;
	}
}

using System.Drawing;
using System.Windows.Forms;

namespace BelveVan
{
	partial class SelectsourceFile
	{
		private Button btn_EPUBview;

		private void InitializeComponent()
		{
			this.tableLayoutPanel_Main = new TableLayoutPanel();
			this.pnlHeader = new Panel();
			this.lbl_selectsourcefiles = new Label();
			this.pnl_Mid = new Panel();
			this.dgvEpubFiles = new DataGridView();
			this.panel2 = new Panel();
			this.SrcFile = new Label();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.btn_srcFile = new Button();
			this.btn_addfolder = new Button();
			this.btn_Removefile = new Button();
			this.btn_removeall = new Button();
			this.btn_EPUBview = new Button();
			this.pnlFooter = new Panel();
			this.btn_Next = new Button();
			this.tableLayoutPanel_Main.SuspendLayout();
			this.pnlHeader.SuspendLayout();
			this.pnl_Mid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvEpubFiles)).BeginInit();
			this.panel2.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.pnlFooter.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel_Main
			// 
			this.tableLayoutPanel_Main.ColumnCount = 1;
			this.tableLayoutPanel_Main.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel_Main.Controls.Add(this.pnlHeader, 0, 0);
			this.tableLayoutPanel_Main.Controls.Add(this.pnl_Mid, 0, 1);
			this.tableLayoutPanel_Main.Controls.Add(this.pnlFooter, 0, 2);
			this.tableLayoutPanel_Main.Dock = DockStyle.Fill;
			this.tableLayoutPanel_Main.Margin = new Padding(0);
			this.tableLayoutPanel_Main.Name = "tableLayoutPanel_Main";
			this.tableLayoutPanel_Main.RowCount = 3;
			this.tableLayoutPanel_Main.RowStyles.Add(new RowStyle(SizeType.Absolute, 38f));
			this.tableLayoutPanel_Main.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel_Main.RowStyles.Add(new RowStyle(SizeType.Absolute, 44f));
			this.pnlHeader.BackgroundImage = Properties.Resources.back3;
			this.pnlHeader.Controls.Add(this.lbl_selectsourcefiles);
			this.pnlHeader.Dock = DockStyle.Fill;
			this.pnlHeader.Margin = new Padding(0);
			this.pnlHeader.Name = "pnlHeader";
			this.lbl_selectsourcefiles.BackColor = Color.Transparent;
			this.lbl_selectsourcefiles.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
			this.lbl_selectsourcefiles.ForeColor = Color.White;
			this.lbl_selectsourcefiles.Location = new Point(6, 3);
			this.lbl_selectsourcefiles.Name = "lbl_selectsourcefiles";
			this.lbl_selectsourcefiles.Size = new Size(300, 23);
			this.lbl_selectsourcefiles.Text = "Select source EPUB files :";
			// 
			// pnl_Mid
			// 
			this.pnl_Mid.BackgroundImage = Properties.Resources.back;
			this.pnl_Mid.Controls.Add(this.dgvEpubFiles);
			this.pnl_Mid.Controls.Add(this.panel2);
			this.pnl_Mid.Dock = DockStyle.Fill;
			this.pnl_Mid.Margin = new Padding(0);
			this.pnl_Mid.Name = "pnl_Mid";
			this.dgvEpubFiles.AllowUserToAddRows = false;
			this.dgvEpubFiles.AllowUserToDeleteRows = false;
			this.dgvEpubFiles.BackgroundColor = Color.White;
			this.dgvEpubFiles.Dock = DockStyle.Fill;
			this.dgvEpubFiles.MultiSelect = false;
			this.dgvEpubFiles.Name = "dgvEpubFiles";
			this.dgvEpubFiles.ReadOnly = true;
			this.dgvEpubFiles.RowHeadersVisible = false;
			this.dgvEpubFiles.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvEpubFiles.TabIndex = 0;
			this.dgvEpubFiles.CellClick += new DataGridViewCellEventHandler(this.dgvEpubFiles_CellClick);
			this.panel2.BackColor = Color.Transparent;
			this.panel2.Controls.Add(this.tableLayoutPanel1);
			this.panel2.Controls.Add(this.SrcFile);
			this.panel2.Dock = DockStyle.Right;
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(120, 300);
			this.SrcFile.Dock = DockStyle.Top;
			this.SrcFile.Name = "SrcFile";
			this.SrcFile.Text = "EPUB files";
			this.SrcFile.TextAlign = ContentAlignment.MiddleCenter;
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.Controls.Add(this.btn_srcFile, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.btn_addfolder, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.btn_Removefile, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.btn_removeall, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.btn_EPUBview, 0, 4);
			this.tableLayoutPanel1.Location = new Point(5, 30);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 5;
			this.tableLayoutPanel1.Size = new Size(110, 190);
			this.btn_srcFile.Name = "btn_srcFile";
			this.btn_srcFile.Size = new Size(104, 30);
			this.btn_srcFile.TabIndex = 1;
			this.btn_srcFile.Text = "Browse...";
			this.btn_srcFile.Click += new System.EventHandler(this.btn_srcFile_Click);
			this.btn_addfolder.Name = "btn_addfolder";
			this.btn_addfolder.Size = new Size(104, 30);
			this.btn_addfolder.TabIndex = 2;
			this.btn_addfolder.Text = "Add folder...";
			this.btn_addfolder.Click += new System.EventHandler(this.btn_addfolder_Click);
			this.btn_Removefile.Name = "btn_Removefile";
			this.btn_Removefile.Size = new Size(104, 30);
			this.btn_Removefile.TabIndex = 3;
			this.btn_Removefile.Text = "Remove";
			this.btn_Removefile.Click += new System.EventHandler(this.btn_Remove_Click);
			this.btn_removeall.Name = "btn_removeall";
			this.btn_removeall.Size = new Size(104, 30);
			this.btn_removeall.TabIndex = 4;
			this.btn_removeall.Text = "Remove all";
			this.btn_removeall.Click += new System.EventHandler(this.btn_removeall_Click);
			this.btn_EPUBview.Name = "btn_EPUBview";
			this.btn_EPUBview.Size = new Size(104, 30);
			this.btn_EPUBview.TabIndex = 5;
			this.btn_EPUBview.Text = "View";
			this.btn_EPUBview.Click += new System.EventHandler(this.btn_EPUBview_Click);
			// 
			// pnlFooter
			// 
			this.pnlFooter.BackgroundImage = Properties.Resources.back3;
			this.pnlFooter.Controls.Add(this.btn_Next);
			this.pnlFooter.Dock = DockStyle.Fill;
			this.pnlFooter.Margin = new Padding(0);
			this.pnlFooter.Name = "pnlFooter";
			this.btn_Next.Location = new Point(545, 6);
			this.btn_Next.Name = "btn_Next";
			this.btn_Next.Size = new Size(107, 30);
			this.btn_Next.TabIndex = 6;
			this.btn_Next.Text = "Next >";
			this.btn_Next.Click += new System.EventHandler(this.btn_Next_Click);
			// 
			// SelectsourceFile
			// 
			this.Controls.Add(this.tableLayoutPanel_Main);
			this.Name = "SelectsourceFile";
			this.Size = new Size(673, 447);
			this.Load += new System.EventHandler(this.SelectsourceFile_Load);
			this.tableLayoutPanel_Main.ResumeLayout(false);
			this.pnlHeader.ResumeLayout(false);
			this.pnl_Mid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvEpubFiles)).EndInit();
			this.panel2.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.pnlFooter.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}

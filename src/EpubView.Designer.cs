using System.Drawing;
using System.Windows.Forms;

namespace BelveVan
{
    partial class EpubView
    {
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.pannel_top = new Panel();
            this.lbl_Filename = new Label();
            this.panel_bottom = new Panel();
            this.webBrowser = new WebBrowser();
            this.panel1 = new Panel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.btn_previous = new Button();
            this.txtbx_pageNo = new TextBox();
            this.btn_nxt = new Button();
            this.tableLayoutPanel.SuspendLayout();
            this.pannel_top.SuspendLayout();
            this.panel_bottom.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel.Controls.Add(this.pannel_top, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.panel_bottom, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Margin = new Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 34f));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 44f));
            this.pannel_top.BackgroundImage = Properties.Resources.back3;
            this.pannel_top.Controls.Add(this.lbl_Filename);
            this.pannel_top.Dock = DockStyle.Fill;
            this.pannel_top.Margin = new Padding(0);
            this.pannel_top.Name = "pannel_top";
            this.lbl_Filename.BackColor = Color.Transparent;
            this.lbl_Filename.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            this.lbl_Filename.ForeColor = Color.White;
            this.lbl_Filename.Location = new Point(6, 6);
            this.lbl_Filename.Name = "lbl_Filename";
            this.lbl_Filename.Size = new Size(400, 20);
            this.lbl_Filename.Text = "EPUB viewer";
            this.panel_bottom.Controls.Add(this.webBrowser);
            this.panel_bottom.Dock = DockStyle.Fill;
            this.panel_bottom.Margin = new Padding(0);
            this.panel_bottom.Name = "panel_bottom";
            this.webBrowser.Dock = DockStyle.Fill;
            this.webBrowser.Name = "webBrowser";
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = Properties.Resources.back3;
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.tableLayoutPanel1.BackColor = Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.Controls.Add(this.btn_previous, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtbx_pageNo, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_nxt, 2, 0);
            this.tableLayoutPanel1.Location = new Point(200, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.Size = new Size(320, 36);
            this.btn_previous.Name = "btn_previous";
            this.btn_previous.Size = new Size(100, 30);
            this.btn_previous.TabIndex = 0;
            this.btn_previous.Text = "< Previous";
            this.btn_previous.Click += new System.EventHandler(this.btn_previous_Click_1);
            this.txtbx_pageNo.Name = "txtbx_pageNo";
            this.txtbx_pageNo.ReadOnly = true;
            this.txtbx_pageNo.Size = new Size(90, 20);
            this.txtbx_pageNo.TextAlign = HorizontalAlignment.Center;
            this.txtbx_pageNo.TextChanged += new System.EventHandler(this.txtbx_pageNo_TextChanged);
            this.btn_nxt.Name = "btn_nxt";
            this.btn_nxt.Size = new Size(100, 30);
            this.btn_nxt.TabIndex = 1;
            this.btn_nxt.Text = "Next >";
            this.btn_nxt.Click += new System.EventHandler(this.btn_nxt_Click);
            // 
            // EpubView
            // 
            this.ClientSize = new Size(700, 600);
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "EpubView";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PrinoVex EPUB Viewer";
            this.Load += new System.EventHandler(this.EpubView_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.pannel_top.ResumeLayout(false);
            this.panel_bottom.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

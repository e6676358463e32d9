namespace BelveVan
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class MainForm
    {
        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new ToolStripMenuItem();
            this.aboutUsToolStripMenuItem = new ToolStripMenuItem();
            this.acitvateProductToolStripMenuItem = new ToolStripMenuItem();
            this.buyProductToolStripMenuItem = new ToolStripMenuItem();
            this.toolStrip = new ToolStrip();
            this.btn_toolStripEPUBtoPDF = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.btn_tooltabstripsupport = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.btn_toolStripexit = new ToolStripButton();
            this.tableLayoutPanel_main = new TableLayoutPanel();
            this.pnl_HeaderImaepanel = new Panel();
            this.panle_top = new Panel();
            this.panel_bottom = new Panel();
            this.menuStrip1.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.tableLayoutPanel_main.SuspendLayout();
            this.panle_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.fileToolStripMenuItem, this.helpToolStripMenuItem });
            this.menuStrip1.Name = "menuStrip1";
            this.fileToolStripMenuItem.DropDownItems.Add(this.exitToolStripMenuItem);
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.helpToolStripMenuItem1, this.aboutUsToolStripMenuItem, this.acitvateProductToolStripMenuItem, this.buyProductToolStripMenuItem });
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "&Help";
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Text = "Help";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            this.aboutUsToolStripMenuItem.Name = "aboutUsToolStripMenuItem";
            this.aboutUsToolStripMenuItem.Text = "About us";
            this.aboutUsToolStripMenuItem.Click += new System.EventHandler(this.aboutUsToolStripMenuItem_Click);
            this.acitvateProductToolStripMenuItem.Name = "acitvateProductToolStripMenuItem";
            this.acitvateProductToolStripMenuItem.Text = "Activate product";
            this.acitvateProductToolStripMenuItem.Click += new System.EventHandler(this.acitvateProductToolStripMenuItem_Click);
            this.buyProductToolStripMenuItem.Name = "buyProductToolStripMenuItem";
            this.buyProductToolStripMenuItem.Text = "Buy product";
            this.buyProductToolStripMenuItem.Click += new System.EventHandler(this.buyProductToolStripMenuItem_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.Dock = DockStyle.Fill;
            this.toolStrip.Items.AddRange(new ToolStripItem[] { this.btn_toolStripEPUBtoPDF, this.toolStripSeparator2, this.btn_tooltabstripsupport, this.toolStripSeparator3, this.btn_toolStripexit });
            this.toolStrip.Name = "toolStrip";
            this.btn_toolStripEPUBtoPDF.Name = "btn_toolStripEPUBtoPDF";
            this.btn_toolStripEPUBtoPDF.Text = "EPUB to PDF";
            this.btn_toolStripEPUBtoPDF.Click += new System.EventHandler(this.btn_toolStripEPUBtoPDF_Click);
            this.btn_tooltabstripsupport.Name = "btn_tooltabstripsupport";
            this.btn_tooltabstripsupport.Text = "Support";
            this.btn_tooltabstripsupport.Click += new System.EventHandler(this.btn_tooltabstripsupport_Click);
            this.btn_toolStripexit.Name = "btn_toolStripexit";
            this.btn_toolStripexit.Text = "Exit";
            this.btn_toolStripexit.Click += new System.EventHandler(this.btn_toolStripexit_Click);
            // 
            // tableLayoutPanel_main
            // 
            this.tableLayoutPanel_main.ColumnCount = 1;
            this.tableLayoutPanel_main.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel_main.Controls.Add(this.pnl_HeaderImaepanel, 0, 0);
            this.tableLayoutPanel_main.Controls.Add(this.panle_top, 0, 1);
            this.tableLayoutPanel_main.Controls.Add(this.panel_bottom, 0, 2);
            this.tableLayoutPanel_main.Dock = DockStyle.Fill;
            this.tableLayoutPanel_main.Margin = new Padding(0);
            this.tableLayoutPanel_main.Name = "tableLayoutPanel_main";
            this.tableLayoutPanel_main.RowCount = 3;
            this.tableLayoutPanel_main.RowStyles.Add(new RowStyle(SizeType.Absolute, 60f));
            this.tableLayoutPanel_main.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            this.tableLayoutPanel_main.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.pnl_HeaderImaepanel.BackgroundImage = Properties.Resources.sectionheader;
            this.pnl_HeaderImaepanel.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnl_HeaderImaepanel.Dock = DockStyle.Fill;
            this.pnl_HeaderImaepanel.Margin = new Padding(0);
            this.pnl_HeaderImaepanel.Name = "pnl_HeaderImaepanel";
            this.panle_top.Controls.Add(this.toolStrip);
            this.panle_top.Dock = DockStyle.Fill;
            this.panle_top.Margin = new Padding(0);
            this.panle_top.Name = "panle_top";
            this.panel_bottom.Dock = DockStyle.Fill;
            this.panel_bottom.Margin = new Padding(0);
            this.panel_bottom.Name = "panel_bottom";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(673, 561);
            this.Controls.Add(this.tableLayoutPanel_main);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.tableLayoutPanel_main.ResumeLayout(false);
            this.panle_top.ResumeLayout(false);
            this.panle_top.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

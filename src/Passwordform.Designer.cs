namespace BelveVan
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class Passwordform
    {
        private void InitializeComponent()
        {
            this.tableLayoutPanel_main = new TableLayoutPanel();
            this.panel_top = new Panel();
            this.label3 = new Label();
            this.panel_middle = new Panel();
            this.lbl_password = new Label();
            this.txtbox_pass = new TextBox();
            this.label1 = new Label();
            this.txtbox_confirmpass = new TextBox();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.panel4 = new Panel();
            this.btn_OK = new Button();
            this.btn_cancel = new Button();
            this.tableLayoutPanel_main.SuspendLayout();
            this.panel_top.SuspendLayout();
            this.panel_middle.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_main
            // 
            this.tableLayoutPanel_main.ColumnCount = 1;
            this.tableLayoutPanel_main.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel_main.Controls.Add(this.panel_top, 0, 0);
            this.tableLayoutPanel_main.Controls.Add(this.panel_middle, 0, 1);
            this.tableLayoutPanel_main.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel_main.Dock = DockStyle.Fill;
            this.tableLayoutPanel_main.Margin = new Padding(0);
            this.tableLayoutPanel_main.Name = "tableLayoutPanel_main";
            this.tableLayoutPanel_main.RowCount = 3;
            this.tableLayoutPanel_main.RowStyles.Add(new RowStyle(SizeType.Absolute, 34f));
            this.tableLayoutPanel_main.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel_main.RowStyles.Add(new RowStyle(SizeType.Absolute, 44f));
            this.panel_top.BackgroundImage = Properties.Resources.back3;
            this.panel_top.Controls.Add(this.label3);
            this.panel_top.Dock = DockStyle.Fill;
            this.panel_top.Margin = new Padding(0);
            this.panel_top.Name = "panel_top";
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(6, 6);
            this.label3.Name = "label3";
            this.label3.Size = new Size(300, 20);
            this.label3.Text = "Set password for all PDF files :";
            // 
            // panel_middle
            // 
            this.panel_middle.BackgroundImage = Properties.Resources.back;
            this.panel_middle.Controls.Add(this.lbl_password);
            this.panel_middle.Controls.Add(this.txtbox_pass);
            this.panel_middle.Controls.Add(this.label1);
            this.panel_middle.Controls.Add(this.txtbox_confirmpass);
            this.panel_middle.Dock = DockStyle.Fill;
            this.panel_middle.Margin = new Padding(0);
            this.panel_middle.Name = "panel_middle";
            this.lbl_password.Location = new Point(15, 18);
            this.lbl_password.Name = "lbl_password";
            this.lbl_password.Size = new Size(110, 20);
            this.lbl_password.Text = "Password :";
            this.txtbox_pass.Location = new Point(130, 15);
            this.txtbox_pass.Name = "txtbox_pass";
            this.txtbox_pass.Size = new Size(200, 20);
            this.txtbox_pass.TabIndex = 0;
            this.txtbox_pass.UseSystemPasswordChar = true;
            this.label1.Location = new Point(15, 50);
            this.label1.Name = "label1";
            this.label1.Size = new Size(110, 20);
            this.label1.Text = "Confirm password :";
            this.txtbox_confirmpass.Location = new Point(130, 47);
            this.txtbox_confirmpass.Name = "txtbox_confirmpass";
            this.txtbox_confirmpass.Size = new Size(200, 20);
            this.txtbox_confirmpass.TabIndex = 1;
            this.txtbox_confirmpass.UseSystemPasswordChar = true;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = Properties.Resources.back3;
            this.panel1.Controls.Add(this.btn_OK);
            this.panel1.Controls.Add(this.btn_cancel);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
            this.btn_OK.Location = new Point(130, 7);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new Size(95, 30);
            this.btn_OK.TabIndex = 2;
            this.btn_OK.Text = "OK";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click_1);
            this.btn_cancel.Location = new Point(235, 7);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(95, 30);
            this.btn_cancel.TabIndex = 3;
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.Click += new System.EventHandler(this.button2_Click);
            // 
            // Passwordform
            // 
            this.AcceptButton = this.btn_OK;
            this.ClientSize = new Size(350, 170);
            this.Controls.Add(this.tableLayoutPanel_main);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Passwordform";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "PrinoVex EPUB to PDF Converter";
            this.FormClosed += new FormClosedEventHandler(this.Passwordform_FormClosed);
            this.Load += new System.EventHandler(this.Passwordform_Load);
            this.tableLayoutPanel_main.ResumeLayout(false);
            this.panel_top.ResumeLayout(false);
            this.panel_middle.ResumeLayout(false);
            this.panel_middle.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

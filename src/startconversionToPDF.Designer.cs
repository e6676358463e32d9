using System.Drawing;
using System.Windows.Forms;

namespace BelveVan
{
    partial class startconversionToPDF
    {
        private void InitializeComponent()
        {
            this.dataGridView = new DataGridView();
            this.chk_SetSamePass = new CheckBox();
            this.txt_destination = new TextBox();
            this.btn_browse = new Button();
            this.btn_back = new Button();
            this.btn_cancel = new Button();
            this.btn_convert = new Button();
            this.lbl_destination = new Label();
            this.lbl_header = new Label();
            this.panel_top = new Panel();
            this.panel_bottom = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.panel_top.SuspendLayout();
            this.panel_bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.BackgroundColor = Color.White;
            this.dataGridView.Columns.Add(Message.selectedfilepath, "EPUB File Path");
            this.dataGridView.Columns.Add(Message.setpassword, "Password");
            this.dataGridView.Columns.Add(Message.confirmpassword, "Confirm Password");
            this.dataGridView.Columns[Message.selectedfilepath].ReadOnly = true;
            this.dataGridView.Columns[Message.selectedfilepath].FillWeight = 300;
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.TabIndex = 0;
            // 
            // panel_top
            // 
            this.panel_top.BackgroundImage = Properties.Resources.back3;
            this.panel_top.Controls.Add(this.lbl_header);
            this.panel_top.Dock = DockStyle.Top;
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new Size(673, 38);
            this.lbl_header.BackColor = Color.Transparent;
            this.lbl_header.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            this.lbl_header.ForeColor = Color.White;
            this.lbl_header.Location = new Point(6, 3);
            this.lbl_header.Name = "lbl_header";
            this.lbl_header.Size = new Size(400, 23);
            this.lbl_header.Text = "Set destination folder and passwords :";
            // 
            // panel_bottom
            // 
            this.panel_bottom.BackgroundImage = Properties.Resources.back;
            this.panel_bottom.Controls.Add(this.chk_SetSamePass);
            this.panel_bottom.Controls.Add(this.lbl_destination);
            this.panel_bottom.Controls.Add(this.txt_destination);
            this.panel_bottom.Controls.Add(this.btn_browse);
            this.panel_bottom.Controls.Add(this.btn_back);
            this.panel_bottom.Controls.Add(this.btn_cancel);
            this.panel_bottom.Controls.Add(this.btn_convert);
            this.panel_bottom.Dock = DockStyle.Bottom;
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Size = new Size(673, 110);
            this.chk_SetSamePass.Location = new Point(10, 8);
            this.chk_SetSamePass.Name = "chk_SetSamePass";
            this.chk_SetSamePass.Size = new Size(300, 20);
            this.chk_SetSamePass.TabIndex = 1;
            this.chk_SetSamePass.Text = "Set same password for all PDF files";
            this.chk_SetSamePass.CheckedChanged += new System.EventHandler(this.chk_SetSamePass_CheckedChanged);
            this.lbl_destination.Location = new Point(10, 40);
            this.lbl_destination.Name = "lbl_destination";
            this.lbl_destination.Size = new Size(110, 20);
            this.lbl_destination.Text = "Destination folder :";
            this.txt_destination.Location = new Point(125, 37);
            this.txt_destination.Name = "txt_destination";
            this.txt_destination.Size = new Size(420, 20);
            this.txt_destination.TabIndex = 2;
            this.btn_browse.Location = new Point(555, 35);
            this.btn_browse.Name = "btn_browse";
            this.btn_browse.Size = new Size(100, 25);
            this.btn_browse.TabIndex = 3;
            this.btn_browse.Text = "Browse...";
            this.btn_browse.Click += new System.EventHandler(this.btn_browse_Click);
            this.btn_back.Location = new Point(315, 72);
            this.btn_back.Name = "btn_back";
            this.btn_back.Size = new Size(107, 30);
            this.btn_back.TabIndex = 4;
            this.btn_back.Text = "< Back";
            this.btn_back.Click += new System.EventHandler(this.btn_back_Click);
            this.btn_cancel.Location = new Point(430, 72);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(107, 30);
            this.btn_cancel.TabIndex = 5;
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            this.btn_convert.Location = new Point(545, 72);
            this.btn_convert.Name = "btn_convert";
            this.btn_convert.Size = new Size(107, 30);
            this.btn_convert.TabIndex = 6;
            this.btn_convert.Text = "Convert";
            this.btn_convert.Click += new System.EventHandler(this.btn_convert_Click);
            // 
            // startconversionToPDF
            // 
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panel_bottom);
            this.Controls.Add(this.panel_top);
            this.Name = "startconversionToPDF";
            this.Size = new Size(673, 447);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.panel_top.ResumeLayout(false);
            this.panel_bottom.ResumeLayout(false);
            this.panel_bottom.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

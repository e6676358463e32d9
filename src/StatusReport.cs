/*
 * User control that reports conversion status with a header label, a read-only grid, and a Cancel
 * button. The grid has a file-path text column and a status image column. Cancel raises
 * closingapplication for the host to handle, and exceptions from that call are caught and logged.
 * The layout is a one-column, five-row table with the grid in the middle row.
 */
namespace BelveVan
{
    using log4net;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class StatusReport : UserControl
    {
        private IContainer components;
        private DataGridViewTextBoxColumn FileName;
        private Label lbl_datagridview;
        public Button btn_cancel;
        public DataGridView dataGridView1;
        public Panel panel_belwDGV;
        public Panel panel_abvDGV;
        private Panel panel_bottom;
        private Panel panel_middle;
        private Panel panel_top;
        private Label label1;
        private TableLayoutPanel tableLayoutPanel_main;
        private DataGridViewImageColumn status;
        private int _CurrentStep;
        private Timer timer1;
        private Timer timer2;
        /// <summary>
        /// Static logger shared by every instance; here it records caught exceptions with their
        /// stack traces.
        /// </summary>
        public static ILog m_objLog4Net = LogManager.GetLogger("EPUB_Migrator");

        /// <summary>
        /// Raised by Cancel; a host must subscribe before the button is pressed.
        /// </summary>
        public event closeapplication closingapplication;

        public StatusReport()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent so the columns exist to be found by name; the status
            // column gets 0x89 = 137 pixels.
            this.dataGridView1.Columns[Message.pdffilename].Width = 650;
            this.dataGridView1.Columns[Message.coversionstatus].Width = 0x89;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_cancel_Click_1(object sender, EventArgs e)
        {
            try
            {
                // With no subscriber the event field is null, so this call throws and the catch
                // below only logs it.
                this.closingapplication();
            }
            catch (Exception exception)
            {
                m_objLog4Net.Error("statusreport:: btn_cancel_Click :: " + exception.Message);
                m_objLog4Net.Error("Stack Strace :: " + exception.StackTrace);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 1)
                {
                    int rowIndex = e.RowIndex;
                }
            }
            catch (Exception exception)
            {
                m_objLog4Net.Error("statusreport:: dataGridView1_CellPainting :: " + exception.Message);
                m_objLog4Net.Error("Stack Strace :: " + exception.StackTrace);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components owns both timers, so disposing it releases them with the control.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows 2 to 4 are fixed at 313, 20 and 44 pixels. The remaining 70 of the 447 (0x1bf)
        /// pixels split about 55/45, giving rows 0 and 1 roughly 38 and 31 pixels.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            this.tableLayoutPanel_main = new TableLayoutPanel();
            this.panel_top = new Panel();
            this.label1 = new Label();
            this.panel_middle = new Panel();
            this.dataGridView1 = new DataGridView();
            this.FileName = new DataGridViewTextBoxColumn();
            this.status = new DataGridViewImageColumn();
            this.lbl_datagridview = new Label();
            this.panel_abvDGV = new Panel();
            this.panel_belwDGV = new Panel();
            this.panel_bottom = new Panel();
            this.btn_cancel = new Button();
            this.timer1 = new Timer(this.components);
            this.timer2 = new Timer(this.components);
            this.tableLayoutPanel_main.SuspendLayout();
            this.panel_top.SuspendLayout();
            this.panel_middle.SuspendLayout();
            ((ISupportInitialize) this.dataGridView1).BeginInit();
            this.panel_bottom.SuspendLayout();
            base.SuspendLayout();
            this.tableLayoutPanel_main.ColumnCount = 1;
            this.tableLayoutPanel_main.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel_main.Controls.Add(this.panel_top, 0, 0);
            this.tableLayoutPanel_main.Controls.Add(this.panel_middle, 0, 2);
            this.tableLayoutPanel_main.Controls.Add(this.panel_abvDGV, 0, 1);
            this.tableLayoutPanel_main.Controls.Add(this.panel_belwDGV, 0, 3);
            this.tableLayoutPanel_main.Controls.Add(this.panel_bottom, 0, 4);
            this.tableLayoutPanel_main.Dock = DockStyle.Fill;
            this.tableLayoutPanel_main.Location = new Point(0, 0);
            this.tableLayoutPanel_main.Margin = new Padding(0);
            this.tableLayoutPanel_main.Name = "tableLayoutPanel_main";
            this.tableLayoutPanel_main.RowCount = 5;
            this.tableLayoutPanel_main.RowStyles.Add(new RowStyle(SizeType.Percent, 55.07246f));
            this.tableLayoutPanel_main.RowStyles.Add(new RowStyle(SizeType.Percent, 44.92754f));
            this.tableLayoutPanel_main.RowStyles.Add(new RowStyle(SizeType.Absolute, 313f));
            this.tableLayoutPanel_main.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableLayoutPanel_main.RowStyles.Add(new RowStyle(SizeType.Absolute, 44f));
            this.tableLayoutPanel_main.Size = new Size(0x2a1, 0x1bf);
            this.tableLayoutPanel_main.TabIndex = 0;
            this.panel_top.BackgroundImage = Properties.Resources.back3;
            this.panel_top.Controls.Add(this.label1);
            this.panel_top.Dock = DockStyle.Fill;
            this.panel_top.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.panel_top.ForeColor = Color.White;
            this.panel_top.Location = new Point(0, 0);
            this.panel_top.Margin = new Padding(0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new Size(0x2a1, 0x26);
            this.panel_top.TabIndex = 0;
            this.panel_top.Paint += new PaintEventHandler(this.panel_top_Paint);
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(6, 3);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x74, 0x17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Status report :";
            this.panel_middle.BackgroundImage = Properties.Resources.back;
            this.panel_middle.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel_middle.Controls.Add(this.dataGridView1);
            this.panel_middle.Controls.Add(this.lbl_datagridview);
            this.panel_middle.Dock = DockStyle.Fill;
            this.panel_middle.Location = new Point(0, 0x45);
            this.panel_middle.Margin = new Padding(0);
            this.panel_middle.Name = "panel_middle";
            this.panel_middle.Size = new Size(0x2a1, 0x139);
            this.panel_middle.TabIndex = 1;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.BackColor = SystemColors.Window;
            style.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            style.ForeColor = SystemColors.WindowText;
            style.SelectionBackColor = SystemColors.Window;
            style.SelectionForeColor = SystemColors.WindowText;
            style.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = style;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.FileName, this.status });
            this.dataGridView1.Cursor = Cursors.WaitCursor;
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = SystemColors.Window;
            style2.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style2.ForeColor = SystemColors.ControlText;
            style2.SelectionBackColor = SystemColors.Window;
            style2.SelectionForeColor = SystemColors.WindowText;
            style2.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = style2;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Margin = new Padding(0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            style3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style3.BackColor = SystemColors.Control;
            style3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style3.ForeColor = SystemColors.WindowText;
            style3.SelectionBackColor = SystemColors.Highlight;
            style3.SelectionForeColor = SystemColors.HighlightText;
            style3.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = style3;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new Size(0x2a1, 0x139);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            this.dataGridView1.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.FileName.HeaderText = "PDF File Path";
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            this.status.HeaderText = "Status";
            this.status.Name = "status";
            this.status.ReadOnly = true;
            this.status.Resizable = DataGridViewTriState.True;
            this.status.SortMode = DataGridViewColumnSortMode.Automatic;
            this.lbl_datagridview.AutoSize = true;
            this.lbl_datagridview.Location = new Point(14, 30);
            this.lbl_datagridview.Name = "lbl_datagridview";
            this.lbl_datagridview.Size = new Size(0, 13);
            this.lbl_datagridview.TabIndex = 2;
            this.panel_abvDGV.BackgroundImage = Properties.Resources.back;
            this.panel_abvDGV.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel_abvDGV.Cursor = Cursors.WaitCursor;
            this.panel_abvDGV.Dock = DockStyle.Fill;
            this.panel_abvDGV.Location = new Point(0, 0x26);
            this.panel_abvDGV.Margin = new Padding(0);
            this.panel_abvDGV.Name = "panel_abvDGV";
            this.panel_abvDGV.Size = new Size(0x2a1, 0x1f);
            this.panel_abvDGV.TabIndex = 8;
            this.panel_belwDGV.BackgroundImage = Properties.Resources.back;
            this.panel_belwDGV.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel_belwDGV.Cursor = Cursors.WaitCursor;
            this.panel_belwDGV.Dock = DockStyle.Fill;
            this.panel_belwDGV.Location = new Point(0, 0x17e);
            this.panel_belwDGV.Margin = new Padding(0);
            this.panel_belwDGV.Name = "panel_belwDGV";
            this.panel_belwDGV.Size = new Size(0x2a1, 0x14);
            this.panel_belwDGV.TabIndex = 9;
            this.panel_bottom.BackgroundImage = Properties.Resources.back3;
            this.panel_bottom.Controls.Add(this.btn_cancel);
            this.panel_bottom.Dock = DockStyle.Fill;
            this.panel_bottom.Location = new Point(0, 0x192);
            this.panel_bottom.Margin = new Padding(0);
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Size = new Size(0x2a1, 0x2d);
            this.panel_bottom.TabIndex = 6;
            this.btn_cancel.BackColor = Color.White;
            this.btn_cancel.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btn_cancel.ForeColor = Color.MidnightBlue;
            this.btn_cancel.Location = new Point(0x155, 6);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(0x6b, 0x23);
            this.btn_cancel.TabIndex = 0;
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.UseVisualStyleBackColor = false;
            this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click_1);
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.timer2.Tick += new EventHandler(this.timer2_Tick);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.tableLayoutPanel_main);
            base.Name = "StatusReport";
            base.Size = new Size(0x2a1, 0x1bf);
            this.tableLayoutPanel_main.ResumeLayout(false);
            this.panel_top.ResumeLayout(false);
            this.panel_middle.ResumeLayout(false);
            this.panel_middle.PerformLayout();
            ((ISupportInitialize) this.dataGridView1).EndInit();
            this.panel_bottom.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void panel_top_Paint(object sender, PaintEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void progressBar1_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void timer2_Tick(object sender, EventArgs e)
        {
        }

        public delegate void closeapplication();

        public delegate void dgvcellpaint();
    }
}

/*
 * Collects a destination folder and a password for each listed file on the conversion page, and
 * hands them out through events so the hosting form decides what happens next. The convert click
 * checks the folder and each row's pair of password cells, then builds an n-by-2 array of paths
 * and passwords. It raises loadStatusReport and then StartConversionProcess with that same array.
 * The browse, back, cancel and same-password controls do one thing each: set the path box or raise
 * their own event. Every handler catches exceptions and logs the message and stack trace to the
 * shared static logger, so no exception leaves a handler.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using log4net;
using PrinoVex.Gadgets;

namespace BelveVan
{
    public partial class startconversionToPDF : UserControl
    {
        private IContainer components;
        public DataGridView dataGridView;
        public CheckBox chk_SetSamePass;
        private TextBox txt_destination;
        private Button btn_browse;
        private Button btn_back;
        private Button btn_cancel;
        private Button btn_convert;
        private Label lbl_destination;
        private Label lbl_header;
        private Panel panel_top;
        private Panel panel_bottom;
        /// <summary>
        /// Static, so every instance of the page writes to the one named logger.
        /// </summary>
        public static ILog m_objLog4Net = LogManager.GetLogger("EPUB_Migrator");

        /// <summary>
        /// Row i of P_files holds the EPUB path in column 0 and its password in column 1, and
        /// p_bool carries the state of the same-password check box.
        /// </summary>
        public delegate void StartconversionClick(string[,] P_files, string p_destipath, bool p_bool);
        public delegate string setPassToAllPDF();
        public delegate void LoadstatusReport(string[,] P_files, string p_destpath);
        public delegate void Previousform();
        public delegate void closeform();

        /// <summary>
        /// The host must attach each event before its control is used, because raising one with no
        /// handler throws and the click then only logs it.
        /// </summary>
        public event StartconversionClick StartConversionProcess;
        public event setPassToAllPDF SetPasstoAllPDFFiles;
        public event LoadstatusReport loadStatusReport;
        public event Previousform loadpreviosform;
        public event closeform closeapp;

        public startconversionToPDF()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Selects the destination folder of the PDF files
        /// </summary>
        private void btn_browse_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog l_objFldr = new FolderBrowserDialog();
                // Only OK changes the box, so cancelling the dialog keeps the previous path.
                if (l_objFldr.ShowDialog() == DialogResult.OK)
                {
                    txt_destination.Text = l_objFldr.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("startconversionToPDF:: btn_browse_Click :" + ex.Message);
                m_objLog4Net.Error("StackTrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Hands the EPUB files with their passwords and the destination folder to the conversion
        /// </summary>
        private void btn_convert_Click(object sender, EventArgs e)
        {
            try
            {
                // Only an empty box is refused; whether the folder exists is not checked here.
                if (txt_destination.Text == string.Empty)
                {
                    Util.ShowAlert(Message.companyName, Message.productName, "Please select the destination folder path.", Choice.OK, IconType.INFORMATION);
                    return;
                }

                // One row for each grid row, so an empty grid gives a 0-by-2 array that is still
                // passed on.
                string[,] P_files = new string[dataGridView.RowCount, 2];
                for (int i = 0; i < dataGridView.RowCount; i++)
                {
                    // Convert.ToString turns a null cell into an empty string, so a row with both
                    // password cells blank passes with an empty password.
                    string l_password = Convert.ToString(dataGridView.Rows[i].Cells[Message.setpassword].Value);
                    // The first mismatch, say "abc" against "abd", shows the alert and returns
                    // before any event is raised, so no row is handed on.
                    if (l_password != Convert.ToString(dataGridView.Rows[i].Cells[Message.confirmpassword].Value))
                    {
                        Util.ShowAlert(Message.companyName, Message.productName, "Passwords do not match. Please re-enter the passwords.", Choice.OK, IconType.INFORMATION);
                        return;
                    }
                    P_files[i, 0] = Convert.ToString(dataGridView.Rows[i].Cells[Message.selectedfilepath].Value);
                    P_files[i, 1] = l_password;
                }

                // The status report receives the list first and conversion then starts with the
                // same array; if the report handler throws, conversion is never started.
                loadStatusReport(P_files, txt_destination.Text);
                StartConversionProcess(P_files, txt_destination.Text, chk_SetSamePass.Checked);
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("startconversionToPDF:: btn_convert_Click :" + ex.Message);
                m_objLog4Net.Error("StackTrace: " + ex.StackTrace);
            }
        }

        private void chk_SetSamePass_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Fires on both checking and unchecking, and the string the handler returns is
                // dropped, so the box's state reaches the conversion only through the convert
                // click.
                SetPasstoAllPDFFiles();
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("startconversionToPDF:: chk_SetSamePass_CheckedChanged :" + ex.Message);
                m_objLog4Net.Error("StackTrace: " + ex.StackTrace);
            }
        }

        private void btn_back_Click(object sender, EventArgs e)
        {
            try
            {
                loadpreviosform();
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("startconversionToPDF:: btn_back_Click :" + ex.Message);
                m_objLog4Net.Error("StackTrace: " + ex.StackTrace);
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Only raises the event, so whether and how the application closes is left to its
                // handler.
                closeapp();
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("startconversionToPDF:: btn_cancel_Click :" + ex.Message);
                m_objLog4Net.Error("StackTrace: " + ex.StackTrace);
            }
        }
    }
}

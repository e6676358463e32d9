/*
 * Lets the user build a queue of EPUB files, picked one by one or found by searching a folder and
 * its subfolders, and lists them in a grid bound to a two-column DataTable of path and status.
 * Each added row gets the status "Queued". The path column is unique, so adding a file already in
 * the table throws inside the per-file try block and is only logged. The Next, Cancel and view
 * buttons do no work themselves; they invoke delegates that the host subscribes through the public
 * events. Errors in each button and grid handler are caught and written to a log4net logger rather
 * than raised.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using log4net;
using PrinoVex.Gadgets;

namespace BelveVan
{
	public partial class SelectsourceFile : UserControl
	{
		private IContainer components;
		private Panel pnl_Mid;
		private Button btn_Removefile;
		private Label SrcFile;
		private Panel panel2;
		private TableLayoutPanel tableLayoutPanel1;
		private TableLayoutPanel tableLayoutPanel_Main;
		private Panel pnlHeader;
		private Label lbl_selectsourcefiles;
		private Panel pnlFooter;
		private Button btn_Next;
		private Button btn_srcFile;
		public DataGridView dgvEpubFiles;
		private Button btn_addfolder;
		private Button btn_removeall;
		/// <summary>
		/// Row index from the last cell click; a click on a column header gives -1.
		/// </summary>
		private int rowindex;
        /// <summary>
        /// Parameterless delegate types for the four notifications this control raises to its host.
        /// </summary>
        public delegate void SelctSRCCancelbuttonclick();
        public delegate void SelctSRCNextbuttonclick();
		//register the events to register the browse and remove
        public delegate void registerevents();
		//event of the showing epub form
        public delegate void showepubviewer();
		/// <summary>
		/// Set to true by any cell click and not cleared anywhere in this class, so after one click
		/// the view button only checks that the grid still has rows.
		/// </summary>
		private bool m_rowselect;
		/// <summary>
		/// Backing store for the grid: rows are added here and the grid is rebound to it.
		/// </summary>
		private DataTable m_dtTable;
		/// <summary>
		/// Static logger shared by all instances, looked up by name from log4net.
		/// </summary>
		public static ILog m_objLog4Net = LogManager.GetLogger("EPUB_Migrator");
		/// <summary>
		/// Private delegates behind the custom event accessors, so the handlers below can test them
		/// for null and invoke them directly.
		/// </summary>
		private SelctSRCNextbuttonclick SrcNextbtnhandler;
		private SelctSRCCancelbuttonclick SrcCancelbtnhandler;
		private showepubviewer EPUBviwerhandler;
		private registerevents regevents;
		
		//fire an event of the form showing
		public event SelctSRCNextbuttonclick SrcFileNextBtnclick
		{
			// Each event's add and remove accessors combine subscribers into, or remove them from,
			// the matching private delegate.
			add { SrcNextbtnhandler += value; }
			remove { SrcNextbtnhandler -= value; }
		}
		//fire an event of cancel click
		public event SelctSRCCancelbuttonclick SrcFileCancelBtnclick
		{
			add { SrcCancelbtnhandler += value; }
			remove { SrcCancelbtnhandler -= value; }
		}

		public event showepubviewer showepubviwerform
		{
			add { EPUBviwerhandler += value; }
			remove { EPUBviwerhandler -= value; }
		}
		public event registerevents regEvents
		{
			add { regevents += value; }
			remove { regevents -= value; }
		}

		/// <summary>
		/// One dialog instance is reused for every selection; its filter and options are set again
		/// on each click.
		/// </summary>
		public OpenFileDialog selectfile = new OpenFileDialog();

		/// <summary>
		/// Defualt constructor in the select user control for selecting the source EPUB File
		/// </summary>
		public SelectsourceFile()
		{
			// The table is created before InitializeComponent and gets its columns afterwards; the
			// grid is bound to it only once a file is added.
			m_dtTable = new DataTable();
			InitializeComponent();

			btn_Removefile.Enabled = false;

			m_dtTable.Columns.Add(Message.srcfilepath, typeof(string));
			m_dtTable.Columns.Add(Message.filestaus, typeof(string));
			// Uniqueness on the path column is what turns a repeated file into an exception in the
			// add handlers.
			m_dtTable.Columns[Message.srcfilepath].Unique = true;
			btn_removeall.Enabled = false;



		}

		/// <summary>
		/// Dispose of the components
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{

			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void tableLayoutPanel3_Paint(object sender, PaintEventArgs e)
		{

		}

		private void panel2_Paint(object sender, PaintEventArgs e)
		{

		}

		/// <summary>
		/// Calls the subscriber for form to callback
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_Next_Click(object sender, EventArgs e)
		{
            try
            {

                //An event is fired which is attached to the subscriber and form is closed
                if (SrcNextbtnhandler == null)
                {
                    // With no Next handler attached, the host's registration callback runs first,
                    // so it can subscribe before the Next delegate is invoked; if regevents is
                    // also null, the call throws and the exception is caught and logged.
                    regevents();
                }

                SrcNextbtnhandler();

            }
            catch (Exception ex)
            {

                m_objLog4Net.Error ("SelectsourceFile::btn_Next_Click :" + ex.Message);
                m_objLog4Net.Error("StackTrace: " + ex.Message);
            }


		}

		/// <summary>
		/// Selects the epub file from the open dialog
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_srcFile_Click(object sender, EventArgs e)
		{
            DataRow _dtRow = null;
            try
            {

                selectfile.Filter = "EPUB Files(*.epub)|*.epub";
                selectfile.Multiselect = true;
                selectfile.FileName = null;
                selectfile.ShowDialog(this);
                // Each selected path becomes its own row; a failure on one file, such as a
                // duplicate path, is logged and the loop moves on to the next.
                foreach (var _file in selectfile.FileNames)
                {

                    try
                    {
                        // Lets the UI process pending messages between rows.
                        Application.DoEvents();
                        _dtRow = m_dtTable.NewRow();
                        _dtRow[Message.srcfilepath] = _file;
                        _dtRow[Message.filestaus] = "Queued";
                        m_dtTable.Rows.Add(_dtRow);

                        // The grid is rebound and the path column widened after every added row,
                        // so the column exists once the first row is in.
                        dgvEpubFiles.DataSource = m_dtTable;
                        dgvEpubFiles.Columns[Message.srcfilepath].Width = 565;
                    }
                    catch (Exception ex)
                    {

                        m_objLog4Net.Error("SelectsourceFile:: btn_srcFile_click :" + ex.Message);
                        m_objLog4Net.Error("StackTrace: " + ex.Message);
                    }

                }

                // The remove buttons start disabled in the constructor and are enabled only once
                // the grid shows at least one row.
                if (dgvEpubFiles.RowCount > 0)
                {
                    btn_removeall.Enabled = true;
                    btn_Removefile.Enabled = true;
                }



            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("SelectsourceFile:: btn_srcFile_click :" + ex.Message);
                m_objLog4Net.Error("StackTrace: " + ex.Message);
            }
		}

		/// <summary>
		/// Remove epub file from the list view
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_Remove_Click(object sender, EventArgs e)
		{
            try
            {

                if (dgvEpubFiles.Rows.Count > 0)
                {
                    // The current grid row is mapped back to its DataRow through the DataRowView
                    // it is bound to, and removing that row from the table updates the grid.
                    m_dtTable.Rows.Remove(((DataRowView)dgvEpubFiles.CurrentRow.DataBoundItem).Row);
                }

                // When the last row is gone, both remove buttons are disabled again.
                if (dgvEpubFiles.Rows.Count <= 0)
                {

                    btn_removeall.Enabled = false;
                    btn_Removefile.Enabled = false;
                }
            }
            catch (Exception ex)
            {

                m_objLog4Net.Error("SelectsourceFile:: btn_Remove_click :" + ex.Message);
                m_objLog4Net.Error("StackTrace: " + ex.Message);
            }
		}

		/// <summary>
		/// Cancels the operation on the click of the button
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_cancel_Click(object sender, EventArgs e)
		{
            // If no host has subscribed to the cancel event, invoking the null delegate throws and
            // the exception is only logged.
            try
            {
                //using the delegate to give the function call to the subscriber to find out which button is clicked
                SrcCancelbtnhandler();
            }

            catch (Exception ex)
            {
                m_objLog4Net.Error("SelectsourceFile:: btn_cancel_click :" + ex.Message);
                m_objLog4Net.Error("StackTrace: " + ex.Message);
            }
		}

		/// <summary>
		/// Shows the EPUbview page on the form
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_EPUBview_Click(object sender, EventArgs e)
		{

            try
            {

                // Viewing needs rows in the grid and a prior cell click; the viewer itself is
                // shown by whichever handler the host attached.
                if (dgvEpubFiles.Rows.Count > 0 && m_rowselect == true)
                {
                    EPUBviwerhandler();

                }
                else
                {

                    Util.ShowAlert(Message.companyName, Message.productName, "Please select EPUB file from the list to view.", Choice.OK, IconType.INFORMATION);
                }
            }
            catch (Exception ex)
            {

                m_objLog4Net.Error("SelectsourceFile:: btn_EPUBview_click :" + ex.Message);
                m_objLog4Net.Error("StackTrace: " + ex.Message);

            }

		}


		/// <summary>
		/// Get the epub path from the list view on the click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dgvEpubFiles_CellClick(object sender, DataGridViewCellEventArgs e)
		{
            try
            {

                rowindex = e.RowIndex;
                m_rowselect = true;

            }
            catch (Exception ex)
            {

                m_objLog4Net.Error("SelectsourceFile::dgvEpubFiles_CellClick :" + ex.Message);
                m_objLog4Net.Error("StackTrace: " + ex.Message);
            }
		}

        /// <summary>
        /// Select folder and see if it has epub file. Add the epub file to the list view.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void btn_addfolder_Click(object sender, EventArgs e)
		{
                try
                {
                    // Only an OK result from the folder dialog leads to any work; any other result
                    // leaves the table untouched.
                    System.Windows.Forms.FolderBrowserDialog l_objFldr = new FolderBrowserDialog();
                    DataRow _dtRow = null;
                    string _folder = null;
                    if (l_objFldr.ShowDialog() == DialogResult.OK)
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        _folder = l_objFldr.SelectedPath;

                        // Searches the chosen folder and all its subfolders for .epub files; a
                        // folder the process cannot read makes this throw, and the outer catch
                        // handles it.
                        string[] _allFiles = Directory.GetFiles(_folder, "*.epub", SearchOption.AllDirectories);
						// An empty result shows an alert and returns before any row is added.
						if (_allFiles.Length <= 0)
						{
							Util.ShowAlert(Message.companyName, Message.productName, ("The folder "
								+ (_folder
                                + " does not contains any EPUB file.")), Choice.OK, IconType.INFORMATION);
							return;


						}
                        // Each path is handled as in single-file selection: a duplicate or failing
                        // path is logged with its stack trace and skipped.
                        for (int i = 0; i < _allFiles.Length; i++)
                        {
                            try
                            {

                                _dtRow = m_dtTable.NewRow();
                                _dtRow[Message.srcfilepath] = _allFiles[i];
                                _dtRow[Message.filestaus] = "Queued";
                                m_dtTable.Rows.Add(_dtRow);

                                
                                dgvEpubFiles.DataSource = m_dtTable;

                                // This handler sets the path column width to 530, while
                                // single-file selection uses 565.
                                dgvEpubFiles.Columns[Message.srcfilepath].Width = 530;
                            }


                            catch (Exception ex)
                            {
                                m_objLog4Net.Error(" SelectsourceFile::  btn_addfolder_Click() :" + ex.Message);
								m_objLog4Net.Error("StackTrace -> " + ex.StackTrace);

                            }

                        }
                        if (dgvEpubFiles.RowCount > 0)
                        {
                            btn_removeall.Enabled = true;
                            btn_Removefile.Enabled = true;

                        }
                        Cursor.Current = Cursors.Default;
                        Application.DoEvents();

                    }
                }


                catch (Exception ex)
                {
					//Shows an error message for the access denied folder	
					if(ex.Message.StartsWith("Access to the path") && ex.Message.Contains("is denied"))
					{
						// The alert appears only when the message starts with "Access to the path"
						// and contains "is denied", as for an unreadable folder during the search;
						// every exception is logged either way.
						Util.ShowAlert(Message.companyName, Message.productName, ex.Message, Choice.OK, IconType.INFORMATION);
					}
                    m_objLog4Net.Error("  SelectsourceFile:: btn_addfolder_Click():" + ex.Message);
                    m_objLog4Net.Error("StackTrace -> " + ex.StackTrace);

                }

		}

        /// <summary>
        /// delete all the files in the list view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void btn_removeall_Click(object sender, EventArgs e)
		{
            try
            {

                if (dgvEpubFiles.Rows.Count > 0)
                {

                    // The grid is unbound before the table is cleared, so afterwards it shows no
                    // rows and the check below disables both remove buttons.
                    dgvEpubFiles.DataSource = null;
                    m_dtTable.Clear();

                }
                if (dgvEpubFiles.Rows.Count <= 0)
                {

                    btn_removeall.Enabled = false;
                    btn_Removefile.Enabled = false;
                }

            }
            catch (Exception ex)
            {

                m_objLog4Net.Error("SelectsourceFile:: btn_Remove_click :" + ex.Message);
                m_objLog4Net.Error("StackTrace: " + ex.Message);
            }
		}

		private void SelectsourceFile_Load(object sender, EventArgs e)
		{

		}

	}
}

/*
 * Runs a step-by-step window for converting EPUB files to PDF by swapping one user control at a
 * time into the bottom panel: file selection, then conversion setup, then a status report. The
 * constructor shows a splash, docks the selection control, and picks full or demo mode by whether
 * a marker file sits beside the executable. Events raised by the child controls drive the steps:
 * Next copies the chosen paths into the setup grid and wires its events, the setup control asks
 * for a shared password and then starts the run, and the report gets one row per output PDF before
 * each file is unzipped, converted, merged and optionally password-protected. Handlers share the
 * clicked row index, the shared password and the current child controls. Errors are logged through
 * log4net instead of being shown.
 */
namespace BelveVan
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using PrinoVex.Gadgets;
    using System.IO;
    using Microsoft.Win32;
    using System.Diagnostics;
    using System.Threading;
    using BelveVan.Properties;



    public partial class MainForm : System.Windows.Forms.Form
    {

        #region VariableCollection

            /// <summary>
            /// Container for designer-created components; Dispose releases it only when disposing
            /// is true and the container exists.
            /// </summary>
            private System.ComponentModel.IContainer components;
            private System.Windows.Forms.Panel panel_bottom;
            private System.Windows.Forms.ToolStrip toolStrip;
            private System.Windows.Forms.ToolStripButton btn_toolStripEPUBtoPDF;
            private System.Windows.Forms.ToolStripButton btn_tooltabstripsupport;
            private System.Windows.Forms.ToolStripButton btn_toolStripexit;
            private System.Windows.Forms.MenuStrip menuStrip1;
            private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem aboutUsToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem acitvateProductToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem buyProductToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
            /// <summary>
            /// Shared password that the password dialog's send event fills in. The setter handler
            /// returns it, and the conversion loop applies it to every file when the
            /// shared-password flag is passed.
            /// </summary>
            string m_password;
            private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_main;
            private System.Windows.Forms.Panel pnl_HeaderImaepanel;
            private System.Windows.Forms.Panel panle_top;

            /// <summary>
            /// Row last clicked in the first column of the source-file grid; the viewer handler
            /// opens the file in this row. It holds -1 until such a click happens.
            /// </summary>
            int rowindex = -1;

            /// <summary>
            /// Count of finished items; updateprogressbar adds one on each call.
            /// </summary>
            int m_Statuscnt;
            /// <summary>
            /// True when the marker file was found at startup.
            /// </summary>
            bool m_isFullVersion;
            int _CurrentStep;
            
            List<string> xhtmlPathList = new List<string>();
            DataTable m_dtTable = new DataTable();
            SelectsourceFile objSelectFileUserControl;
            private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
            private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
            /// <summary>
            /// Setup control created anew on each Next press; the conversion, password and status
            /// handlers read its grid and checkbox, so they depend on Next having run first.
            /// </summary>
            startconversionToPDF m_objStartConvToPDF;
            /// <summary>
            /// Report control created by startconversion_loadStatusReport; the conversion loop
            /// writes status images into its grid by row index, so the report must be loaded before
            /// conversion starts.
            /// </summary>
            StatusReport m_objStatusReport;
            ProgressBar obj_progressbar;
            /// <summary>
            /// Created before InitializeComponent, so it exists even if the rest of the constructor
            /// throws.
            /// </summary>
            Progessform objprogform;

            /// <summary>
            /// Static, so every MainForm instance writes through this one named logger.
            /// </summary>
            public static log4net.ILog m_objLog4Net = log4net.LogManager.GetLogger("EPUB_Migrator");

        #endregion

            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

        #region Constructor and Methods Section

            /// <summary>
            /// Builds the window and leaves it showing the source-selection step. Any exception is
            /// logged, and the form still opens with whatever state was set before the failure.
            /// </summary>
            public MainForm()
            {
                objprogform = new Progessform();
                try
                {
                    InitializeComponent();

                    // Loads log4net settings from the application configuration; log calls from
                    // here on use the configured appenders.
                    log4net.Config.XmlConfigurator.Configure();

                   

                    // Show Splash
                    Splash splsh = new Splash();
                    // The splash stays up for a fixed 1.5 seconds by blocking the UI thread, and
                    // it is closed before the constructor returns.
                    splsh.Show();
                    Thread.Sleep(1500);
                    splsh.Close();

                    if (objSelectFileUserControl == null)
                    {
                        objSelectFileUserControl = new SelectsourceFile();
                    }

                    this.panel_bottom.Controls.Add(objSelectFileUserControl);
                    objSelectFileUserControl.Dock = DockStyle.Fill;

                    m_objLog4Net.Info("===============================PrinoVex EPUB To PDF Conversion================================");
                    m_objLog4Net.Info(DateTime.Now.ToLocalTime().ToString());
                    // Lets pending window messages, such as repaints, be processed before the
                    // version check and its possible dialog.
                    System.Windows.Forms.Application.DoEvents();
                    string Str_regKey = null;
                    // Full mode depends only on whether a file named Release.txt exists in the
                    // startup folder; its content is never read.
                    Str_regKey = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Release.txt");
                    FileInfo info = new FileInfo(Str_regKey);

                    // The restart button stays disabled until a conversion run finishes;
                    // startconversion_Convertfile turns it back on.
                    btn_toolStripEPUBtoPDF.Enabled = false;

                    if (info.Exists)
                    {
                        m_isFullVersion = true;
                        this.Text = "PrinoVex EPUB to PDF Converter 1.0 Full Version";
                        acitvateProductToolStripMenuItem.Enabled = false;
                        buyProductToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        m_isFullVersion = false;
                        this.Text = "PrinoVex EPUB to PDF Converter 1.0 Demo Version";
                        // In demo mode this notice is shown from the constructor, before the main
                        // window appears.
                        Util.ShowAlert(Message.companyName, Message.productName, "PrinoVex EPUB to PDF Converter demo version will stamp the bates on each page of PDF file. Also you can not set the password to PDF files using demo version.", Choice.OK, IconType.INFORMATION);
                    }


                    // The handler is subscribed and also called once directly, so the Next, viewer
                    // and cell-click handlers are attached right away; each later raise of
                    // regEvents attaches them again.
                    objSelectFileUserControl.regEvents += new SelectsourceFile.registerevents(SlectSRCFile_regEvents);
                    SlectSRCFile_regEvents();
                }
                catch (Exception ex)
                {
                    m_objLog4Net.Error("MainForm :: Mainform():: " + ex.Message);
                    m_objLog4Net.Error("Stack Strace :: " + ex.StackTrace);
                }
            }

            /// <summary>
            /// Attaches this form's handlers to the current selection control's Next and viewer
            /// events and to its grid's CellClick. The handlers are added with +=, so every call
            /// adds another subscription to the same control.
            /// </summary>
            private void SlectSRCFile_regEvents()
            {
                try
                {
                    objSelectFileUserControl.SrcFileNextBtnclick += new SelectsourceFile.SelctSRCNextbuttonclick(m_objSlectSRCFile_Nextbtnclick);
                    objSelectFileUserControl.showepubviwerform += new SelectsourceFile.showepubviewer(m_objSlectSRCFile_showepubviwerform);
                    objSelectFileUserControl.dgvEpubFiles.CellClick += new DataGridViewCellEventHandler(epubGridView_CellContentClick);
                }
                catch (Exception ex)
                {
                    m_objLog4Net.Error("MainForm :: m_objSlectSRCFile_regEvents :: " + ex.Message);
                    m_objLog4Net.Error("Stack Strace :: " + ex.StackTrace);
                }
            }

        #endregion

        #region Events Section
            private void panel1_Paint(object sender, PaintEventArgs e)
            {

            }

            /// <summary>
            /// Only clicks in the first column update rowindex; clicks in other columns leave it
            /// unchanged. A header click reports row -1, which is stored as it is.
            /// </summary>
            private void epubGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
            {
                try
                {
                    if (e.ColumnIndex.Equals(0))
                    {
                        this.rowindex = e.RowIndex;
                    }
                }
                catch (Exception ex)
                {
                    m_objLog4Net.Error("MainForm :: epubGridView_CellContentClick :: " + ex.Message);
                    m_objLog4Net.Error("Stack Strace :: " + ex.StackTrace);
                }
            }

            private void MainForm_Load(object sender, EventArgs e)
            {

            }

            private void panel3_Paint(object sender, PaintEventArgs e)
            {

            }

            private void toolStripButton1_Click(object sender, EventArgs e)
            {

            }

            /// <summary>
            /// Opens the EPUB in the remembered row for viewing. It unzips the file, resolves its
            /// content paths, shows it, and then removes the extracted folder.
            /// </summary>
            private void m_objSlectSRCFile_showepubviwerform()
            {
                try
                {
                    //EPUB viewer code start
                    Boolean isSucess = false;
                  
                    EPUBConversion epubcon = new EPUBConversion();
                  
                    // The && short-circuits, so getFilepaths runs only when unzipping succeeded.
                    // The source path comes from the grid column named by Message.srcfilepath.
                    isSucess = epubcon.Unzipfile(Convert.ToString(objSelectFileUserControl.dgvEpubFiles.Rows[this.rowindex].Cells[Message.srcfilepath].Value)) && epubcon.getFilepaths(false);

                    if (isSucess)
                    {
                        epubcon.showEPUBFile(false, this.rowindex);
                        
                    }

                    // The extracted folder is deleted only when both the unzip and the path lookup
                    // succeeded.
                    if (isSucess)
                    {
                        epubcon.deleteFolder();
                    }
                    //EPUB viewer code end  
                }
                catch (Exception ex)
                {
                    m_objLog4Net.Error("MainForm :: m_objSlectSRCFile_showepubviwerform:: " + ex.Message);
                    m_objLog4Net.Error("Stack Strace :: " + ex.StackTrace);
                }
            }

            /// <summary>
            /// Restarts the steps: whatever step is showing is discarded, and a new, empty
            /// selection control is docked, so previously chosen files are gone. Handlers are then
            /// registered on the new instance, and the button stays disabled until the next run
            /// completes.
            /// </summary>
            private void btn_toolStripEPUBtoPDF_Click(object sender, EventArgs e)
            {
                try
                {
                    this.btn_toolStripEPUBtoPDF.Enabled = false;
                    panel_bottom.Controls.Clear();
                    objSelectFileUserControl = new SelectsourceFile();
                    objSelectFileUserControl.Dock = DockStyle.Fill;
                    this.panel_bottom.Controls.Add(objSelectFileUserControl);
                    objSelectFileUserControl.regEvents += new SelectsourceFile.registerevents(SlectSRCFile_regEvents);
                    SlectSRCFile_regEvents();
                }
                catch (Exception ex)
                {
                    m_objLog4Net.Error("MainForm :: btn_toolStripEPUBtoPDF_Click :: " + ex.Message);
                    m_objLog4Net.Error("Stack Strace :: " + ex.StackTrace);
                }
            }

            private void m_objSlectSRCFile_SrcFileCancelBtnclick()
            {

            }

            /// <summary>
            /// Moves from selection to setup. It needs at least one row in the source grid, builds
            /// a new setup control, copies each source path into it, and wires the setup control's
            /// five events to this form.
            /// </summary>
            private void m_objSlectSRCFile_Nextbtnclick()
            {
                try
                {
                    if (objSelectFileUserControl.dgvEpubFiles.RowCount <= 0)
                    {
                        Util.ShowAlert(Message.companyName, Message.productName, "Please select EPUB file to proceed.", Choice.OK, IconType.INFORMATION);
                    }
                    else
                    {
                        if (objSelectFileUserControl.dgvEpubFiles.RowCount > 0)
                        {
                            

                            panel_bottom.Controls.Clear();
                            m_objStartConvToPDF = new startconversionToPDF();
                            m_objStartConvToPDF.Dock = DockStyle.Fill;
                            panel_bottom.Controls.Add(m_objStartConvToPDF);

                            // Rows.Add() appends an empty row first so that index i exists; row i
                            // then receives the path from source row i. A failure on one row is
                            // logged, and the loop goes on with the next row.
                            for (int i = 0; i < objSelectFileUserControl.dgvEpubFiles.RowCount; i++)
                            {
                                try
                                {
                                    m_objStartConvToPDF.dataGridView.Rows.Add();
                                    m_objStartConvToPDF.dataGridView.Rows[i].Cells[Message.selectedfilepath].Value = objSelectFileUserControl.dgvEpubFiles.Rows[i].Cells[Message.srcfilepath].Value;
                                }
                                catch (Exception ex)
                                {
                                    m_objLog4Net.Error("MainForm :: m_objSlectSRCFile_Nextbtnclick :: " + ex.Message);
                                    m_objLog4Net.Error("Stack Strace :: " + ex.StackTrace);
                                }
                            }

                            // The control is created fresh on each Next press, so each instance
                            // carries exactly one set of these subscriptions.
                            m_objStartConvToPDF.StartConversionProcess += new startconversionToPDF.StartconversionClick(startconversion_Convertfile);
                            m_objStartConvToPDF.SetPasstoAllPDFFiles += new startconversionToPDF.setPassToAllPDF(startconversion_SetPasstoAllPDFFiles);
                            m_objStartConvToPDF.loadStatusReport += new startconversionToPDF.LoadstatusReport(startconversion_loadStatusReport);
                            m_objStartConvToPDF.loadpreviosform += new startconversionToPDF.Previousform(startconversion_loadpreviosform);
                            m_objStartConvToPDF.closeapp += new startconversionToPDF.closeform(startconversion_closeapp);
                        }

                        // In demo mode the per-file grid and the same-password checkbox are greyed
                        // out and disabled, so no password can be entered. This check calls
                        // Util.IsFullVersion instead of reading m_isFullVersion.
                        if (!Util.IsFullVersion())
                        {
                            m_objStartConvToPDF.dataGridView.ForeColor = Color.DarkGray;
                            m_objStartConvToPDF.dataGridView.BackgroundColor = Color.Silver;
                            m_objStartConvToPDF.dataGridView.Enabled = false;
                            m_objStartConvToPDF.chk_SetSamePass.Enabled = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    m_objLog4Net.Error("MainForm :: m_objSlectSRCFile_Nextbtnclick :: " + ex.Message);
                    m_objLog4Net.Error("Stack Strace :: " + ex.StackTrace);
                }
            }

            /// <summary>
            /// Routes the setup control's close request to the same handler as the report's close,
            /// so both go through the FormClosing confirmation.
            /// </summary>
            private void startconversion_closeapp()
            {

                m_objStatusReport_closeapplication();
            }

            /// <summary>
            /// Goes back to selection by re-adding the same selection control instance, so its grid
            /// contents and event subscriptions are kept.
            /// </summary>
            private void startconversion_loadpreviosform()
            {
                try
                {
                    panel_bottom.Controls.Clear();
                    this.panel_bottom.Controls.Add(objSelectFileUserControl);
                    objSelectFileUserControl.Dock = DockStyle.Fill;
                }
                catch (Exception ex)
                {
                    m_objLog4Net.Error("MainForm :: m_objSetpassword_loadpreviosform:: " + ex.Message);
                    m_objLog4Net.Error("Stack Strace :: " + ex.StackTrace);
                }
            }

            /// <summary>
            /// Switches to the status step. It docks a new report and disables the support button,
            /// the exit button and the menu so the run cannot be left. It then adds one row per
            /// file holding the expected output path and a busy image. startconversion_Convertfile
            /// turns those controls back on at the end.
            /// </summary>
            private void startconversion_loadStatusReport(string[,] P_files, string p_destpath)
            {

                try
                {
                    objprogform.showprogressform +=new Progessform.showform(objprogform_showprogressform);                   
                    m_objStatusReport = new StatusReport();
                    m_objStatusReport.Dock = DockStyle.Fill;
                    panel_bottom.Controls.Clear();
                    panel_bottom.Controls.Add(m_objStatusReport);

                    btn_tooltabstripsupport.Enabled = false;
                    btn_toolStripexit.Enabled = false;
                    menuStrip1.Enabled = false;

                    // Length counts every element of the two-dimensional array; for 3 files with
                    // two columns it is 6. The check therefore only tests that the array is not
                    // empty.
                    if (P_files.Length > 0)
                    {
                        for (int i = 0; i < m_objStartConvToPDF.dataGridView.RowCount; i++)
                        {
                            try
                            {
                                // Output path is the destination folder plus the source name
                                // without its extension plus ".pdf"; for example, source
                                // C:\books\novel.epub with destination D:\out gives
                                // D:\out\novel.pdf. The loop bound is the setup grid's row count,
                                // and P_files is indexed by the same i.
                                string OutputPath = Path.Combine(p_destpath, Path.GetFileNameWithoutExtension(P_files[i, 0]) + ".pdf");
                                m_objStatusReport.dataGridView1.Rows.Add(OutputPath, Resources.gears_an);
                            }
                            catch (Exception ex)
                            {
                                m_objLog4Net.Error("MainForm :: m_objSetpassword_Initialconversion :: " + ex.Message);
                                m_objLog4Net.Error("Stack Strace :: " + ex.StackTrace);
                            }
                        }
                    }

                    // Closing from the report goes through the same close handler as the exit
                    // button and menu.
                    m_objStatusReport.closingapplication += new StatusReport.closeapplication(m_objStatusReport_closeapplication);
                }
                catch (Exception ex)
                {
                    m_objLog4Net.Error("MainForm :: m_objSetpassword_loadStatusReport :: " + ex.Message);
                    m_objLog4Net.Error("Stack Strace :: " + ex.StackTrace);
                }
            }

            void objprogform_showprogressform()
            {
                
            }

            void Process()
            {
            }

            /// <summary>
            /// Close raises MainForm_FormClosing, which can still cancel the close.
            /// </summary>
            private void m_objStatusReport_closeapplication()
            {
                try
                {
                    this.Close();
                }
                catch (Exception ex)
                {
                    m_objLog4Net.Error("MainForm :: m_objStatusReport_clsoingapplication :: " + ex.Message);
                    m_objLog4Net.Error("Stack Strace :: " + ex.StackTrace);
                }
            }

            /// <summary>
            /// Adds one to the finished count and computes the finished fraction of report rows.
            /// For example, the third call with 4 rows gives 3 / 4 = 0.75.
            /// </summary>
            private void updateprogressbar()
            {
                try
                {
                    int per = 0;
                    m_Statuscnt = m_Statuscnt + 1;
                    per = m_Statuscnt;
                    // The float cast avoids integer division, which would turn 3 / 4 into 0.
                    float getper = ((float)per / m_objStatusReport.dataGridView1.Rows.Count);
                }
                catch (Exception ex)
                {
                    m_objLog4Net.Error("MainForm ::updateprogressbar :: " + ex.Message);
                    m_objLog4Net.Error("Stack Strace :: " + ex.StackTrace);
                }
            }

            /// <summary>
            /// The extra extended window styles are ORed onto the base value, so the styles already
            /// set are kept; Windows Forms reads this property when it creates the window handle.
            /// </summary>
            protected override CreateParams CreateParams
            {
                get
                {
                    CreateParams cp = base.CreateParams;
                    cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                    cp.ExStyle |= 0x00080000; // WS_EX_LAYERED
                    return cp;
                }
            }

            /// <summary>
            /// Runs when the shared-password option changes. If the box is checked, the per-file
            /// grid is disabled and a modal password dialog opens; its events either store the
            /// password or uncheck the box. If the box is unchecked, the grid is re-enabled. Either
            /// way, the method returns the current m_password, which may still hold a password
            /// entered earlier.
            /// </summary>
            private string startconversion_SetPasstoAllPDFFiles()
            {
                try
                {
                    if (m_objStartConvToPDF.chk_SetSamePass.Checked)
                    {
                        m_objStartConvToPDF.dataGridView.ForeColor = Color.DarkGray;
                        m_objStartConvToPDF.dataGridView.BackgroundColor = Color.Silver;
                        m_objStartConvToPDF.dataGridView.Enabled = false;
                        Passwordform objPswFrm = new Passwordform();
                        objPswFrm.sendpassevent += new Passwordform.sendpassword(objPswFrm_sendpassevent);
                        objPswFrm.setcheckboxvalue += new Passwordform.setcheckbox(objPswFrm_setchackboxvalue);
                        // ShowDialog blocks, so any password the dialog sends is already stored by
                        // the time the return below runs.
                        objPswFrm.ShowDialog();
                    }
                    else
                    {
                        m_objStartConvToPDF.dataGridView.ForeColor = Color.Black;
                        m_objStartConvToPDF.dataGridView.BackgroundColor = Color.White;
                        m_objStartConvToPDF.dataGridView.Enabled = true;
                    }

                    m_objStartConvToPDF.chk_SetSamePass.CheckStateChanged += new EventHandler(chk_SetSamePass_CheckStateChanged);
                    return m_password;
                    
                }
                catch (Exception ex)
                {
                    m_objLog4Net.Error("MainForm :: m_objSetpassword_SetPasstoAllPDFFiles :: " + ex.Message);
                    m_objLog4Net.Error("Stack Strace :: " + ex.StackTrace);
                    // On any failure the stored password is cleared, and the caller receives null.
                    m_password = null;
                    return m_password;
                }
            }

            /// <summary>
            /// Unchecks the same-password box at the dialog's request; m_password is left
            /// unchanged.
            /// </summary>
            private void objPswFrm_setchackboxvalue()
            {
                try
                {
                    this.m_objStartConvToPDF.chk_SetSamePass.Checked = false;
                }
                catch (Exception ex)
                {
                    m_objLog4Net.Error("MainForm :: objPswFrm_setchackboxvalue() :: " + ex.Message);
                    m_objLog4Net.Error("Stack Strace :: " + ex.StackTrace);
                }
            }

            /// <summary>
            /// Keeps the password from the dialog for the return in
            /// startconversion_SetPasstoAllPDFFiles and for the conversion loop.
            /// </summary>
            private void objPswFrm_sendpassevent(string P_pass)
            {
                try
                {
                    m_password = P_pass;
                }
                catch (Exception ex)
                {
                    m_objLog4Net.Error("MainForm :: objPswFrm_sendpassevent :: " + ex.Message);
                    m_objLog4Net.Error("Stack Strace :: " + ex.StackTrace);
                }
            }

            private void chk_SetSamePass_CheckStateChanged(object sender, EventArgs e)
            {

            }

            /// <summary>
            /// Converts every listed file in grid order. P_files[i, 0] holds the source path and
            /// P_files[i, 1] the per-file password. p_bool chooses the shared password for all
            /// files. Each row gets a new converter, runs unzip, path lookup, conversion, merge
            /// into the destination and the optional password step, and its report row gets a
            /// success or cross image.
            /// </summary>
            private void startconversion_Convertfile(string[,] P_files, string p_destipath, bool p_bool)
            {
                EPUBConversion epubcon = null;
                try
                {
                    bool isSucess = false;
                    bool isReadError = false;
                    for (int i = 0; i < m_objStartConvToPDF.dataGridView.Rows.Count; i++)
                    {
                        epubcon = new EPUBConversion();
                        try
                        {
                           
                            m_objLog4Net.Info("m_objSetpassword_Initialconversion :: " + P_files[i, 0]);
                            isSucess = epubcon.Unzipfile(P_files[i, 0]);
                            // Each step runs only when every earlier step succeeded, so the first
                            // failure skips the rest of the steps for this file.
                            if (isSucess)
                            {
                                isSucess = epubcon.getFilepaths(false);
                            }

                            if (isSucess)
                            {
                                isSucess = epubcon.convertToPDF();
                            }

                            if (isSucess)
                            {
                                isSucess = epubcon.mergePDF(p_destipath);
                            }

                            // A per-file password is applied only when it is not empty and the
                            // shared option is off. For example, with p_bool false and an empty
                            // P_files[i, 1], no password step runs and success depends on the
                            // merge.
                            if (isSucess && (P_files[i, 1] != string.Empty) && !p_bool)
                            {
                                isSucess = epubcon.setpasswordtoPDF(P_files[i, 0], P_files[i, 1], p_destipath);
                            }

                            // With the shared option on, m_password is applied to every file and
                            // any per-file value is ignored.
                            if (isSucess && p_bool)
                            {
                                isSucess = epubcon.setpasswordtoPDF(P_files[i, 0], m_password, p_destipath);
                            }
                            if (isSucess)
                            {
                                m_objStatusReport.dataGridView1.Rows[i].Cells[Message.coversionstatus].Value = Resources.Prerequisite;
                              
                            }

                            if (!isSucess)
                            {
                                m_objStatusReport.dataGridView1.Rows[i].Cells[Message.coversionstatus].Value = Resources._1336141148_cross;
                                // A failure marks only this row and lets the loop continue; the
                                // flag triggers one summary alert after all files are done.
                                isReadError = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception inside one file's steps is handled like a failed step:
                            // it is logged, the row is marked with the cross image, and the loop
                            // moves on.
                            m_objLog4Net.Error("MainForm :: m_objSetpassword_Initialconversion :: " + ex.Message);
                            m_objLog4Net.Error("Stack Strace :: " + ex.StackTrace);
                            isReadError = true;
                            m_objStatusReport.dataGridView1.Rows[i].Cells[Message.coversionstatus].Value = Resources._1336141148_cross;
                        }
                    }

                    if (isReadError)
                    {
                        Util.ShowAlert(Message.companyName, Message.productName, "The application is not able to read some EPUB file(s). Please make sure that file is proper. ", Choice.OK, IconType.INFORMATION);
                    }

                    // The completion alert is always shown. Its result is converted to bool;
                    // DialogResult.OK has value 1 and converts to true, and that re-enables the
                    // toolbar and the menu.
                    if (Convert.ToBoolean(Util.ShowAlert(Message.companyName, Message.productName, "Conversion process is completed. You can get the converted PDF files in the following folder path." + Environment.NewLine + p_destipath, Choice.OK, IconType.INFORMATION)))
                    {
                        btn_toolStripEPUBtoPDF.Enabled = true;
                        btn_toolStripexit.Enabled = true;
                        btn_tooltabstripsupport.Enabled = true;
                        menuStrip1.Enabled = true;
                        // Renames the report's cancel button once the run is over.
                        m_objStatusReport.btn_cancel.Text = "Close";
                    }
                }
                catch (Exception ex)
                {
                    m_objLog4Net.Error("MainForm :: m_objSetpassword_Initialconversion :: " + ex.Message);
                    m_objLog4Net.Error("Stack Strace :: " + ex.StackTrace);
                }
                finally
                {
                    try
                    {
                        // Restores normal cursors on the report whatever the outcome. epubcon
                        // holds the converter from the last loop iteration, and its extracted
                        // folder is deleted here.
                        m_objStatusReport.dataGridView1.Cursor = Cursors.Default;
                        m_objStatusReport.panel_abvDGV.Cursor = Cursors.Default;
                        m_objStatusReport.panel_belwDGV.Cursor = Cursors.Default;
                        epubcon.deleteFolder();
                    }
                    catch (Exception ex)
                    {
                        m_objLog4Net.Error("MainForm :: m_objSetpassword_Initialconversion :: " + ex.Message);
                        m_objLog4Net.Error("Stack Strace :: " + ex.StackTrace);
                    }
                }
            }

            /// <summary>
            /// Opens the support page in an external browser process.
            /// </summary>
            private void btn_tooltabstripsupport_Click(object sender, EventArgs e)
            {
                System.Diagnostics.Process.Start("IExplore.exe", "http://www.vendor.example/support.html");
            }

            /// <summary>
            /// Goes through MainForm_FormClosing, so the user is still asked to confirm.
            /// </summary>
            private void btn_toolStripexit_Click(object sender, EventArgs e)
            {
                try
                {
                    this.Close();
                }
                catch (Exception ex)
                {
                    m_objLog4Net.Error("MainForm :: m_objSetpassword_Initialconversion :: " + ex.Message);
                    m_objLog4Net.Error("Stack Strace :: " + ex.StackTrace);
                }
            }

            private void buyProductToolStripMenuItem_Click(object sender, EventArgs e)
            {
                System.Diagnostics.Process.Start("http://www.vendor.example");
            }

            private void aboutUsToolStripMenuItem_Click(object sender, EventArgs e)
            {
                Util.ShowAboutUs(Message.companyName, Message.productName, "1.0.0.0", "http://www.vendor.example");
            }

            /// <summary>
            /// Any exception from closing is swallowed without logging.
            /// </summary>
            private void exitToolStripMenuItem_Click(object sender, EventArgs e)
            {
                try
                {
                    this.Close();
                }
                catch (Exception)
                {
                }
            }

            /// <summary>
            /// Every close path ends here. Answering No cancels the close. Otherwise Util ends
            /// processes named "EPUBToPDF" before the window goes away.
            /// </summary>
            private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
            {
                try
                {
                    DialogResult closeApp = Util.ShowAlert(Message.companyName, Message.productName, "Are you sure, you want to close this application?", Choice.YESNO, IconType.QUESTION);
                    if (closeApp == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        Util.FindAndKillProcess("EPUBToPDF");
                    }
                }
                catch (Exception ex)
                {
                    MainForm.m_objLog4Net.Error(" MainFrm class -> frmPSTUpgrade_FormClosing() :" + ex.Message);
                    MainForm.m_objLog4Net.Error("StackTrace -> " + ex.StackTrace);
                }
            }

            /// <summary>
            /// Hands product activation to Util under the product's display name.
            /// </summary>
            private void acitvateProductToolStripMenuItem_Click(object sender, EventArgs e)
            {
                Util.ActivateProduct("PrinoVex EPUB to PDF Converter");
            }

            /// <summary>
            /// Opens Help.pdf through the Windows Forms help system at its index.
            /// </summary>
            private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
            {
                Help.ShowHelp(this, @"Help.pdf", HelpNavigator.Index);
            }

        #endregion       
    }
}

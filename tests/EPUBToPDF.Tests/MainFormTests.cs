/*
 * Drives MainForm through its pages in xUnit tests: selection, conversion, status report, book
 * viewer and closing. The tests reach private fields and handlers by name through Priv, and they
 * write books with Epub. A DialogDriver is created before each form and records alert texts in
 * order while it answers dialogs. Shown reads the single control in the bottom panel to tell which
 * page is showing, and many assertions compare that control to a page object taken earlier.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelveVan;
using Message = BelveVan.Message;
using Xunit;

namespace EPUBToPDF.Tests
{
    public class MainFormTests
    {
        // The caller first sets up a DialogDriver on this thread to answer the demo alert.
        private static MainForm Start()
        {
            MainForm form = new MainForm();
            form.Show();
            // DoEvents runs the queued window messages, so the form's startup work, including the
            // demo alert, is done before the caller asserts.
            Application.DoEvents();
            return form;
        }

        private static SelectsourceFile SelectionPage(MainForm form)
        {
            return (SelectsourceFile)Priv.Get(form, "objSelectFileUserControl");
        }

        // Adds the files to the selection page's list as its Browse button does.
        private static SelectsourceFile AddFiles(MainForm form, params string[] files)
        {
            SelectsourceFile page = SelectionPage(form);
            // The rows go into the page's private table, not into the grid. Rebinding the
            // DataSource makes the grid show them, just as after browsing.
            DataTable table = (DataTable)Priv.Get(page, "m_dtTable");
            foreach (string file in files)
            {
                table.Rows.Add(file, "Queued");
            }
            page.dgvEpubFiles.DataSource = table;
            Application.DoEvents();
            return page;
        }

        private static Control Shown(MainForm form)
        {
            // Single throws when the panel holds no control or more than one, so every use also
            // checks that exactly one page is showing.
            return ((Panel)Priv.Get(form, "panel_bottom")).Controls.Cast<Control>().Single();
        }

        [Fact]
        public void Start_shows_the_demo_version_on_the_selection_page()
        {
            using (DialogDriver driver = new DialogDriver())
            using (MainForm form = Start())
            {
                Assert.Equal("PrinoVex EPUB to PDF Converter 1.0 Demo Version", form.Text);
                // Single also proves that starting raises exactly one alert.
                Assert.Contains("demo version will stamp the bates", driver.Alerts.Single());
                Assert.IsType<SelectsourceFile>(Shown(form));
            }
        }

        [Fact]
        public void Next_refuses_an_empty_list_then_Back_returns_to_the_same_files()
        {
            using (DialogDriver driver = new DialogDriver())
            using (MainForm form = Start())
            {
                SelectsourceFile page = SelectionPage(form);
                Priv.Click(page, "btn_Next_Click");
                Assert.Equal("Please select EPUB file to proceed.", driver.Alerts.Last());
                // The same page object stays showing after the refusal, not a new one.
                Assert.Same(page, Shown(form));

                AddFiles(form, "/books/one.epub", "/books/two.epub");
                Priv.Click(page, "btn_Next_Click");
                startconversionToPDF conversion = Assert.IsType<startconversionToPDF>(Shown(form));
                // The paths reach the conversion page in the order they were added.
                Assert.Equal(new[] { "/books/one.epub", "/books/two.epub" }, conversion.dataGridView.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[Message.selectedfilepath].Value));
                Assert.False(conversion.dataGridView.Enabled);
                Assert.False(conversion.chk_SetSamePass.Enabled);

                Priv.Click(conversion, "btn_back_Click");
                Assert.Same(page, Shown(form));
                // Back brings back the first page object with its rows, not a rebuilt page.
                Assert.Equal(2, page.dgvEpubFiles.RowCount);
            }
        }

        [Fact]
        public void Remove_takes_the_selected_file_and_Remove_all_empties_the_list()
        {
            using (DialogDriver driver = new DialogDriver())
            using (MainForm form = Start())
            {
                SelectsourceFile page = AddFiles(form, "/books/one.epub", "/books/two.epub", "/books/three.epub");
                DataTable table = (DataTable)Priv.Get(page, "m_dtTable");
                // CurrentCell decides which row Remove takes. Here row 1 is two.epub, so the grid
                // and the backing table must both drop it and keep the others in order.
                page.dgvEpubFiles.CurrentCell = page.dgvEpubFiles.Rows[1].Cells[0];
                Priv.Click(page, "btn_Remove_Click");
                Assert.Equal(new[] { "/books/one.epub", "/books/three.epub" }, page.dgvEpubFiles.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[Message.srcfilepath].Value));
                Assert.Equal(new[] { "/books/one.epub", "/books/three.epub" }, table.Rows.Cast<DataRow>().Select(r => (string)r[0]));

                page.dgvEpubFiles.CurrentCell = page.dgvEpubFiles.Rows[0].Cells[0];
                Priv.Click(page, "btn_Remove_Click");
                Assert.Equal("/books/three.epub", page.dgvEpubFiles.Rows.Cast<DataGridViewRow>().Single().Cells[Message.srcfilepath].Value);
                Assert.Equal("/books/three.epub", table.Rows.Cast<DataRow>().Single()[0]);

                Priv.Click(page, "btn_removeall_Click");
                Assert.Equal(0, page.dgvEpubFiles.RowCount);
                Assert.False(((Button)Priv.Get(page, "btn_Removefile")).Enabled);
                Assert.False(((Button)Priv.Get(page, "btn_removeall")).Enabled);
            }
        }

        [Fact]
        public void Convert_reports_each_book_and_the_unreadable_one()
        {
            string folder = Epub.NewFolder();
            string bad = Path.Combine(folder, "broken.epub");
            // A file that is not a zip archive serves as the unreadable book and sits next to one
            // readable book in the same folder.
            File.WriteAllText(bad, "not a zip");
            string good = Epub.Write(folder, "good", new[] { "page", "Only page" });
            using (DialogDriver driver = new DialogDriver())
            using (MainForm form = Start())
            {
                Priv.Click(AddFiles(form, bad, good), "btn_Next_Click");
                startconversionToPDF conversion = (startconversionToPDF)Shown(form);
                ((TextBox)Priv.Get(conversion, "txt_destination")).Text = folder;
                Priv.Click(conversion, "btn_convert_Click");

                StatusReport report = Assert.IsType<StatusReport>(Shown(form));
                DataGridViewRow[] rows = report.dataGridView1.Rows.Cast<DataGridViewRow>().ToArray();
                // Each row names the destination folder plus the source name with .pdf, in list
                // order, including the book that failed.
                Assert.Equal(new[] { Path.Combine(folder, "broken.pdf"), Path.Combine(folder, "good.pdf") }, rows.Select(r => (string)r.Cells[Message.pdffilename].Value));
                // The status images are compared by size, not by reference.
                Assert.Equal(BelveVan.Properties.Resources._1336141148_cross.Size, ((System.Drawing.Image)rows[0].Cells[Message.coversionstatus].Value).Size);
                Assert.Equal(BelveVan.Properties.Resources.Prerequisite.Size, ((System.Drawing.Image)rows[1].Cells[Message.coversionstatus].Value).Size);
                // Alerts[0] is the start alert, so the unreadable-file alert is [1] and the
                // completion alert is [2].
                Assert.StartsWith("The application is not able to read some EPUB file(s).", driver.Alerts[1]);
                Assert.Equal("Conversion process is completed. You can get the converted PDF files in the following folder path." + Environment.NewLine + folder, driver.Alerts[2]);
                Assert.True(File.Exists(Path.Combine(folder, "good.pdf")));
                Assert.False(File.Exists(Path.Combine(folder, "broken.pdf")));
                Assert.Equal("Close", report.btn_cancel.Text);
                // After the run, no work folders are left under Temp beside the application.
                Assert.Empty(Directory.GetDirectories(Path.Combine(Application.StartupPath, "Temp")));

                // One password for all files: the unreadable book leaves no PDF behind.
                string locked = Epub.NewFolder();
                Priv.Set(form, "m_password", "s3cret");
                // Calls the conversion handler directly with the same-password flag set and a
                // password stored on the form, skipping the pages.
                Priv.Call(form, "startconversion_Convertfile", new[,] { { bad, "" }, { good, "" } }, locked, true);
                Assert.Equal(new[] { Path.Combine(locked, "good.pdf") }, Directory.GetFiles(locked));

                // Toolbar "EPUB to PDF": a fresh selection page whose Next works.
                ToolStripButton epubToPdf = (ToolStripButton)Priv.Get(form, "btn_toolStripEPUBtoPDF");
                Assert.True(epubToPdf.Enabled);
                epubToPdf.PerformClick();
                SelectsourceFile fresh = Assert.IsType<SelectsourceFile>(Shown(form));
                // A fresh selection page holds no rows, so the earlier list is not carried over.
                Assert.Equal(0, fresh.dgvEpubFiles.RowCount);
                Priv.Click(fresh, "btn_Next_Click");
                Assert.Equal("Please select EPUB file to proceed.", driver.Alerts.Last());
            }
        }

        [Fact]
        public void View_opens_the_clicked_book_and_pages_through_it()
        {
            // Epub.Write returns the book's file path, so the second book goes into the same
            // parent folder as the first.
            string folder = Epub.Write(Epub.NewFolder(), "three", new[] { "gamma", "First" }, new[] { "alpha", "Second" }, new[] { "beta", "Third" });
            string other = Epub.Write(Path.GetDirectoryName(folder), "other", new[] { "solo", "Other" });
            string[] counters = null;
            bool pagesExist = false;
            // Runs while the viewer is open as a dialog. From 1/3, three Next clicks give 2/3, 3/3
            // and 3/3, because the count stops at the last page. Three Previous clicks then give
            // 2/3, 1/3 and 1/3, stopping at the first page.
            Action<Form> readBook = viewer =>
            {
                TextBox counter = (TextBox)Priv.Get(viewer, "txtbx_pageNo");
                var seen = new System.Collections.Generic.List<string> { counter.Text };
                foreach (string handler in new[] { "btn_nxt_Click", "btn_nxt_Click", "btn_nxt_Click", "btn_previous_Click_1", "btn_previous_Click_1", "btn_previous_Click_1" })
                {
                    Priv.Click(viewer, handler);
                    seen.Add(counter.Text);
                }
                counters = seen.ToArray();
                // Checked while the viewer is open: each listed page path and the same path with
                // .html must exist.
                pagesExist = ((System.Collections.Generic.List<string>)Priv.Get(viewer, "m_HTMLPathList")).All(p => File.Exists(p) && File.Exists(Path.ChangeExtension(p, ".html")));
                // Closing the viewer ends the dialog, so the driver can hand control back to the
                // test.
                viewer.Close();
            };
            using (DialogDriver driver = new DialogDriver(DialogResult.OK, readBook))
            using (MainForm form = Start())
            {
                SelectsourceFile page = AddFiles(form, folder, other);
                Priv.Click(page, "btn_EPUBview_Click");
                // Clicking View before any row has been clicked gives only the alert and opens no
                // viewer.
                Assert.Equal("Please select EPUB file from the list to view.", driver.Alerts.Last());

                // A click on cell (0, 0) picks the first book, the three-page one, for the viewer.
                Priv.Call(page.dgvEpubFiles, "OnCellClick", new DataGridViewCellEventArgs(0, 0));
                Priv.Click(page, "btn_EPUBview_Click");
            }
            Assert.Equal(new[] { "1/3", "2/3", "3/3", "3/3", "2/3", "1/3", "1/3" }, counters);
            Assert.True(pagesExist);
            // Temp is checked after the form is disposed, so the viewer's extracted pages must be
            // gone by then.
            Assert.Empty(Directory.GetDirectories(Path.Combine(Application.StartupPath, "Temp")));
        }

        [Fact]
        public void Closing_asks_and_No_keeps_the_window_open()
        {
            // The driver answers No to the close question, so Close must leave the form visible.
            using (DialogDriver driver = new DialogDriver(DialogResult.No))
            using (MainForm form = Start())
            {
                form.Close();
                Assert.Equal("Are you sure, you want to close this application?", driver.Alerts.Last());
                Assert.True(form.Visible);
            }
        }
    }
}

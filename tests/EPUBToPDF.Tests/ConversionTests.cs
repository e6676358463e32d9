using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BelveVan;
using Message = BelveVan.Message;
using PdfSharp.Pdf.IO;
using Xunit;

namespace EPUBToPDF.Tests
{
    public class ConversionTests
    {
        // The steps that MainForm.startconversion_Convertfile takes for one book.
        private static bool Convert(string epub, string destination, string password = null)
        {
            EPUBConversion conversion = new EPUBConversion();
            try
            {
                // setpasswordtoPDF runs only when a password is given.
                return conversion.Unzipfile(epub) && conversion.getFilepaths(false) && conversion.convertToPDF() && conversion.mergePDF(destination)
                    && (password == null || conversion.setpasswordtoPDF(epub, password, destination));
            }
            finally
            {
                conversion.deleteFolder();
            }
        }

        [Fact]
        public void A_book_becomes_one_stamped_PDF_in_spine_order_and_again_a_numbered_one()
        {
            string folder = Epub.NewFolder();
            // Page names that end other page names.
            string epub = Epub.Write(folder, "book", new[] { "11", "Chapter one" }, new[] { "1", "Chapter two" }, new[] { "21", "Chapter three" });

            Assert.True(Convert(epub, folder));
            string[] pages = Epub.PdfPages(Path.Combine(folder, "book.pdf"));
            Assert.Equal(3, pages.Length);
            // Every page carries the demo stamp, so it is stripped before the text is compared.
            Assert.Equal(new[] { "Chapterone", "Chaptertwo", "Chapterthree" }, pages.Select(p => p.Replace("PRINOVEXDEMOVERSION", "")));
            Assert.All(pages, p => Assert.Contains("PRINOVEXDEMOVERSION", p));

            // A second run into the same folder leaves book.pdf as it is and writes book_1.pdf.
            Assert.True(Convert(epub, folder));
            Assert.Equal(3, Epub.PdfPages(Path.Combine(folder, "book_1.pdf")).Length);

            // A package file two folders below the book's root.
            string deep = Epub.Write(folder, "deep", "OPS/book", new[] { "a", "Deep one" }, new[] { "b", "Deep two" });
            Assert.True(Convert(deep, folder));
            Assert.Equal(new[] { "Deepone", "Deeptwo" }, Epub.PdfPages(Path.Combine(folder, "deep.pdf")).Select(p => p.Replace("PRINOVEXDEMOVERSION", "")));
            // No folder under Temp may survive the three conversions.
            Assert.Empty(Directory.GetDirectories(Path.Combine(Application.StartupPath, "Temp")));
        }

        [Fact]
        public void An_unreadable_file_is_refused()
        {
            string folder = Epub.NewFolder();
            string bad = Path.Combine(folder, "bad.epub");
            File.WriteAllText(bad, "this is not a zip file");

            // A file that is not a zip gives false rather than an exception, and no PDF is left
            // behind.
            Assert.False(Convert(bad, folder));
            Assert.Empty(Directory.GetFiles(folder, "*.pdf"));
        }

        [Fact]
        public void A_password_set_on_the_PDF_is_needed_to_open_it()
        {
            string folder = Epub.NewFolder();
            string epub = Epub.Write(folder, "locked", new[] { "one", "First" }, new[] { "two", "Second" });
            Assert.True(Convert(epub, folder, "s3cret"));
            string pdf = Path.Combine(folder, "locked.pdf");

            // The file holds only the encrypted copy, not the original followed by it.
            Assert.Single(Regex.Matches(File.ReadAllText(pdf, Encoding.GetEncoding(28591)), "%PDF-"));

            // Opening with no password or with a wrong one must fail.
            Assert.ThrowsAny<Exception>(() => PdfReader.Open(pdf, PdfDocumentOpenMode.Import));
            Assert.ThrowsAny<Exception>(() => PdfReader.Open(pdf, "wrong", PdfDocumentOpenMode.Import));
            Assert.Equal(2, PdfReader.Open(pdf, "s3cret", PdfDocumentOpenMode.Import).PageCount);
            Assert.Equal(new[] { "First", "Second" }, Epub.PdfPages(pdf, "s3cret").Select(p => p.Replace("PRINOVEXDEMOVERSION", "")));

            // Again into the same folder: the numbered PDF takes the new password, the first keeps its own.
            Assert.True(Convert(epub, folder, "other"));
            Assert.Equal(2, PdfReader.Open(Path.Combine(folder, "locked_1.pdf"), "other", PdfDocumentOpenMode.Import).PageCount);
            Assert.Equal(2, PdfReader.Open(pdf, "s3cret", PdfDocumentOpenMode.Import).PageCount);
        }

        [Fact]
        public void Convert_on_the_conversion_page_refuses_an_empty_folder_or_unmatched_passwords_and_hands_on_the_files()
        {
            startconversionToPDF page = new startconversionToPDF();
            page.dataGridView.Rows.Add("/books/one.epub", "pw", "pw");
            // Row two has only a path, so both of its password cells stay null.
            page.dataGridView.Rows.Add("/books/two.epub");
            string[,] raised = null;
            string destination = null;
            bool? samePassword = null;
            int reports = 0;
            page.loadStatusReport += (files, path) => reports++;
            page.StartConversionProcess += (files, path, same) => { raised = files; destination = path; samePassword = same; };
            TextBox folder = (TextBox)Priv.Get(page, "txt_destination");

            using (DialogDriver driver = new DialogDriver())
            {
                Priv.Click(page, "btn_convert_Click");
                Assert.Equal("Please select the destination folder path.", driver.Alerts.Single());

                folder.Text = "/out";
                // "x" against a null confirm cell is a mismatch.
                page.dataGridView.Rows[1].Cells[Message.setpassword].Value = "x";
                Priv.Click(page, "btn_convert_Click");
                Assert.Equal("Passwords do not match. Please re-enter the passwords.", driver.Alerts.Last());
                // A refused click raises neither event.
                Assert.Equal(0, reports);
                Assert.Null(raised);

                // Once both cells are null again, both read as "" and the row passes with an empty
                // password.
                page.dataGridView.Rows[1].Cells[Message.setpassword].Value = null;
                Priv.Click(page, "btn_convert_Click");
            }
            // Only the last click got through.
            Assert.Equal(1, reports);
            Assert.Equal(new[,] { { "/books/one.epub", "pw" }, { "/books/two.epub", string.Empty } }, raised);
            Assert.Equal("/out", destination);
            // The checkbox was never ticked.
            Assert.False(samePassword);
        }

        [Fact]
        public void Passwordform_OK_needs_both_fields_equal_and_Cancel_unticks()
        {
            using (DialogDriver driver = new DialogDriver())
            using (Passwordform form = new Passwordform())
            {
                string sent = null;
                int unticked = 0;
                form.sendpassevent += p => sent = p;
                form.setcheckboxvalue += () => unticked++;
                form.Show();
                TextBox password = (TextBox)Priv.Get(form, "txtbox_pass");
                TextBox confirm = (TextBox)Priv.Get(form, "txtbox_confirmpass");

                // A filled password with an empty confirm field is refused before the two values
                // are compared.
                password.Text = "abc";
                Priv.Click(form, "btn_OK_Click_1");
                Assert.Equal("Please enter value for all necessary fields.", driver.Alerts.Last());
                confirm.Text = "abd";
                Priv.Click(form, "btn_OK_Click_1");
                Assert.Equal("Passwords do not match. Please re-enter the passwords.", driver.Alerts.Last());
                Assert.Null(sent);

                confirm.Text = "abc";
                Priv.Click(form, "btn_OK_Click_1");
                Assert.Equal("abc", sent);
                // OK with matching fields hands the password on and disposes the form without
                // raising setcheckboxvalue.
                Assert.True(form.IsDisposed);
                Assert.Equal(0, unticked);
            }
            using (Passwordform form = new Passwordform())
            {
                int unticked = 0;
                form.setcheckboxvalue += () => unticked++;
                form.Show();
                // Cancel raises setcheckboxvalue.
                Priv.Click(form, "button2_Click");
                Assert.NotEqual(0, unticked);
            }
        }
    }
}

/*
 * Helpers that let xUnit tests drive a Windows Forms program, build its input books and read the
 * PDFs it writes. DialogDriver polls the open forms on a timer and answers modal dialogs, using
 * Priv to read a private field of each message box. Priv reads, sets and invokes members by
 * reflection, so tests can run the program's event handlers directly. Epub writes small EPUB
 * archives into a fresh temporary folder and turns a PDF back into per-page text through
 * pdftotext. The assembly attribute runs the tests one at a time, so one test's timer and open
 * forms never overlap another's.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ionic.Zip;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EPUBToPDF.Tests
{
    /// <summary>
    /// Answers the modal dialogs that a test reaches: a timer on the test's thread records the
    /// text of each message box and answers it, and hands any other modal form to a callback.
    /// </summary>
    internal sealed class DialogDriver : IDisposable
    {
        public readonly List<string> Alerts = new List<string>();
        /// <summary>
        /// Each form is handled once: Add returns false for a form already seen, so the filter
        /// passes a form only on the first tick that finds it open.
        /// </summary>
        private readonly HashSet<Form> m_seen = new HashSet<Form>();
        /// <summary>
        /// A Windows Forms timer ticks through the message loop, so it still fires while a modal
        /// dialog's own loop blocks the test.
        /// </summary>
        private readonly Timer m_timer = new Timer { Interval = 50 };

        public DialogDriver(DialogResult answer = DialogResult.OK, Action<Form> onModalForm = null)
        {
            m_timer.Tick += delegate
            {
                // ToList takes the forms first, so a callback that opens or closes forms does not
                // change the collection during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && m_seen.Add(f)).ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        Alerts.Add((string)Priv.Get(form, "msgbox_text"));
                        // Setting DialogResult on a modal form closes it and returns this value to
                        // the code that showed it.
                        form.DialogResult = answer;
                    }
                    else if (onModalForm != null)
                    {
                        // Nothing here closes other modal forms; the callback must answer them.
                        onModalForm(form);
                    }
                }
            };
            m_timer.Start();
        }

        public void Dispose()
        {
            // After disposal no later dialog is answered.
            m_timer.Dispose();
        }
    }

    /// <summary>Reaches the private members that the program's own handlers use.</summary>
    internal static class Priv
    {
        private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static object Get(object target, string field)
        {
            // The walk up the base types finds private fields declared on a base class, which
            // GetField on the runtime type alone does not return.
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, All);
                if (info != null)
                {
                    return info.GetValue(target);
                }
            }
            throw new MissingFieldException(target.GetType().Name, field);
        }

        public static void Set(object target, string field, object value)
        {
            // Unlike Get, this looks only at the runtime type.
            target.GetType().GetField(field, All).SetValue(target, value);
        }

        public static object Call(object target, string method, params object[] args)
        {
            // The method is found by name alone, so an overloaded name raises
            // AmbiguousMatchException.
            return target.GetType().GetMethod(method, All).Invoke(target, args);
        }

        public static void Click(object target, string handler)
        {
            // Handlers take (sender, EventArgs); the sender is null.
            Call(target, handler, null, EventArgs.Empty);
        }
    }

    internal static class Epub
    {
        public static string NewFolder()
        {
            // The GUID in "N" form has no hyphens and gives each call its own folder.
            string folder = Path.Combine(Path.GetTempPath(), "epubtopdf-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Writes an EPUB whose pages (name, text) stand in OEBPS/Text in the spine's order,
        /// which the caller may choose to differ from the order of their file names.
        /// </summary>
        public static string Write(string folder, string name, params string[][] pages)
        {
            return Write(folder, name, "OEBPS", pages);
        }

        /// <summary>The same, with the package file and its pages in the given folder of the book.</summary>
        public static string Write(string folder, string name, string package, params string[][] pages)
        {
            string path = Path.Combine(folder, name + ".epub");
            using (ZipFile zip = new ZipFile())
            {
                zip.AddEntry("mimetype", "application/epub+zip");
                zip.AddEntry("META-INF/container.xml", "<?xml version=\"1.0\"?><container version=\"1.0\" xmlns=\"urn:oasis:names:tc:opendocument:xmlns:container\"><rootfiles><rootfile full-path=\"" + package + "/content.opf\" media-type=\"application/oebps-package+xml\"/></rootfiles></container>");
                // A page's name is its manifest id, file name and title; pages
                // ("b","two"),("a","one") put b first in the spine while a.xhtml sorts first by
                // name.
                string manifest = string.Concat(pages.Select(p => "<item id=\"" + p[0] + "\" href=\"Text/" + p[0] + ".xhtml\" media-type=\"application/xhtml+xml\"/>"));
                string spine = string.Concat(pages.Select(p => "<itemref idref=\"" + p[0] + "\"/>"));
                zip.AddEntry(package + "/content.opf", "<?xml version=\"1.0\"?><package xmlns=\"http://www.idpf.org/2007/opf\" version=\"2.0\"><metadata/><manifest>" + manifest + "</manifest><spine>" + spine + "</spine></package>");
                foreach (string[] page in pages)
                {
                    // The page text goes unescaped into a single paragraph.
                    zip.AddEntry(package + "/Text/" + page[0] + ".xhtml", "<?xml version=\"1.0\"?><html xmlns=\"http://www.w3.org/1999/xhtml\"><head><title>" + page[0] + "</title></head><body><p>" + page[1] + "</p></body></html>");
                }
                zip.Save(path);
            }
            return path;
        }

        /// <summary>The text of each page of a PDF, through poppler's pdftotext.</summary>
        public static string[] PdfPages(string pdf, string password = null)
        {
            // -upw gives the user password, -raw keeps content-stream order, and "-" sends the
            // text to standard output.
            ProcessStartInfo info = new ProcessStartInfo("pdftotext", (password == null ? "" : "-upw " + password + " ") + "-raw \"" + pdf + "\" -")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process process = Process.Start(info))
            {
                string text = process.StandardOutput.ReadToEnd();
                // Output is read to the end before waiting, so a full pipe cannot stall the
                // process.
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
                string[] pages = text.Split('\f');
                // pdftotext ends every page with a form feed, so the last split piece is empty and
                // dropped; "ab\f c d\n\f" gives "ab" and "cd".
                return pages.Take(pages.Length - 1).Select(p => p.Replace(" ", "").Replace("\n", "")).ToArray();
            }
        }
    }
}

/*
 * Holds shared strings that the static constructor sets once, before first use: product name,
 * company and version text, plus short names used as keys. StatusReport looks up its grid columns
 * by pdffilename and coversionstatus, so those two values must match the column names it declares.
 */
namespace BelveVan
{
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;

    internal static class Message
    {
        internal static string coversionstatus;
        internal static string companyName;
        internal static string confirmpassword;
        internal static string filestaus;
        internal static string pdffilename;
        internal static string productName;
        internal static string productVersion;
        internal static string selectedfilepath;
        internal static string setpassword;
        internal static string srcfilepath;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Message()
        {
            productName = "PrinoVex EPUB to PDF Converter";
            companyName = "PrinoVex Software";
            productVersion = "1.0.0.0";
            srcfilepath = "File Path";
            filestaus = "Status";
            selectedfilepath = "Filepath";
            setpassword = "password";
            confirmpassword = "confpass";
            // Must equal the Name given to the file column in StatusReport, as must
            // coversionstatus for the status column.
            pdffilename = "FileName";
            coversionstatus = "status";
        }
    }
}

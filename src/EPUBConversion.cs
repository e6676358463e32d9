/*
 * Unpacks an EPUB archive into a fresh folder under the application's Temp directory, reads its
 * OPF package for the reading order, and builds one merged PDF from it. The instance carries state
 * between calls: Unzipfile sets the extraction folder and base name, getFilepaths builds
 * m_ContentTable and turns each link into a full path, convertToPDF records per-page PDF paths,
 * and mergePDF joins them into one file that setpasswordtoPDF can then encrypt. showEPUBFile
 * previews the same links, and deleteFolder clears the Temp subfolders. Each step reads fields the
 * previous one filled, and every public method logs failures and returns instead of throwing.
 */
using System;
using System.IO;
using BelveVan;
using HtmlAgilityPack;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.Data;
using System.Data.OleDb;
using iTextSharp.text.pdf;
using iTextSharp.text;
using Ionic.Zip;
using PrinoVex;
using log4net;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing.Text;
using System.Runtime.CompilerServices;



namespace BelveVan
{
    public class EPUBConversion
    {

        #region Constructor

        /// <summary>
        /// One logger is fetched once for the type and shared by every instance through the static
        /// m_objLog4Net, so it exists before any instance method logs.
        /// </summary>
        static EPUBConversion()
        {
            m_objLog4Net = log4net.LogManager.GetLogger("EPUB_Migrator");

        }

        #endregion



        #region Constructor


        /// <summary>
        /// Only the collections the later steps append to are created here; AppFold_path,
        /// tempfolder and m_ContentTable stay null until Unzipfile and getFilepaths fill them.
        /// </summary>
        public EPUBConversion()
        {
            log4net.ThreadContext.Properties["NDCContext"] = 10040000000;
           
            m_dtIMGdetails = new DataTable();
            htmlpages = new List<string>();
            m_xhtmlPathList = new List<string>();
            m_PDFpathList = new List<string>();
            f_htmlpathList = new List<string>();
            font_Collection = new InstalledFontCollection();

        }

        #endregion

        #region variables Declaration

        /// <summary>
        /// Folder the archive is extracted to, such as Temp\Alice or Temp\Alice_1 under the startup
        /// path; convertToPDF creates its output subfolder inside it.
        /// </summary>
        private string AppFold_path;
        /// <summary>
        /// Archive file name without folder or extension; mergePDF uses it as the merged PDF's base
        /// name.
        /// </summary>
        private string pdfname;
        private string opf_name;
        private string str_cssFileContent;
        private string[,] str_ClassArray;
        private DataTable m_dtIMGdetails;
        Document pdfdoc;
        DirectoryInfo tempfolder = null;
        private string str_tempFolderPath;
        private List<string> htmlpages;
        /// <summary>
        /// Full paths of every .xhtml, .htm and .html file found while walking the extracted
        /// folders; indexingHTMLPages matches spine links against these by file name.
        /// </summary>
        private List<string> m_xhtmlPathList;
        /// <summary>
        /// Expected per-page PDF paths in spine order, filled by convertToPDF and read in that
        /// order by mergePDF.
        /// </summary>
        private List<string> m_PDFpathList;
        /// <summary>
        /// Merged PDF path chosen by mergePDF; setpasswordtoPDF prefers it over the path it builds
        /// itself.
        /// </summary>
        private string m_PDFdestPath;
        
        /// <summary>
        /// Spine links gathered by showEPUBFile for the preview dialog; each call appends to it.
        /// </summary>
        public List<string> f_htmlpathList;
        /// <summary>
        /// Spine table from readOPFFile with index, id and link columns, one row per spine entry
        /// that has a manifest item; after getFilepaths the link holds a full path wherever a found
        /// file matched.
        /// </summary>
        public DataTable m_ContentTable;
        private InstalledFontCollection font_Collection;
        public static log4net.ILog m_objLog4Net;
        #endregion

        #region Functions

        /// <summary>
        /// Function to unzip the epub file
        /// </summary>

        [MethodImpl(MethodImplOptions.NoInlining)]

        public bool Unzipfile(string srcpath)
        {
            bool result = false;
            try
            {

                ZipFile rootFolder = new ZipFile(srcpath);

                // The base name is the text between the last directory separator and the last dot,
                // so C:\books\Alice.epub gives Alice. A path with no dot gives c2 = -1, Substring
                // throws, and the outer catch returns false.
                int c = srcpath.LastIndexOf(Path.DirectorySeparatorChar);
                int c2 = srcpath.LastIndexOf('.');

                AppFold_path = srcpath.Substring(c + 1, c2 - c - 1);
                pdfname = AppFold_path;

                // An empty base name, as for a file named just .epub, skips extraction entirely
                // yet still returns true with tempfolder left null.
                if (AppFold_path.Length > 0)
                {
                    string temppath = AppFold_path;
                    AppFold_path = Path.Combine(Application.StartupPath, "Temp", AppFold_path);

                    // An existing folder is never reused: suffixes _1, _2 and so on are tried
                    // until one is free, so with Alice and Alice_1 present the archive goes to
                    // Alice_2.
                    if (Directory.Exists(AppFold_path))
                    {
                        int s = 1;
                        while (Directory.Exists(AppFold_path))
                        {
                            try
                            {
                                string filPath = Path.Combine(Application.StartupPath, "Temp", temppath + "_" + Convert.ToString(s));

                                if (!Directory.Exists(filPath))
                                {
                                    AppFold_path = null;
                                    AppFold_path = filPath;
                                    tempfolder = Directory.CreateDirectory(AppFold_path);
                                    str_tempFolderPath = tempfolder.FullName;
                                    break;
                                }
                                else
                                {
                                    filPath = null;
                                    s = s + 1;
                                }
                            }
                            catch (Exception ex)
                            {
                                m_objLog4Net.Error("EpubConversion Class::UnzipFile(string) :InsideWhile" + ex.Message);
                                m_objLog4Net.Error("StackTrace: " + ex.Message);
                            }
                        }
                    }
                    else
                    {
                        tempfolder = Directory.CreateDirectory(AppFold_path);
                        str_tempFolderPath = tempfolder.FullName;
                    }

                    // The trailing separator makes the prefix test exact, so a path in a sibling
                    // such as Temp\Alice_1 does not count as inside Temp\Alice. Entries whose
                    // resolved path lands outside the extraction folder, for example through ..
                    // segments, are logged and skipped.
                    string baseFullPath = Path.GetFullPath(AppFold_path).TrimEnd('\\') + "\\";
                    foreach (ZipEntry entry in rootFolder)
                    {
                        string entryFullPath = Path.GetFullPath(Path.Combine(baseFullPath, entry.FileName.Replace('/', '\\')));
                        if (!entryFullPath.StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase))
                        {
                            m_objLog4Net.Error("EpubConversion Class::UnzipFile(string) :Skipped entry outside extraction folder: " + entry.FileName);
                            continue;
                        }
                        // Each entry is extracted relative to AppFold_path, keeping the archive's
                        // folder layout that iterateFolders walks later.
                        entry.Extract(AppFold_path);
                    }

                    str_tempFolderPath = Application.StartupPath + tempfolder.Name;

                }

                result = true;

                return result;
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("EpubConversion Class::UnzipFile(string) :" + ex.Message);
                m_objLog4Net.Error("StackTrace: " + ex.Message);
                result = false;

                return result;
            }

        }

        /// <summary>
        /// function to get the file paths and to index the html file mapping the the opf file.
        /// </summary>

        [MethodImpl(MethodImplOptions.NoInlining)]

        public bool getFilepaths(bool p_bool)
        {
            bool result = false;

            try
            {
                //call the funtion to Iterate through the folders.
                m_ContentTable = iterateFolders(tempfolder);

                //call the funtion to Iterate through downloaded HTML pages
                bool Iresult = indexingHTMLPages();
                // The walk must come first because it fills both m_ContentTable and
                // m_xhtmlPathList, which indexingHTMLPages then joins. Only the indexing result
                // decides the return value, so an archive without an .opf still succeeds with an
                // empty table.
                if (Iresult)
                {
                    result = true;
                }

                return result;
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("EpubConversion Class::getfilepath() :" + ex.Message);
                m_objLog4Net.Error("StackTrace: " + ex.Message);
                result = false;

                return result;
            }

        }

        /// <summary>
        /// Function to preview the html file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public bool showEPUBFile(bool p_boolval, int p_rowindex)
        {
            try
            {
                // A null m_ContentTable, as before getFilepaths, throws here and the method
                // returns false.
                foreach (DataRow m_tempdatarow in m_ContentTable.Rows)
                {
                    try
                    {
                        foreach (DataColumn m_tempdatacol in m_ContentTable.Columns)
                        {
                            if (m_tempdatacol.ColumnName.Equals("link"))
                            {
                                f_htmlpathList.Add(m_tempdatarow[m_tempdatacol].ToString());
                                // An .xhtml page gets a sibling copy with an .html extension,
                                // overwriting any earlier copy, while the list keeps the .xhtml
                                // path; a failure on one row is logged and the other rows
                                // continue.
                                if (Path.GetExtension(m_tempdatarow[m_tempdatacol].ToString()).Equals(".xhtml")) File.Copy(m_tempdatarow[m_tempdatacol].ToString(), Path.ChangeExtension(m_tempdatarow[m_tempdatacol].ToString(), ".html"), true);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        m_objLog4Net.Error("EpubConversion Class::showEPUBFile(bool p_boolval) :" + ex.Message);
                        m_objLog4Net.Error("StackTrace: " + ex.Message);
                    }
                }

                // The modal preview opens only when at least one link was gathered; with none the
                // method still returns true.
                if (f_htmlpathList.Count > 0)
                {
                    EpubView ewv = new EpubView();

                    ewv.loadFirstpage(f_htmlpathList);
                    ewv.ShowDialog();


                }
                return true;
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("EpubConversion Class::showEPUBFile(bool p_boolval) :" + ex.Message);
                m_objLog4Net.Error("StackTrace: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Replaces each manifest href in the link column with the full path of a found file of the
        /// same name. For example the link Text/ch1.xhtml and the found file
        /// Temp\Alice\OEBPS\Text\ch1.xhtml share the name ch1.xhtml, so the row's link becomes that
        /// full path. Matching is by file name only and case-sensitive; since a rewritten full path
        /// still ends in the same name, a same-named file found later in another folder overwrites
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private bool indexingHTMLPages()
        {
            bool result = false;

            try
            {
                foreach (string m_xhtmlPath in m_xhtmlPathList)
                {
                    try
                    {
                        foreach (DataRow m_tempdatarow in m_ContentTable.Rows)
                        {
                            foreach (DataColumn m_tempdatacol in m_ContentTable.Columns)
                            {
                                try
                                {
                                    if (m_tempdatacol.ColumnName.Equals("link"))
                                    {
                                        // The text after the last separator is the found file's
                                        // bare name, compared with the file-name part of the row's
                                        // link.
                                        string complete_path = m_xhtmlPath.Substring(m_xhtmlPath.LastIndexOf(Path.DirectorySeparatorChar) + 1, m_xhtmlPath.Length - m_xhtmlPath.LastIndexOf(Path.DirectorySeparatorChar) - 1);

                                        if (Path.GetFileName(m_tempdatarow[m_tempdatacol].ToString()).Equals(complete_path))
                                        {
                                            m_tempdatarow[m_tempdatacol] = m_xhtmlPath;

                                            // This break leaves only the column loop; the row loop
                                            // goes on, so every row naming the same file is
                                            // rewritten.
                                            break;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    m_objLog4Net.Error("EpubConversion Class::IndexingHTML() :" + ex.Message);
                                    m_objLog4Net.Error("StackTrace: " + ex.Message);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        m_objLog4Net.Error("EpubConversion Class::IndexingHTML() :" + ex.Message);
                        m_objLog4Net.Error("StackTrace: " + ex.Message);
                    }
                }
                result = true;

                return result;
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("EpubConversion Class::IndexingHTML() :" + ex.Message);
                m_objLog4Net.Error("StackTrace: " + ex.Message);
                result = false;

                return result;
            }
        }

        /// <summary>
        /// Iterate subfolder
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private DataTable iterateFolders(DirectoryInfo dirInformation)
        {
            // Walks the tree below dirInformation: its own files, then each direct subfolder's
            // files, then a recursive call for each of that subfolder's children, so every folder
            // is scanned once. Extension tests are case-sensitive.
            FileInfo[] tempFileinfoarray = null;
            FileInfo[] filearrayinfo = null;

            List<string> tempList = new List<string>();


            // The returned table is the spine read last: an .opf met directly replaces it even
            // when empty, a recursive result replaces it only when it has rows, and with no .opf
            // at all it stays a table without columns.
            DataTable tempDt = new DataTable();

            try
            {
                //get the array of directory information
                DirectoryInfo[] dirInfoArray = dirInformation.GetDirectories();
                int i = dirInfoArray.Length;
                if (dirInformation.GetFiles().Length > 0)
                {
                    filearrayinfo = dirInformation.GetFiles("*.*");
                    if (filearrayinfo.Length >= 0)
                    {
                        foreach (FileInfo fileInfoobj in filearrayinfo)
                        {
                            try
                            {
                                if (fileInfoobj.Extension.Equals(".opf"))
                                {
                                    // Each .opf also updates opf_name, so with several packages
                                    // the field names the last one read.
                                    opf_name = fileInfoobj.FullName;
                                    tempDt = readOPFFile(opf_name);
                                }
                                else if (fileInfoobj.Extension.Equals(".xhtml") || fileInfoobj.Extension.Equals(".htm") || fileInfoobj.Extension.Equals(".html"))
                                {
                                    // Page files are appended to the shared m_xhtmlPathList in
                                    // discovery order; the list is not cleared here, so a repeated
                                    // walk appends again.
                                    m_xhtmlPathList.Add(fileInfoobj.FullName);
                                }
                                else if (fileInfoobj.Extension.Equals(".jpeg") || fileInfoobj.Extension.Equals(".png") || fileInfoobj.Extension.Equals("bmp") || fileInfoobj.Extension.Equals(".gif") || fileInfoobj.Extension.Equals(".jpg"))
                                {
                                    string temppathimg = fileInfoobj.FullName;
                                    if (string.IsNullOrEmpty(temppathimg))
                                    { }
                                    else
                                    {
                                        temppathimg = null;

                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                m_objLog4Net.Error("EpubConversion Class::Iterate_Folders(DirectoryInfo) :" + ex.Message);
                                m_objLog4Net.Error("StackTrace: " + ex.Message);
                            }
                        }

                    }
                }
                if (i > 0)
                {
                    foreach (DirectoryInfo dirInfo in dirInfoArray)
                    {
                        try
                        {
                            //I/O Process : Get the file info array as list of items and files
                            tempFileinfoarray = dirInfo.GetFiles();

                            if (tempFileinfoarray.Length > 0)
                            {
                                foreach (FileInfo fileInfoobj in tempFileinfoarray)
                                {
                                    try
                                    {
                                        if (fileInfoobj.Extension.Equals(".opf"))
                                        {
                                            opf_name = fileInfoobj.FullName;
                                            tempDt = readOPFFile(opf_name);
                                        }
                                        else if (fileInfoobj.Extension.Equals(".xhtml") || fileInfoobj.Extension.Equals(".htm") || fileInfoobj.Extension.Equals(".html"))
                                        {
                                            m_xhtmlPathList.Add(fileInfoobj.FullName);
                                        }
                                        else if (fileInfoobj.Extension.Equals(".jpeg") || fileInfoobj.Extension.Equals(".png") || fileInfoobj.Extension.Equals("bmp") || fileInfoobj.Extension.Equals(".gif") || fileInfoobj.Extension.Equals(".jpg"))
                                        {
                                            string temppathimg = fileInfoobj.FullName;
                                            if (string.IsNullOrEmpty(temppathimg))
                                            { }
                                            else
                                            {
                                                temppathimg = null;

                                            }

                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        m_objLog4Net.Error("EpubConversion Class::Iterate_Folders(DirectoryInfo) :" + ex.Message);
                                        m_objLog4Net.Error("StackTrace: " + ex.Message);
                                    }
                                }


                            }
                            //Process for subdir
                            DirectoryInfo[] subdirInfoArray = dirInfo.GetDirectories();
                            // Grandchild folders go to the recursive call, which scans their own
                            // files too, so they are not scanned twice here.
                            if (subdirInfoArray.Length > 0)
                            {
                                foreach (DirectoryInfo subdirInfo in subdirInfoArray)
                                {
                                    DataTable subdirDt = iterateFolders(subdirInfo);
                                    if (subdirDt.Rows.Count > 0)
                                    {
                                        tempDt = subdirDt;
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            m_objLog4Net.Error("EpubConversion Class::Iterate_Folders(DirectoryInfo) :" + ex.Message);
                            m_objLog4Net.Error("StackTrace: " + ex.Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure before the loops, such as a null dirInformation when Unzipfile never
                // set tempfolder, is logged and yields the empty table.
                m_objLog4Net.Error("EpubConversion Class::Iterate_Folders(DirectoryInfo) :" + ex.Message);
                m_objLog4Net.Error("StackTrace: " + ex.Message);
            }
            return tempDt;

        }

        /// <summary>
        /// Function to get the item ref and item values from the opf file
        /// </summary>

        [MethodImpl(MethodImplOptions.NoInlining)]

        private DataTable readOPFFile(string opffilepath)
        {
            // Parses the OPF with HtmlAgilityPack, first collecting spine itemref idref values in
            // document order, then the manifest id to href pairs, then joining them into the spine
            // table.
            int index = 0;
            DataTable m_dtSpine = new DataTable();
            List<string> tempList = new List<string>();
            ListDictionary manifestItems = new ListDictionary();
            StreamReader rdr = null;
            HtmlAgilityPack.HtmlDocument doc = null;
            try
            {
                rdr = new StreamReader(opffilepath);
                doc = new HtmlAgilityPack.HtmlDocument();
                doc.Load(rdr);
                try
                {
                    // The query is repeated below because SelectNodes returns null rather than an
                    // empty collection when nothing matches.
                    if (doc.DocumentNode.SelectNodes("//itemref[@idref]") != null)
                    {

                        foreach (HtmlNode node in doc.DocumentNode.SelectNodes("//itemref[@idref]"))
                        {
                            try
                            {
                                if (node.Attributes.Contains("idref") && node.Attributes["idref"] != null)
                                {

                                    tempList.Add(node.Attributes["idref"].Value);
                                    index = index + 1;
                                }
                            }
                            catch (Exception ex)
                            {
                                m_objLog4Net.Error("EpubConversion Class::readOPFFile(string):Inner--SelectNodes(//itemref[@idref]" + ex.Message);
                                m_objLog4Net.Error("StackTrace: " + ex.Message);
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    m_objLog4Net.Error("EpubConversion Class::readOPFFile(string) :" + ex.Message);
                    m_objLog4Net.Error("StackTrace: " + ex.Message);
                }

                try
                {
                    if (doc.DocumentNode.SelectNodes("//item[@id]") != null)
                    {
                        foreach (HtmlNode node in doc.DocumentNode.SelectNodes("//item[@id]"))
                        {
                            try
                            {
                                if ((node.Attributes.Contains("id")) && (node.Attributes.Contains("href")) && node.Attributes["id"] != null && node.Attributes["href"] != null)
                                {
                                    // ListDictionary throws on a repeated id, which the per-node
                                    // catch logs, so the first href for an id is kept.
                                    manifestItems.Add(node.Attributes["id"].Value, node.Attributes["href"].Value);

                                }
                            }
                            catch (Exception ex)
                            {
                                m_objLog4Net.Error("EpubConversion Class::readOPFFile(string) :" + ex.Message);
                                m_objLog4Net.Error("StackTrace: " + ex.Message);
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    m_objLog4Net.Error("EpubConversion Class::readOPFFile(string) :" + ex.Message);
                    m_objLog4Net.Error("StackTrace: " + ex.Message);
                }
                // Both the index and id columns receive the idref string, and link holds the href
                // as written in the manifest, usually relative such as Text/ch1.xhtml.
                m_dtSpine.Columns.Add("index", typeof(System.String));
                m_dtSpine.Columns.Add("id", typeof(System.String));
                m_dtSpine.Columns.Add("link", typeof(System.String));

                // The manifest is searched linearly for each spine id; an idref with no manifest
                // item adds no row, a repeated idref adds one row per occurrence, and rows follow
                // reading order.
                foreach (string temp in tempList)
                {
                    try
                    {
                        foreach (DictionaryEntry de in manifestItems)
                        {
                            if (de.Key.Equals(temp))
                            {
                                m_dtSpine.Rows.Add(new Object[] { temp, de.Key, de.Value.ToString() });
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        m_objLog4Net.Error("EpubConversion Class::readOPFFile(string) :" + ex.Message);
                        m_objLog4Net.Error("StackTrace: " + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("EpubConversion Class::readOPFFile(string) :" + ex.Message);
                m_objLog4Net.Error("StackTrace: " + ex.Message);
            }
            // The table is returned even after failures: if the file could not be loaded it has no
            // columns, otherwise it has the three columns and whatever rows were joined.
            return m_dtSpine;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        public bool convertToPDF()
        {
            try
            {
                string subfold_path;
                // Per-page PDFs go into a PrinoVexTemp folder inside the extraction folder;
                // CreateDirectory does nothing when it already exists.
                subfold_path = Path.Combine(AppFold_path, "PrinoVexTemp");
                Directory.CreateDirectory(subfold_path);

                // A null m_ContentTable throws and returns false; an empty table returns false
                // without converting anything.
                if (m_ContentTable.Rows.Count > 0)
                {
                    foreach (DataRow m_tempdatarow in m_ContentTable.Rows)
                    {
                        try
                        {
                            foreach (DataColumn m_tempdatacol in m_ContentTable.Columns)
                            {
                                try
                                {

                                    if (m_tempdatacol.ColumnName.Equals("link") && m_tempdatarow[m_tempdatacol].ToString() != null)
                                    {
                                        string str_ext = null;
                                        string src_file = m_tempdatarow[m_tempdatacol].ToString();
                                        // The source's file name after the last separator names
                                        // the expected output, so Text\ch1.xhtml maps to
                                        // PrinoVexTemp\ch1.pdf.
                                        string tmpfilename = src_file.Substring(src_file.LastIndexOf(Path.DirectorySeparatorChar) + 1, src_file.Length - src_file.LastIndexOf(Path.DirectorySeparatorChar) - 1);

                                        HTMLConverter.HTMLConverterXClass objEmbeded = new HTMLConverter.HTMLConverterXClass();
                                        str_ext = System.IO.Path.GetExtension(src_file);

                                        // Only existing .html, .htm or .xhtml files reach the
                                        // converter; a link still relative, because no found file
                                        // matched it, is checked against the current directory.
                                        if (File.Exists(src_file))
                                        {
                                            if ((str_ext.Equals(".html")) || (str_ext.Equals(".htm")) || (str_ext.Equals(".xhtml")))
                                            {
                                                objEmbeded.Convert(src_file, subfold_path, "-cpdf");
                                            }
                                        }
                                        string Destpath = Path.Combine(subfold_path, tmpfilename);
                                        string dirname = System.IO.Path.GetDirectoryName(Destpath);
                                        string fileNamewithoutext = System.IO.Path.GetFileNameWithoutExtension(Destpath);
                                        string pdfPath = Path.Combine(dirname, fileNamewithoutext + ".pdf");
                                        // The expected PDF path is recorded whether or not a
                                        // conversion ran, keeping m_PDFpathList in spine order;
                                        // mergePDF skips entries whose file does not exist.
                                        m_PDFpathList.Add(pdfPath);

                                    }
                                }
                                catch (Exception ex)
                                {
                                    m_objLog4Net.Error("EpubConversion Class::convertToPDF() :" + ex.Message);
                                    m_objLog4Net.Error("StackTrace: " + ex.Message);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            m_objLog4Net.Error("EpubConversion Class::convertToPDF() :" + ex.Message);
                            m_objLog4Net.Error("StackTrace: " + ex.Message);
                        }
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("EpubConversion Class::convertToPDF() :" + ex.Message);
                m_objLog4Net.Error("StackTrace: " + ex.Message);
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        private void convertImgtoPDF(string p_srcimgPath, string p_tempFolderpath, string p_tmpFileName, string p_imgformat)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        public bool mergePDF(string p_destiFilePath)
        {
            try
            {
                // The merged file is named after the archive inside p_destiFilePath and, if taken,
                // gets the first free _1, _2 suffix, so with Alice.pdf and Alice_1.pdf present it
                // becomes Alice_2.pdf.
                int index = 1;
                Document document = new Document();

                string tempName = pdfname;
                string tempPath = p_destiFilePath;
                p_destiFilePath = Path.Combine(p_destiFilePath, pdfname + ".pdf");
                while (File.Exists(p_destiFilePath))
                {

                    string newfilepath = Path.Combine(tempPath, tempName + "_" + Convert.ToString(index) + ".pdf");

                    if (!File.Exists(newfilepath))
                    {
                        p_destiFilePath = null;
                        p_destiFilePath = newfilepath;
                        break;
                    }
                    else
                    {
                        newfilepath = null;
                        index = index + 1;
                    }
                }

                // Stored so setpasswordtoPDF encrypts exactly this file.
                m_PDFdestPath = p_destiFilePath;
                FileStream fs = new FileStream(p_destiFilePath, FileMode.Create, FileAccess.ReadWrite);
                PdfWriter writer = PdfWriter.GetInstance(document, fs);
                writer.PageEvent = new PdfPageEventHelper();
                document.Open();

                PdfContentByte cb = writer.DirectContent;

                for (int j = 0; j < m_PDFpathList.Count; j++)
                {
                    try
                    {

                        if (File.Exists(m_PDFpathList[j]))
                        {

                            PdfReader reader = new PdfReader(m_PDFpathList[j]);
                            for (int i = 1; i <= reader.NumberOfPages; i++)
                            {
                                try
                                {
                                    // The size is set before NewPage because it applies to the
                                    // page NewPage starts, so each output page matches its source
                                    // page.
                                    document.SetPageSize(reader.GetPageSizeWithRotation(i));
                                    document.NewPage();
                                    PdfImportedPage page = writer.GetImportedPage(reader, i);
                                    int rotation = reader.GetPageRotation(i);
                                    if (PrinoVex.Gadgets.Util.IsFullVersion())
                                    {
                                        // For pages rotated 90 or 270 degrees the matrix (0, -1,
                                        // 1, 0, 0, h) maps x to y and y to h - x, turning the
                                        // imported page a quarter turn and shifting it up by the
                                        // rotated height h so it stays on the page; other pages
                                        // are placed unchanged.
                                        if (rotation == 90 || rotation == 270)
                                        {
                                            cb.AddTemplate(page, 0, -1f, 1f, 0, 0, reader.GetPageSizeWithRotation(i).Height);
                                        }
                                        else
                                        {
                                            cb.AddTemplate(page, 1f, 0, 0, 1f, 0, 0);
                                        }
                                    }
                                    else
                                    {
                                        // Outside the full version the placement is the same, and
                                        // unrotated pages also get red demo text at 65 degrees;
                                        // rotated pages get none.
                                        if (rotation == 90 || rotation == 270)
                                        {
                                            cb.AddTemplate(page, 0, -1f, 1f, 0, 0, reader.GetPageSizeWithRotation(i).Height);
                                        }
                                        else
                                        {
                                            cb.AddTemplate(page, 1f, 0, 0, 1f, 0, 0);

                                            Rectangle pagesize = reader.GetPageSizeWithRotation(i);
                                            float width = pagesize.Width;
                                            float height = pagesize.Height;
                                            // Font size scales with the page: a 595 by 842 point
                                            // page gives Convert.ToInt32(842 / 15) = 56, and the
                                            // text starts near (149, 120), a quarter of the width
                                            // and a seventh of the height.
                                            cb.SetFontAndSize(BaseFont.CreateFont("Helvetica", BaseFont.CP1252, false), Convert.ToInt32(height / 15));
                                            cb.SetColorFill(BaseColor.RED);
                                            cb.BeginText();
                                            Rectangle rect = new Rectangle(Convert.ToInt32(page.Width / 1.3), height, (float)("PRINOVEX DEMO VERSION".Length * 5.2), page.Height / 2 - 2);
                                            cb.Rectangle(rect);
                                            cb.ShowTextAligned(Element.ALIGN_LEFT, "PRINOVEX DEMO VERSION", page.Width / (4), (page.Height / (7)), 65);
                                            cb.EndText();
                                        }
                                    }

                                }
                                catch (Exception ex)
                                {
                                    m_objLog4Net.Error("EpubConversion Class::mergepdf() :" + ex.Message);
                                    m_objLog4Net.Error("StackTrace: " + ex.Message);

                                    // Any failure on a single page ends the whole merge with
                                    // false.
                                    return false;

                                }
                            }

                        }
                    }

                    catch (Exception ex)
                    {
                        m_objLog4Net.Error("EpubConversion Class::mergepdf() :" + ex.Message);
                        m_objLog4Net.Error("StackTrace: " + ex.Message);
                        return false;
                    }





                }
                try
                {
                    // Errors while closing are ignored, so true is returned once every page has
                    // been added.
                    document.Close();
                }
                catch (Exception)
                {
                }
                return true;
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("EpubConversion Class::mergepdf() :" + ex.Message);
                m_objLog4Net.Error("StackTrace: " + ex.Message);
                return false;

            }


        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        public bool setpasswordtoPDF(string p_file, string p_password, string p_destipath)
        {
            try
            {
                // p_file gives only the fallback base name; a name without a dot makes LastIndexOf
                // return -1, Substring throws, and the method returns false.
                string filename = Path.GetFileName(p_file);
                filename = filename.Substring(0, filename.LastIndexOf('.'));

                // After mergePDF on this instance, m_PDFdestPath wins, so p_file and p_destipath
                // matter only when no merge has run.
                string pdfdest = m_PDFdestPath ?? Path.Combine(p_destipath, filename + ".pdf");

                //Open the PDF.
                Stream input = new FileStream(pdfdest, FileMode.OpenOrCreate,
                   FileAccess.ReadWrite, FileShare.ReadWrite);
                //Create the reader
                PdfReader reader = new PdfReader(input);
                // The reader is built from the stream before it is cut to zero length, so the
                // encrypted output written next replaces the original bytes in the same file.
                // OpenOrCreate creates a missing file empty, the reader then fails, and false is
                // returned.
                input.SetLength(0);

                // Uses 128-bit strength, p_password as the user password, no owner password given,
                // and screen-reader access as the only permission flag.
                PdfEncryptor.Encrypt(reader, input, true, p_password, null, PdfWriter.ALLOW_SCREENREADERS);

                input.Close();
                return true;

            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("EpubConversion Class::setpasswordtopdf() :" + ex.Message);
                m_objLog4Net.Error("StackTrace: " + ex.Message);
                return false;
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        public void deleteFolder()
        {
            try
            {
                // Deletes every subfolder of Temp with its contents, not just this instance's
                // extraction folder, while files lying directly in Temp stay. The first folder
                // that cannot be deleted stops the loop and leaves the rest.
                string strPath = Path.Combine(Application.StartupPath, "Temp");
                if (Directory.Exists(strPath))
                {
                    foreach (string sFilename in Directory.GetDirectories(strPath))
                    {
                        DirectoryInfo objDrctry = new DirectoryInfo(sFilename);

                        objDrctry.Delete(true);
                    }

                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("EpubConversion Class::deleteFolder() :" + ex.Message);
                m_objLog4Net.Error("StackTrace: " + ex.Message);

            }
        }
        #endregion
    }
}

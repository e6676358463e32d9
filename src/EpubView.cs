/*
 * Shows the pages of a book in a WebBrowser, one HTML file at a time, from a list of file paths
 * handed in by the caller. loadFirstpage stores the list and opens its first entry, and
 * generateview opens any single path; both turn a .xhtml path into the same path ending in .html
 * before navigating. The page text box holds the position as "N/Count", with N counting from 1.
 * The next and previous buttons parse N back out of that text to pick the list index to open, so
 * the text box is the only record of the current page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
namespace BelveVan
{
    public partial class EpubView : Form
    {
        /// <summary>
        /// Page file paths in reading order; loadFirstpage replaces this list with the caller's
        /// list, and the navigation buttons index into it.
        /// </summary>
        private List<string> m_HTMLPathList;
        private IContainer components;

		private TableLayoutPanel tableLayoutPanel;
		private Panel pannel_top;
		private Panel panel_bottom;
		private WebBrowser webBrowser;
		private TableLayoutPanel tableLayoutPanel1;
		private TextBox txtbx_pageNo;
		private Button btn_previous;
		private Button btn_nxt;
		private Panel panel1;
		private Label lbl_Filename;
		
        public EpubView()
		{
            m_HTMLPathList = new List<string>();
             InitializeComponent();
            webBrowser.AllowNavigation = true;
            webBrowser.ScrollBarsEnabled = true;
            webBrowser.AllowWebBrowserDrop = false;
            webBrowser.IsAccessible = true;
            
        }

		/// <summary>
		/// get the first page content and if it is epub3 get the no of pages
		/// </summary>
		public void loadFirstpage(List<string> p_html)
		{
			try
			{
				Uri l_Url = null;
				//Loading the first page open book
				if(p_html.Count>0)
				{
					m_HTMLPathList = p_html;

					// The existence check is made on the path as given, before any extension
					// change; the page counter below is still set when the file is missing.
					if(System.IO.File.Exists(p_html[0]))
					{
						//change the first page extension
                        if (System.IO.Path.GetExtension(p_html[0]).Equals(".xhtml"))
						{
                            // Only the URI changes: a path ending in .xhtml is navigated as the
                            // same name ending in .html, so ch1.xhtml becomes ch1.html in the same
                            // folder.
                            string l_NewFilename = System.IO.Path.ChangeExtension(p_html[0], ".html");
							l_Url = new Uri("file:///" + l_NewFilename);

						}
						else
						{
                            l_Url = new Uri("file:///" + p_html[0]);
						}
						webBrowser.Navigate(l_Url);
					}
					txtbx_pageNo.Text =   1+ "/"+ m_HTMLPathList.Count.ToString();

				}

			}
			catch (Exception)
			{
				
			}
		}


		/// <summary>
		/// Generates the view of the book
		/// </summary>
		/// <param name="p_htmlFilepath"></param>

		public void generateview(string p_htmlFilepath)
		{
			try
			{
				Uri l_Url =null;
                // A null or missing path leaves the browser as it is, and any exception raised
                // here is caught and ignored.
                if (p_htmlFilepath != null && System.IO.File.Exists(p_htmlFilepath))
				{
                    if (System.IO.Path.GetExtension(p_htmlFilepath).Equals(".xhtml"))
					{
                        string l_NewFilename = System.IO.Path.ChangeExtension(p_htmlFilepath, ".html");
						l_Url = new Uri("file:///" + l_NewFilename);
					}
					else
					{
						l_Url = new Uri("file:///" + p_htmlFilepath);
					}

					webBrowser.Navigate(l_Url);
					webBrowser.Show();
					
				}

			}
			catch (Exception)
			{
				
			}
		}
		private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
		{

		}

		private void tableLayoutPanel1_Paint_1(object sender, PaintEventArgs e)
		{

		}

		private void EpubView_Load(object sender, System.EventArgs e)
		{

		}
		/// <summary>
		/// Shows the next page of the book
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_nxt_Click(object sender, System.EventArgs e)
		{
			// Takes everything before the last slash as the current page number, so "2/5" gives
			// "2".
			string l_pageNo = txtbx_pageNo.Text.Substring(0, txtbx_pageNo.Text.LastIndexOf('/'));
			string l_pageCount;
			l_pageCount = m_HTMLPathList.Count.ToString();
			if (l_pageNo != l_pageCount)
			{
				if (l_pageNo != m_HTMLPathList.Count.ToString())
			{
				// Because N counts from 1, index N is the next file: from "2/5" this opens index
				// 2, the third file, and the counter becomes "3/5"; at "5/5" nothing happens.
				generateview(m_HTMLPathList[Convert.ToInt32(l_pageNo)]);
				txtbx_pageNo.Text = (Convert.ToInt32(l_pageNo) + 1).ToString()+ "/" + m_HTMLPathList.Count.ToString();

			}
		}
		}

		private void btn_previous_Click_1(object sender, System.EventArgs e)
		{
			string l_pageNo =  txtbx_pageNo.Text.Substring(0, txtbx_pageNo.Text.LastIndexOf('/'));

            // Page 1 has no predecessor; otherwise index N-2 is the previous file, so "3/5" opens
            // index 1 and shows "2/5".
            if(l_pageNo != "1")
            {
               

			generateview(m_HTMLPathList[Convert.ToInt32(l_pageNo) - 2]);
			txtbx_pageNo.Text = (Convert.ToInt32(l_pageNo) - 1).ToString()+ "/" + m_HTMLPathList.Count.ToString();



		}
		}

		private void txtbx_pageNo_TextChanged(object sender, System.EventArgs e)
		{

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

	}

}

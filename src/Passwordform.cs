/*
 * Asks for a password typed twice and passes it to sendpassevent subscribers once both boxes are
 * filled and match, then closes the dialog. Cancelling, or closing the window without a successful
 * OK, clears the public password field and raises setcheckboxvalue instead. The m_boolval flag,
 * set on success, is how the closed handler tells these two outcomes apart. Handler exceptions are
 * logged through a logger shared by all instances and are not rethrown.
 */
namespace BelveVan
{
    using log4net;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using PrinoVex.Gadgets;

    public partial class Passwordform : Form
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel_main;
        private Panel panel2;
        private Panel panel_top;
        private Label label3;
        private Button btn_OK;
        private Panel panel1;
        private Panel panel4;
        private Button btn_cancel;
        private Panel panel_middle;
        private TextBox txtbox_confirmpass;
        private TextBox txtbox_pass;
        private Label lbl_password;
        private Label label1;
        /// <summary>
        /// Nothing here ever assigns a password to this field; it is only set to null, on cancel
        /// and on a user close.
        /// </summary>
        public string password;
        /// <summary>
        /// Becomes true only after a successful OK and is never reset, so the closed handler skips
        /// setcheckboxvalue for the rest of this instance's life.
        /// </summary>
        private bool m_boolval;
        /// <summary>
        /// Backing delegate for sendpassevent; invoked directly with the confirmed text.
        /// </summary>
        private sendpassword m_sendPassword;
        /// <summary>
        /// Backing delegate for setcheckboxvalue; invoked when the dialog ends without a password.
        /// </summary>
        private setcheckbox m_setCheckbox;
        public static ILog m_objLog4Net;

        /// <summary>
        /// Synchronized accessors lock on the form instance, so concurrent add and remove calls
        /// cannot lose a handler.
        /// </summary>
        public event sendpassword sendpassevent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_sendPassword += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_sendPassword -= value;
            }
        }

        public event setcheckbox setcheckboxvalue
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_setCheckbox += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_setCheckbox -= value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Passwordform()
        {
            this.InitializeComponent();
            this.ResizeRedraw = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_cancel_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_OK_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_OK_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Empty input is checked first. For example, "abc" and "" gives the
                // fill-all-fields alert, "abc" and "abd" gives the mismatch alert, and "abc" and
                // "abc" sends "abc".
                if ((this.txtbox_pass.Text == "") || (this.txtbox_confirmpass.Text == ""))
                {
                    Util.ShowAlert(Message.companyName, Message.productName, "Please enter value for all necessary fields.", Choice.OK, IconType.INFORMATION);
                }
                else if (this.txtbox_confirmpass.Text != this.txtbox_pass.Text)
                {
                    Util.ShowAlert(Message.companyName, Message.productName, "Passwords do not match. Please re-enter the passwords.", Choice.OK, IconType.INFORMATION);
                }
                else if (this.txtbox_pass.Text.Equals(this.txtbox_confirmpass.Text))
                {
                    // If a subscriber throws, the catch below logs the error, and the flag and
                    // Close are skipped, so the dialog stays open.
                    this.m_sendPassword(this.txtbox_confirmpass.Text);
                    // Set before Close so that Passwordform_FormClosed, which checks this flag,
                    // does not also raise setcheckboxvalue.
                    this.m_boolval = true;
                    base.Close();
                }
            }
            catch (Exception exception)
            {
                // Errors are only logged; the user sees no alert and the form remains as it was.
                m_objLog4Net.Error("Passwordform:: btn_OK_Click():: " + exception.Message);
                m_objLog4Net.Error("Stack Strace :: " + exception.StackTrace);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel path: the password is cleared and listeners are told to reset their
                // checkbox before the form closes.
                this.password = null;
                this.m_setCheckbox();
                base.Close();
            }
            catch (Exception exception)
            {
                m_objLog4Net.Error("Passwordform:: btn_cancel_Click():: " + exception.Message);
                m_objLog4Net.Error("Stack Strace :: " + exception.StackTrace);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Passwordform_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Only a user-initiated close clears the password; closes for other reasons, such
                // as application exit, leave the field and listeners untouched.
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    this.password = null;
                    if (!this.m_boolval)
                    {
                        this.m_setCheckbox();
                    }
                }
            }
            catch (Exception exception)
            {
                m_objLog4Net.Error("Passwordform:: Passwordform_FormClosed():: " + exception.Message);
                m_objLog4Net.Error("Stack Strace :: " + exception.StackTrace);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Passwordform_Load(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Passwordform()
        {
            // Runs once per type, so every Passwordform writes to the same named logger.
            m_objLog4Net = LogManager.GetLogger("EPUB_Migrator");
        }

        /// <summary>
        /// Signature of sendpassevent handlers, which receive the confirmed password text.
        /// </summary>
        public delegate void sendpassword(string P_pass);

        public delegate void setcheckbox();
    }
}

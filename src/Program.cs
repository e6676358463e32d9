/*
 * Starts the Windows Forms converter only once, using a named mutex to spot an earlier launch.
 * When the mutex already exists, AlreadyRunning tries to bring another process of the same name
 * forward or alerts the user, and this launch exits; otherwise MainForm runs until closed. The
 * mutex handle is released in the finally block whenever one was obtained.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using PrinoVex;
using BelveVan;
using log4net;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace BelveVan
{
    internal static class Program
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]


        internal extern static IntPtr SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern bool IsIconic(IntPtr hWnd);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);
        [DllImport("user32.dll")]
        internal static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// SetLastError = true lets Marshal.GetLastWin32Error read the code CreateMutex left, which
        /// Main needs to tell a new mutex from an existing one.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern IntPtr CreateMutex(IntPtr lpMutexAttributes, bool bInitialOwner, string lpName
           );
        /// <summary>
        /// Win32 code for a named object that already exists; CreateMutex still returns a valid
        /// handle then, so the handle alone cannot reveal a running copy.
        /// </summary>
        public const int ERROR_ALREADY_EXISTS = 183;

        [DllImport("kernel32.dll", SetLastError = true)]

        public static extern bool ReleaseMutex(IntPtr hMutex);




        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [STAThread]
        static void Main()
        {

            log4net.ILog objlogger = log4net.LogManager.GetLogger("EPUB_Migrator");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);



            IntPtr mutexAttributes = IntPtr.Zero;
            IntPtr mutex = IntPtr.Zero;

            bool flag = false;
            try
            {

                // Every launch uses the same name, so a second launch opens the first one's mutex
                // instead of creating a new one.
                mutex = CreateMutex(mutexAttributes, true, "EPUB to PDF");
                objlogger.Info("Class :: Program::methode:: Main::After CreateMutex");
                if (mutex != IntPtr.Zero)
                {
                    int iGLE = Marshal.GetLastWin32Error();
                    if (iGLE == ERROR_ALREADY_EXISTS && !(flag))
                    {
                        objlogger.Info("Class :: Program::methode:: Main::Inside IF (iGLE == ERROR_ALREADY_EXISTS && !flag)");
                        // If AlreadyRunning activated or alerted about another instance it returns
                        // true and this launch ends quietly; otherwise this launch shows its own
                        // notice and ends.
                        if (AlreadyRunning())
                        {
                            return;
                        }
                        else
                        {
                            flag = true;
                            PrinoVex.Gadgets.Util.ShowAlert(Message.companyName, Message.productName, "There is already another instance of EPUB To PDF Converter running on the machine.", PrinoVex.Gadgets.Choice.OK, PrinoVex.Gadgets.IconType.INFORMATION);
                            return;
                        }
                    }
                }

                // Application.Run blocks until the main form closes; FindAndKillProcess is called
                // afterwards with the EPUBToPDF process name.
                Application.Run(new MainForm());
                PrinoVex.Gadgets.Util.FindAndKillProcess("EPUBToPDF");
            }
            catch (Exception ex)
            {
                objlogger.Error("Program:: Main():: " + ex.Message);
                objlogger.Error("Stack Strace :: " + ex.StackTrace);
            }
            finally
            {
                if (mutex != IntPtr.Zero)
                {
                    ReleaseMutex(mutex);
                }
            }

        }
        /// <summary>
        /// Finds other processes sharing this executable's process name and tries to bring one to
        /// the front. Main calls it before any form exists, so this process has no main window yet
        /// and a non-zero window handle belongs to another instance. Returns true when a window was
        /// activated or an alert shown, false when only this process runs or no usable handle
        /// exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AlreadyRunning()
        {
            log4net.ILog objlogger = log4net.LogManager.GetLogger("EPUB_Migrator");
            Process me = Process.GetCurrentProcess();
            Process[] arrProcesses = Process.GetProcessesByName(me.ProcessName);
            if (arrProcesses.Length > 1)
            {
                for (int i = 0; i < arrProcesses.Length; i++)
                {
                    objlogger.Info("Program::AlreadyRunning()::Inside for loop");
                    IntPtr hWnd;
                    if (arrProcesses[i].Id != me.Id)
                    {
                        hWnd = arrProcesses[i].MainWindowHandle;
                        objlogger.Info("Program::AlreadyRunning()::Inside if (arrProcesses[i].Id != me.Id)");
                        if (arrProcesses.Length >= 2)
                        {
                            // The inner scan takes the first process of that name with a main
                            // window, which need not be process i.
                            foreach (Process process in arrProcesses)
                            {
                                try
                                {
                                    objlogger.Info("Program::AlreadyRunning()::Inside foreach");
                                    hWnd = process.MainWindowHandle;//mainWindowHandle method returns nonzero or intPtr.zero
                                    if ((hWnd != IntPtr.Zero))
                                    {
                                        objlogger.Info("Program::AlreadyRunning()::Inside if (hWnd != IntPtr.Zero) ");
                                        break;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    objlogger.Error("Program:: Main():: " + ex.Message);
                                    objlogger.Error("Stack Strace :: " + ex.StackTrace);
                                }
                            }
                        }

                        if (hWnd != IntPtr.Zero)
                        {
                            try
                            {
                                objlogger.Info("Program::AlreadyRunning()::Inside if (hWnd != IntPtr.Zero) ");
                                // A minimised window is restored first (command 9 restores it) and
                                // then brought to the foreground.
                                if (IsIconic(hWnd))
                                {
                                    ShowWindowAsync(hWnd, 9);
                                }
                                SetForegroundWindow(hWnd);
                                return true;
                            }
                            catch (Exception ex)
                            {
                                objlogger.Error("Program:: Main():: " + ex.Message);
                                objlogger.Error("Stack Strace :: " + ex.StackTrace);
                                // A failure while activating moves on to the next process.
                                continue;
                            }
                        }
                        else
                        {
                            objlogger.Info("Program::AlreadyRunning()::Inside else ");
                            // With no window found, a non-zero process handle for process i leads
                            // to the alert and true; a zero handle returns false.
                            hWnd = arrProcesses[i].Handle;
                            if (hWnd != IntPtr.Zero)
                            {
                                PrinoVex.Gadgets.Util.ShowAlert(Message.companyName, Message.productName, "An instance of this application is already running. Please close the previous instance and launch the application again.", PrinoVex.Gadgets.Choice.OK, PrinoVex.Gadgets.IconType.ERROR);
                                return true;
                            }
                            return false;
                        }
                    }
                }
            }
            return false;
        }

    }
}

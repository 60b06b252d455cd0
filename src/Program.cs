/*
 * Entry point that allows a single running instance and picks an action from the first
 * command-line argument. It either shows the selector dialog or launches an app by its app user
 * model ID through the shared loader. A named mutex held for the whole run keeps a second instance
 * out, and that second instance exits with code 1.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace UWPAppSelector
{
    static class Program
    {
        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr FindWindow(String lpClassName, String lpWindowName);

        [STAThread]
        static void Main(string[] args)
        {

            bool createdNew = true;
            // The mutex name is the product name, so all copies of the product share it. With
            // initiallyOwned true, this process holds the mutex when it created it.
            Mutex mut = new Mutex(true, Application.ProductName, out createdNew);
            if(createdNew == false)
            {
                //multi run is not supported.
                Environment.Exit(1);
                return;
            }

            if (args.Length != 0)
            {
                if(args[0].Equals("-ShowDlgCradle") || args[0].Equals("-ShowDlg"))
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    // When a window of this class exists, the dialog is shown modally with that
                    // window as its owner. Otherwise it runs as an ordinary top-level form.
                    IntPtr parentHwnd = FindWindow("VCCClassName", null);
                    if (parentHwnd != IntPtr.Zero)
                    {
                        Win32WindowImpl win = new Win32WindowImpl(parentHwnd);
                        UWPAppSelectorDialog dialog = new UWPAppSelectorDialog();
                        dialog.ShowDialog(win);
                    }
                    else
                    {
                        Application.Run(new UWPAppSelectorDialog());
                    }

                }
                else if(args[0].Equals("-LaunchApp"))
                {
                    if(args.Length > 1)
                    {
                        string user_model_id = args[1];
                        // Blocks until the launch call completes, because Main returns right after
                        // and the process ends.
                        AppSelector.UWPAPPLoader.Instance.LaunchAppAsync(user_model_id).GetAwaiter().GetResult();
                    }
                }
                else if (args[0].Equals("-LaunchVCT"))
                {
                    if (args.Length > 1)
                    {
                        string user_model_id = args[1];
                        // Same path as -LaunchApp: both options launch the ID given as the second
                        // argument, and a missing second argument does nothing.
                        AppSelector.UWPAPPLoader.Instance.LaunchAppAsync(user_model_id).GetAwaiter().GetResult();
                    }
                }
            }
            // Reached on every path except the early exit, including when no argument was given.
            mut.ReleaseMutex();
        }
    }
    /// <summary>
    /// Wraps a raw window handle so WinForms can accept a window found by FindWindow as a dialog
    /// owner.
    /// </summary>
    internal class Win32WindowImpl : IWin32Window
    {
        private IntPtr m_Handle = IntPtr.Zero;

        public Win32WindowImpl(IntPtr ptr)
        {
            m_Handle = ptr;
        }

        public IntPtr Handle
        {
            get { return m_Handle; }
        }
    }
}

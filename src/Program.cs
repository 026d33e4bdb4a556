/*
 * Starts the monitor as a single instance guarded by a named mutex: a second launch finds the
 * mutex, shows a notice and returns without opening a window. The first launch owns the mutex,
 * prepares a per-user data folder, wires exception handlers, fixes the culture and stops if no
 * supported camera exists. It then optionally shows the splash, registers the .arm file
 * association when absent, loads the color-picker cursor and runs the main MDI window with the
 * command-line arguments.
 */
using Microsoft.Win32;
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using com.calnodex.AdvRtMonitor.controller;
using com.calnodex.AdvRtMonitor.views;
using com.calnodex.AdvRtMonitor.common;

namespace com.calnodex.AdvRtMonitor {
    static class Program {

        #region "Variables"
        /// <summary>
        /// Kept in a static field so the owned mutex stays reachable while the message loop runs.
        /// </summary>
        private static Mutex app_instance;
        private const string mutexName = "ARM.Singleton";

        /// <summary>
        /// Set in Main before the main window exists; falls back to the default cursor when the
        /// resource cannot be loaded.
        /// </summary>
        public static Cursor cursorColorPicker = null;
        #endregion

        #region "Properties"
        /// <summary>
        /// Per-user data folder under LocalApplicationData, created in Main before the
        /// configuration is loaded.
        /// </summary>
        public static string AppPath { get; set; }
        public static mdiMain AppMain { get; set; }
        #endregion

        #region "Events"
        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main(string[] args) {
            // [단일 인스턴스 체크]
            try {
                // 먼저 열린게 있는지 확인
                Mutex.OpenExisting(mutexName);

                // Reached only when the mutex already exists, so Main ends without starting a
                // message loop.
                MessageBox.Show("ARM already executed.");
            } catch (WaitHandleCannotBeOpenedException) {
                // No mutex exists yet, so this process creates it with initial ownership, marking
                // itself as the running instance.
                app_instance = new Mutex(true, mutexName);

                // [AppPath 지정]
                AppPath = Path.Combine(
                    System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData),
                    "GARVOTIX");

                if (!Directory.Exists(AppPath)) {
                    Directory.CreateDirectory(AppPath);
                }

                Application.ThreadException +=
                    new ThreadExceptionEventHandler(Application_ThreadException);
                // Windows Forms accepts this setting only before any control is created, which is
                // why it comes ahead of the splash and main form.
                Application.SetUnhandledExceptionMode(
                    UnhandledExceptionMode.CatchException);

                AppDomain.CurrentDomain.UnhandledException
                    += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);


		        Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // Fixes number and date formatting and UI resources to en-US on the UI thread,
                // whatever the user's regional settings.
                CultureInfo ci = new CultureInfo("en-US");
                System.Threading.Thread.CurrentThread.CurrentCulture = ci;
                System.Threading.Thread.CurrentThread.CurrentUICulture = ci;

                Configurations config = Configurations.GetInstance();

                // With zero supported cameras the program reports it and returns before any form
                // is created.
                if (CameraController.GetSupportedCameraDevices().Count == 0) {
                    MessageBox.Show("No Supported Devices are Found", "Initialize Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                    return;
                }

                OEM oem = OEM.GetInstance();
                // An OEM flagged to show forces the splash on and saves it, then clears and saves
                // the OEM flag so this step is skipped while the flag stays false.
                if (oem.hasOEM() && oem.Show) {
                    config.ShowSplash = true;

                    config.SaveConfiguration();

                    oem.Show = false;
                    oem.SaveOEMInfo();
                }

                frmSplash splash = new frmSplash();
                if (config.ShowSplash) {
                    splash.ShowDialog();
                }

                RegisterFileType();

                try {
                    cursorColorPicker = new Cursor(new System.IO.MemoryStream(Properties.Resources.color_picker));
                } catch (Exception) {
                    cursorColorPicker = Cursors.Default;
                }
                
                // A launch through the registered .arm open command passes the file path as the
                // first argument.
                AppMain = new mdiMain(args);
                Application.Run(AppMain);
            }
            
        }



        /// <summary>
        /// Acts only when HKCR has no .arm key: maps .arm to the ProgID, gives the ProgID a display
        /// name, the executable's first icon and an open command quoting both paths.
        /// </summary>
        private static void RegisterFileType() {
            // [arm] file type 확인
            if (Registry.ClassesRoot.OpenSubKey(".arm", false) == null) {
                string FileType = "NORRORIX-ARM.arm";
                string FileTypeText = "NORRORIX-ARM Document";

                // [실행 파일 위치 구하기]
                string ExePath = System.Reflection.Assembly.GetAssembly(typeof(Program)).GetModules()[0].FullyQualifiedName;

                // 파일 확장자 등록
                RegistryKey key = null;
                try {
                    key = Registry.ClassesRoot.CreateSubKey(".arm");
                    key.SetValue("", FileType);
                    key.Close();

                    key = Registry.ClassesRoot.CreateSubKey(FileType);
                    key.SetValue("", FileTypeText);

                    RegistryKey icon = key.CreateSubKey("DefaultIcon");
                    icon.SetValue("", "\"" + ExePath + "\", 0");
                    icon.Close();

                    key.Close();
                    key = Registry.ClassesRoot.CreateSubKey(FileType + @"\shell\open\command");
                    key.SetValue("", "\"" + ExePath + "\" \"%1\"");
                    key.Close();

                } catch (UnauthorizedAccessException) {
                    // Without write access to HKCR, registration stops silently; keys already
                    // created stay in place.
                    if (key != null)
                        key.Close();
                }
            }   
        }

        private static void CurrentDomain_UnhandledException(object obj, UnhandledExceptionEventArgs e) {
        }

        private static void Application_ThreadException(
            object sender, ThreadExceptionEventArgs e) {
            // Reported as Windows Forms does without a handler: Continue goes on, Quit ends the program.
            if (new ThreadExceptionDialog(e.Exception).ShowDialog() == DialogResult.Abort)
                Application.Exit();
        }
        #endregion
    }
}

/*
 * Starts a Windows Forms bootstrapper and returns a process exit code. Main configures logging,
 * builds a ConfigInstaller from the config path, and lets ParseArguments turn the slash-prefixed
 * options into an Operation plus a free-mode flag. Uninstall only logs license details and returns
 * 0, and Abort returns 1. Otherwise Main sets up the UI and error handlers, runs the trial check
 * when requested, and returns whatever exit code MainForm reports. A startup exception or a failed
 * trial check returns 2, and every method writes to the one static logger.
 */
using System;

namespace Bootstrap
{
    class Launcher : LicenseChecks.LicenseChecker
    {
        /// <summary>
        /// Assigned in the static constructor, so it is ready before Main runs, including in Main's
        /// catch block.
        /// </summary>
        private static EnterpriseDT.Util.Debug.Logger log;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [STAThread()]
        static int Main(string[] args)
        {
            try
            {
                // Runs first so the option lines that ParseArguments logs are written.
                log4net.Config.XmlConfigurator.Configure();
                EnterpriseDT.Util.MsgBox.ApplicationSettings = EnterpriseDT.Net.FtpServer.Properties.Settings.Default;

                var installer = new ConfigInstaller(GetConfigPath());

                // Passed by ref so the parser can set it while also returning the operation.
                bool freeMode = false;
                var operation = ParseArguments(args, installer, ref freeMode);
                // Only Uninstall and Abort leave early; Install falls through to the UI.
                switch (operation)
                {
                    case Operation.Uninstall:
                        LogLicenseInfo(installer.GetDatabasePath());
                        return 0;

                    case Operation.Abort:
                        return 1;
                }

                InitializeApplication();

                // Only true when /t was given; a failed check exits with 2, the same code as a
                // startup error.
                if (installer.GetNeedsActivationKey())
                {
                    if (!HasValidTrialLicense(installer.GetDatabasePath(), true))
                    {
                        return 2;
                    }
                }

                var form = new MainForm(installer);
                form.SetFreeMode(freeMode);
                System.Windows.Forms.Application.Run(form);
                return form.GetExitCode();
            }
            catch (Exception ex)
            {
                log.Error("Cannot start Complete FTP Bootstrapper", ex);
                // Walks to the innermost exception so the dialog shows the root cause; the full
                // chain was already logged above.
                for (; ex.InnerException != null; ex = ex.InnerException) ;
                var msgBox = new EnterpriseDT.Util.MsgBox
                {
                    Icon = System.Windows.Forms.MessageBoxIcon.Error,
                    Text = "Cannot start Complete FTP Bootstrapper.\n\nError: " + ex.Message,
                    Exception = ex
                };
                msgBox.ShowDialog();
                return 2;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Operation ParseArguments(string[] args, ConfigInstaller installer, ref bool freeMode)
        {
            var argsText = new System.Text.StringBuilder("Command-line args:");
            foreach (var arg in args) argsText.Append(" ").Append(arg);
            log.Info(argsText.ToString().Trim());

            var programName = System.IO.Path.GetFileName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            // The colon after m marks it as taking an argument, read through OptArg. For "/t /m
            // path", t sets the activation-key flag, m sets the manager path, then -1 ends the
            // loop with Install.
            var getOpt = new EnterpriseDT.Util.GetOpt(programName, args, 0, "m:tuf", '/');
            var done = false;
            var operation = Operation.Install;

            // Every option is processed, so the last one that sets the operation wins: "/u /x"
            // gives Abort, while "/x /u" gives Uninstall.
            while (!done)
            {
                var option = getOpt.Getopt();
                if (option != -1)
                    log.Info("Option {0}, argument {1}", (char)option, getOpt.OptArg != null ? "\"" + getOpt.OptArg + "\"" : "none");

                switch (option)
                {
                    case 'm':
                        installer.SetManagerPath(getOpt.OptArg);
                        log.Info("Will update CompleteFTP Manager's connection settings: {0}", installer.GetManagerPath());
                        break;

                    case 't':
                        log.Info("Trial installation");
                        installer.SetNeedsActivationKey(true);
                        break;

                    case 'u':
                        log.Info("Uninstalling");
                        operation = Operation.Uninstall;
                        break;

                    case 'f':
                        log.Info("Free mode");
                        freeMode = true;
                        break;

                    case -1:
                        done = true;
                        break;

                    // Sets Abort but keeps looping, so a later option can still replace it.
                    default:
                        log.Error("Error: Invalid command-line argument: " + option);
                        operation = Operation.Abort;
                        break;
                }
            }

            return operation;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void InitializeApplication()
        {
            // Both calls must come before any window is created, which is why they run before
            // MainForm is built.
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            // Sends exceptions from other threads and from the UI thread to the same
            // dialog-and-log path.
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
            System.Windows.Forms.Application.ThreadException += OnThreadException;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            EnterpriseDT.Util.MsgBox.ShowAndLog(null, e.Exception, log);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            EnterpriseDT.Util.MsgBox.ShowAndLog(null, (Exception)e.ExceptionObject, log);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void LogLicenseInfo(string databasePath)
        {
            // Any failure is swallowed so that uninstall still returns 0.
            try
            {
                // Serves as the default that CheckProductionLicense may overwrite through the ref
                // argument.
                var edition = EnterpriseDT.Util.License.Edition.Standard;
                var isProduction = CheckProductionLicense(databasePath, ref edition);
                log.Info("Is production license = " + isProduction + ", edition = " + edition);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Creates the logger under the name "Program" before any static method runs.
        /// </summary>
        static Launcher()
        {
            log = EnterpriseDT.Util.Debug.Logger.GetLogger("Program");
        }
    }
}

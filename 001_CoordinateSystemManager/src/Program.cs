using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace CoordinateSystemManager
{
    static class Program
    {

        public static string HelpAboutCSM = "15534";
        public static string HelpDialogOptions = "15657";

        public static string HelpGroupParametersPage = "16136";

        /// <summary>
        /// Several pages share one help page number, so all Zone pages open the same help topic.
        /// </summary>
        public static string HelpZoneParametersPage = "16121";
        public static string HelpZoneGeoidPage = "16121";
        public static string HelpZoneProjectionPage = "16121";
        public static string HelpZoneShiftGridPage = "16121";

        public static string HelpSiteParametersPage = "16122";
        public static string HelpSiteDatumPage = "16122";
        public static string HelpSiteGeoidPage = "16122";
        public static string HelpSiteLocationPage = "16122";
        public static string HelpSiteGlobalAdjsutmentPage="16122";
        public static string HelpSiteHorizontalAdjustmentPage = "16122";
        public static string HelpSiteVerticalAdjustmentPage = "16122";


        public static string HelpDatumParametersPage = "16123";
        public static string HelpDatumMolodenskyPage = "16123";
        public static string HelpDatumSevenParametersPage = "16123";
        public static string HelpDatumMultipleRegressionPage = "16123";
        public static string HelpDatumGridPage = "16123";

        public static string HelpEllipsoidParametersPage = "16124";

        public static string HelpGridGeoidParametersPage = "16125";
        public static string HelpCalibratedGeoidParametersPage = "16125";




        /// <summary>
        /// Dialog option to control the use of the Safe Setup check-in mode. By default this value is true.
        /// </summary>
        /// <remarks>
        /// This boolean will be used as a session variable only and will not be saved in the CSDC.
        /// </remarks>
        public static bool UseSafeSetupMode = true;

        /// <summary>
        /// Dialog option to control the use of the Automatic Backup feature. By default this value is true.
        /// </summary>
        /// <remarks>
        /// This boolean will be used as a session variable only and will not be saved in the CSDC.
        /// </remarks>
        public static bool UseAutomaticBackupMode = true;

        private static CommandLineEnum DecodeCommandLine(string[] args, out string csdFilename)
        {
            CommandLineEnum actionCommandLine = CommandLineEnum.NONE;

            csdFilename = string.Empty;
            // Fewer than two arguments always means no command-line action, so a switch without a
            // file name opens the editor window.
            if (args.Length >= 2)
            {
                // The match is case-insensitive and only needs the first argument to contain the
                // switch, so "-/upgrade" also matches. UPGRADE is tested first and wins if both
                // switches appear.
                if (args[0].ToUpper().Contains("/UPGRADE"))
                {
                    // Only the second argument is taken as the file name; any further arguments
                    // are ignored.
                    csdFilename = args[1].Trim();
                    return CommandLineEnum.UPGRADE;
                }
                if (args[0].ToUpper().Contains("/SETUP"))
                {
                    csdFilename = args[1].Trim();
                    return CommandLineEnum.SETUP;
                }
            }

            return actionCommandLine;
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            string csdFilename = string.Empty;
            CommandLineEnum actionCommandLine = DecodeCommandLine(args, out csdFilename);

            string forceUICulture = CoordinateSystemManager.Properties.Settings.Default.ForceUICulture;
            if (!String.IsNullOrEmpty(forceUICulture))
            {
                try
                {
                    // Must run before the help directory lookup, because that lookup reads the
                    // current UI culture. The second argument false ignores user overrides of the
                    // culture.
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(forceUICulture, false);
                }
                catch (ArgumentException e)
                {
                    // An unknown culture name is only traced; startup continues with the system UI
                    // culture.
                    Trace.WriteLine(String.Format("This computer does not support the ForcedUICulture {0}. Exception: {1}.", forceUICulture, e.Message), "Culture");
                }
            }

            #region Help Library Initialization
            // Find Help directory. First look in the directory for the current culture, then in the one for its neutral culture, and at last in the invariant one
            String helpFileDirectory = Application.ExecutablePath;
            String executablePath = Path.GetDirectoryName(helpFileDirectory);
            String cultureName = Thread.CurrentThread.CurrentUICulture.Name; // for instance en-US, da-DK etc
            String helpDir = Path.Combine(executablePath, String.Format("{0}\\{1}\\{2}", "Support", cultureName, "Help"));
            if (!Directory.Exists(helpDir))
            {
                // Falls back to the first two letters of the culture name, e.g. "da-DK" gives
                // "da". This assumes the name has at least two characters; the invariant culture's
                // name is empty, so Substring would throw if no culture-specific folder exists.
                helpDir = Path.Combine(executablePath, String.Format("{0}\\{1}\\{2}", "Support", cultureName.Substring(0, 2), "Help"));
                if (!Directory.Exists(helpDir))
                {
                    // Last resort is the "iv" folder; it is not checked, so HelpDirectory may name
                    // a folder that does not exist.
                    helpDir = Path.Combine(executablePath, String.Format("{0}\\{1}\\{2}", "Support", "iv", "Help"));
                }
            }

            VceHelp.HelpDirectory = helpDir;
            VceHelp.HelpWindowTittle = string.Format(CoordinateSystemManager.Properties.Resources.HelpCaptionFormat, AboutBox.AssemblyTitle);
            VceHelp.IndexTopicID = "index";
            VceHelp.LocalLinkPrefix = "Not used in this context";
            VceHelp.HelpWindowIcon = CoordinateSystemManager.Properties.Resources.ApplicationIcon;
#endregion

            bool haveRunOk = false;
            switch (actionCommandLine)
            {
                case CommandLineEnum.NONE:
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new MainForm());
                    break;

                case CommandLineEnum.UPGRADE:
                case CommandLineEnum.SETUP:
                    {
                        // The form is built but not run with Application.Run, so no message loop
                        // or visual styles are set up for command-line actions.
                        MainForm mainForm = new MainForm();
                        haveRunOk = mainForm.PerformFromCommandLine(actionCommandLine, csdFilename);
                        if (!haveRunOk)
                        {
                            // A failed upgrade or setup returns 0 and success returns 1, the
                            // reverse of the usual process exit-code convention, so callers must
                            // treat 1 as success.
                            return 0;
                        }
                        break;
                    }

                default:
                    return 0;
            }
            // Reached after the editor window closes as well as after a successful command-line
            // run, so an interactive session also exits with 1.
            return 1;
        }
    }
}

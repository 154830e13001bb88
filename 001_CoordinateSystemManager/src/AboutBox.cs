/*
 * Fills an About dialog from assembly-level attributes of the assembly that contains AboutBox. The
 * constructor must call InitializeComponent first, because that creates the labels and text box
 * the attribute properties fill. Each static property reads its attribute through reflection and
 * uses only the first match. A missing attribute gives an empty string, except the title, which
 * falls back to the assembly's file name. F1 is caught at form level, since KeyPreview is on, and
 * opens the About help topic.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    /// <summary>
    /// Shows the program's title, version, copyright and description; F1 opens the About help topic.
    /// </summary>
    partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            this.Text = String.Format("About {0}", AssemblyTitle);
            this.labelProductName.Text = AssemblyProduct;
            this.labelVersion.Text = String.Format("Version {0}", typeof(AboutBox).Assembly.GetName().Version);
            this.labelCopyright.Text = AssemblyCopyright;
            this.labelCompanyName.Text = AssemblyCompany;
            this.textBoxDescription.Text = AssemblyDescription;
        }

        /// <summary>
        /// The title attribute of the program's assembly, or its file name when it has none.
        /// </summary>
        public static string AssemblyTitle
        {
            get
            {
                object[] attributes = typeof(AboutBox).Assembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                // An empty title counts as missing, so an assembly marked with a blank title still
                // gets the file-name fallback.
                if (attributes.Length > 0 && ((AssemblyTitleAttribute)attributes[0]).Title != "")
                {
                    return ((AssemblyTitleAttribute)attributes[0]).Title;
                }
                // CodeBase is a URI-style path, and only the bare name is kept, so a code base
                // ending in App.exe yields App.
                return System.IO.Path.GetFileNameWithoutExtension(typeof(AboutBox).Assembly.CodeBase);
            }
        }

        public static string AssemblyDescription
        {
            get
            {
                object[] attributes = typeof(AboutBox).Assembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                // With no description attribute the box stays empty instead of failing on the
                // cast.
                return attributes.Length == 0 ? "" : ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        public static string AssemblyProduct
        {
            get
            {
                object[] attributes = typeof(AboutBox).Assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                return attributes.Length == 0 ? "" : ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public static string AssemblyCopyright
        {
            get
            {
                object[] attributes = typeof(AboutBox).Assembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                return attributes.Length == 0 ? "" : ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        public static string AssemblyCompany
        {
            get
            {
                object[] attributes = typeof(AboutBox).Assembly.GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                return attributes.Length == 0 ? "" : ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }

        private void AboutBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                VceHelp.ShowHelp(Program.HelpAboutCSM);
                // Marking the key handled keeps F1 from also reaching the control that has focus.
                e.Handled = true;
            }
        }
    }
}

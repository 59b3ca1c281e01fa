namespace JSudoku.GUI {
    using System;
    using System.Reflection;
    using System.Windows.Forms;
    using System.IO;
    using JSudoku.Engine;

    internal partial class AboutBox : Form {
        internal static string programName = "JSudoku 1.85";
        internal static string authorPage = "http://puzzles.example/author";
        internal static string programPage = "http://puzzles.example/JSudoku";

        public AboutBox() {
            InitializeComponent();
            // InitializeComponent has to run first, because the controls written to below are
            // created there.
            this.Text = String.Format(System.Globalization.CultureInfo.CurrentCulture, "About {0}", AssemblyTitle);
            labelProductName.Text = AssemblyProduct;
            labelCopyright.Text = AssemblyCopyright;
            labelVersion.Text = String.Format(System.Globalization.CultureInfo.CurrentCulture, "Version {0}", AssemblyVersion);
            textBoxDescription.Text = AssemblyDescription;
        }

        #region Assembly Attribute Accessors

        /// <summary>
        /// Falls back to the assembly's file name without extension when the title attribute is
        /// missing or its text is empty.
        /// </summary>
        public string AssemblyTitle {
            get {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0) {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (!String.IsNullOrEmpty(titleAttribute.Title)) {
                        return titleAttribute.Title;
                    }
                }
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public string AssemblyVersion {
            // Gives all four parts of the version, for example 1.2.0.0.
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        public string AssemblyDescription {
            get {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (attributes.Length == 0) {
                    return string.Empty;
                }
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        public string AssemblyProduct {
            get {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0) {
                    return string.Empty;
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public string AssemblyCopyright {
            get {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0) {
                    return string.Empty;
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        public string AssemblyCompany {
            get {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length == 0) {
                    return string.Empty;
                }
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }
        #endregion
        private void okButton_Click(object sender, EventArgs e) {
            // The designer also gives this button DialogResult.OK, so when the box is shown
            // modally either route ends the dialog.
            Close();
        }

        private void btn_MakeDonation_Click(object sender, EventArgs e) {
            // This button and the opinion button also carry DialogResult.OK from the designer, so
            // a modal about box closes right after the page is launched.
            Utils.LaunchURL("http://puzzles.example/JSudoku/donation.htm");
        }

        private void btn_SendOpinion_Click(object sender, EventArgs e) {
            // A mailto link with a preset subject, handed to the desktop opener so that the user's
            // mail program composes the message.
            Utils.LaunchURL("mailto:author@puzzles.example?subject=Opinion about JSudoku");
        }

        private void labelCopyright_Click(object sender, EventArgs e) {
            Utils.LaunchURL(authorPage);
        }
    }
}

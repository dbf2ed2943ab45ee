/*
 * Dialog for the portal address, which is kept per user in the application's registry key. The
 * text box is filled from the stored value when the dialog opens, and the value is written back
 * only on OK.
 */
using System;
using System.Windows.Forms;

namespace XsltDbClient {
    public partial class Settings : Form {
        public Settings() {
            InitializeComponent();
            txtPortal.Text = Portal;
        }

        /// <summary>
        /// The portal's address, kept for the user between runs.
        /// </summary>
        public static string Portal {
            // Gives an empty string until an address has been saved.
            get { return (string)Application.UserAppDataRegistry.GetValue("Portal", string.Empty); }
            set { Application.UserAppDataRegistry.SetValue("Portal", value); }
        }

        private void btnOK_Click(object sender, EventArgs e) {
            Portal = txtPortal.Text;
        }
    }
}

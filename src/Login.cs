/*
 * Dialog that asks for a user name and a masked password and exposes what was typed as read-only
 * properties.
 */
using System.Windows.Forms;

namespace XsltDbClient {
    public partial class Login : Form {
        public Login() {
            InitializeComponent();
        }

        public string Username {
            get { return txtUsername.Text; }
        }

        public string Password {
            get { return txtPassword.Text; }
        }
    }
}

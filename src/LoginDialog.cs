/*
 * Login form that checks a user number and password through Common.verifyUser, closing with
 * DialogResult.OK on success or Cancel on exit. The last successful user name is kept in mcs.ini
 * beside the executable: Load reads it through GetPrivateProfileString and a successful login
 * writes it back. A caller may set ConnectionString before showing the form; otherwise Load fills
 * it from Configuration. User returns the typed user number for reading after the form closes.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace CommonComponents
{
    public partial class LoginDialog : Form
    {
        public LoginDialog()
        {
            InitializeComponent();
        }
        #region API声明

        [DllImport("kernel32")]
        //写入INI文件
        private static extern long WritePrivateProfileString(string section,
        string key, string val, string filePath);

        [DllImport("kernel32")]
        //读出INI文件
        private static extern int GetPrivateProfileString(string section,
        string key, string def, System.Text.StringBuilder retVal,
        int size, string filePath);

        #endregion
        private string connectionString;               

        public string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; }
        }

        public string User { get { return userno.Text; } }

        private void button1_Click(object sender, EventArgs e)
        {
            Common api = new Common();
            api.ConnectionString=connectionString;
            bool ret=false;
            try
            {

            // Any exception from the check is shown as a message and the form stays open with no
            // result set.
            ret=api.verifyUser(userno.Text, password.Text);
            
            }catch(Exception ex)
            {
                MessageBox.Show(ex.Message,"提示信息");
                return ;
            }
            if (ret)
            {

                // Stored under section Setup, key UserName, so the next Load prefills the box.
                WritePrivateProfileString("Setup", "UserName", userno.Text, System.Windows.Forms.Application.StartupPath + "\\mcs.ini");
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // Wrong credentials leave the form open for another try.
                MessageBox.Show("用户名或者密码错误!", "提示信息");

            }
            
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void userno_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus from the user number to the password, and from there to the login
            // button.
            if (e.KeyChar == 13)
                password.Focus();
        }

        private void password_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                button1.Focus();
        }

        private void LoginDialog_Load(object sender, EventArgs e)
        {
            StringBuilder user = new StringBuilder(255);
            // The empty default leaves the box blank when the file or key is absent; the buffer is
            // 255 characters.
            GetPrivateProfileString("Setup", "UserName", "", user, 255, System.Windows.Forms.Application.StartupPath + "\\mcs.ini");
            userno.Text =user.ToString();
            Configuration config = new Configuration();
            // Filled only when the caller set no connection string before the form loaded.
            if (connectionString == null)
                connectionString = config.GetConnectionString();
             
        }
    }
}

/*
 * Tests LoginDialog with an mcs.ini in the startup folder. The dialog first shows the user name
 * saved there. A valid login, with a password stored through Encrypt, returns OK and writes the
 * new name back to the ini. A second dialog then shows that name and returns Cancel from button2.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CommonComponents.Tests
{
    public class LoginDialogTests
    {
        [Fact]
        public void LoginDialogShowsTheLastUserAndLogsInOrQuits()
        {
            string ini = Path.Combine(Application.StartupPath, "mcs.ini");
            File.WriteAllText(ini, "[Setup]\nUserName=u02\n");
            Db.Fill("[right]", new object[] { "u03", new Configuration().Encrypt("pw3", "TorvoZa") });

            LoginDialog dlg = new LoginDialog();
            dlg.Show();
            Application.DoEvents();
            Assert.Equal("u02", dlg.User);
            Db.Find<TextBox>(dlg, "userno").Text = "u03";
            Db.Find<TextBox>(dlg, "password").Text = "pw3";
            Db.Find<Button>(dlg, "button1").PerformClick();
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            Assert.Equal("u03", dlg.User);
            // The accepted user replaces u02 in the ini, which is why the next dialog starts with
            // u03.
            Assert.Contains("UserName=u03", File.ReadAllText(ini));

            dlg = new LoginDialog();
            dlg.Show();
            Application.DoEvents();
            Assert.Equal("u03", dlg.User);
            Db.Find<Button>(dlg, "button2").PerformClick();
            Assert.Equal(DialogResult.Cancel, dlg.DialogResult);
            File.Delete(ini);
        }
    }
}

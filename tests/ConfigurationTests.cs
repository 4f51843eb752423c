/*
 * Tests Configuration in two ways. Encrypt and EncryptEx are checked with a fixed text and key.
 * GetConnectionString is checked against values written into the registry key it reads, and the
 * previous LoginMode and PassWord are restored and PassWord1 deleted afterwards.
 */
using Microsoft.Win32;
using Xunit;

namespace CommonComponents.Tests
{
    public class ConfigurationTests
    {
        [Fact]
        public void EncryptAndEncryptExTakeEachCharFromTheirOwnTable()
        {
            Configuration c = new Configuration();
            // each char of the result is table[(index of code char - index of text char) mod table length]:
            // for '1' under 'T', Encrypt's table of 97 gives (48-56) mod 97 = 89, '`'; EncryptEx's of 92 gives (48-55) mod 92 = 85, '+'
            Assert.Equal("`7o#k%", c.Encrypt("123456", "TorvoZa"));
            Assert.Equal("+2o0k^", c.EncryptEx("123456", "TorvoZa"));
        }

        [Fact]
        public void GetConnectionStringFollowsTheLoginModeAndPasswords()
        {
            RegistryKey reg = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\MCS\CNString");
            object mode = reg.GetValue("LoginMode"), pwd = reg.GetValue("PassWord");
            string server = "server=" + reg.GetValue("DataSource") + ";database=" + reg.GetValue("Catalog");
            try
            {
                reg.SetValue("LoginMode", "sql");
                reg.SetValue("PassWord", "plain");
                // With only PassWord set, its text goes into pwd unchanged.
                Assert.Equal(server + ";uid=sa;pwd=plain;Connect TimeOut=60;", new Configuration().GetConnectionString());
                reg.SetValue("PassWord1", "123456");
                // Once PassWord1 is set it takes precedence, and pwd carries EncryptEx of it under
                // the same key: 123456 gives +2o0k^ as in the test above.
                Assert.Equal(server + ";uid=sa;pwd=+2o0k^;Connect TimeOut=60;", new Configuration().GetConnectionString());
                reg.SetValue("LoginMode", "Windows");
                // Windows mode replaces uid and pwd with SSPI integrated security.
                Assert.Equal(server + ";Integrated Security=SSPI;Connect TimeOut=60;", new Configuration().GetConnectionString());
            }
            finally
            {
                // Restoring in finally keeps a failed assertion from leaving the machine key
                // changed.
                reg.SetValue("LoginMode", mode);
                reg.SetValue("PassWord", pwd);
                reg.DeleteValue("PassWord1", false);
                reg.Close();
            }
        }
    }
}

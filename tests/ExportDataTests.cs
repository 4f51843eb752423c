using System.IO;
using Xunit;

namespace CommonComponents.Tests
{
    public class ExportDataTests
    {
        [Fact]
        public void XmlExportWritesTheBytesOfBlankXlsCommaSeparated()
        {
            // Mono on Linux takes c:\blank.xls as a file of that name in the working directory
            File.WriteAllBytes(@"c:\blank.xls", new byte[] { 1, 20, 255 });
            try
            {
                new ExportData().doExport(ExportData.ExportDataType.XML, "out.xml");
                Assert.Equal(",1,20,255", File.ReadAllText(@"c:\tt.txt"));
            }
            finally
            {
                File.Delete(@"c:\blank.xls");
                File.Delete(@"c:\tt.txt");
            }
        }
    }
}

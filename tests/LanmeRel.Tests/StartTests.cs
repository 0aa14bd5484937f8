using System.IO;
using System.Windows.Forms;
using N0.N1;
using N0.N3.N9;
using Xunit;

namespace LanmeRel.Tests
{
    public class StartTests
    {
        [Fact]
        public void LogonDialogWithoutKeyFileRefusesTheLogonAndStaysOpen()
        {
            DemoDatabase.LogOn();
            using (T2 dialog = new T2(""))
            {
                dialog.Show();
                FileNotFoundException error = Assert.Throws<FileNotFoundException>(() => dialog.AcceptButton.PerformClick());

                Assert.EndsWith("HelpDesk.key", error.FileName);
                Assert.Equal(T172.Storno, dialog.State);
                Assert.Null(dialog.User);
                Assert.True(dialog.Visible);
            }
        }
    }
}

/*
 * Exercises the licence Login window on its own, pressing its buttons by invoking their protected
 * OnClick methods through Ui.Raise and reading the message texts the Ui timer collects as it
 * closes each box.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PurchaseOrderCreater.Tests
{
    public class LicenceTests
    {
        // Without a valid key the Login window shows the serial and refuses an empty or a wrong key; Cancel ends it.
        [Fact]
        public void LoginRefusesEmptyAndWrongKeysAndCancelEnds()
        {
            using (var ui = new Ui())
            using (var login = new LoginForm())
            {
                login.Show();
                Assert.NotEqual("", login.Controls["textBoxSerial"].Text);
                // An empty key is refused without any message box.
                Ui.Raise(login.Controls["buttonLogin"], "OnClick", System.EventArgs.Empty);
                Assert.Empty(ui.Messages);
                foreach (var key in new[] { "1", "not a number" })
                {
                    login.Controls["textBoxLogin"].Text = key;
                    Ui.Raise(login.Controls["buttonLogin"], "OnClick", System.EventArgs.Empty);
                }
                Assert.Equal(new[] { "The Key is not correct!", "The Key is not correct!" }, ui.Messages);
                Assert.False(login.IsAuthorized);
                // A refused key writes no licence file into the working folder that the Ui
                // constructor made current.
                Assert.False(File.Exists("LicenseKey.txt"));
                Ui.Raise(login.Controls["buttonCancel"], "OnClick", System.EventArgs.Empty);
                Assert.True(login.IsExit);
                Assert.False(login.Visible);
            }
        }
    }
}

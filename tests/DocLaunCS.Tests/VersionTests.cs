/*
 * Opens the version window through its menu handler and checks its label texts for the required
 * library version, the unregistered state and 20件.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DocLaunCS.Tests
{
    public class VersionTests
    {
        [Fact]
        public void VersionMenuShowsRequiredLibraryVersionAndUnregisteredState()
        {
            Ui.Clean();
            DocLaun f = Ui.Start();
            string text = null;
            // The answer gathers every label's text, then returns false so Run closes the window
            // with its first button.
            Ui.Run(() => Ui.Call(f, "meVersion_Click", f, EventArgs.Empty), form => {
                text = string.Join("\n", Ui.Controls(form).OfType<Label>().Select(l => l.Text));
                return false;
            });
            Assert.Contains("必要な NobFileAccLib.dll : Ver1.02.6", text);
            Assert.Contains("ユーザ未登録", text);
            Assert.Contains("20件", text);
            Ui.Exit(f);
        }
    }
}

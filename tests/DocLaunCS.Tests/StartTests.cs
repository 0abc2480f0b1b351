/*
 * Checks that a first start shows the unregistered-user notice, and that exiting writes the
 * settings and data files that a later start reads back, as the window position 123 shows.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace DocLaunCS.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsNoticeAndExitWritesSettingsAndDataFiles()
        {
            Ui.Clean();
            List<string> seen = new List<string>();
            DocLaun f = Ui.Start(seen);
            Assert.Contains(seen, s => s.StartsWith("ユーザ未登録ダイアログ|"));
            f.Left = 123;
            Ui.Exit(f);
            Assert.True(File.Exists(Path.Combine(Ui.Dir, "DocLaunCS.cfg")));
            Assert.True(File.Exists(Path.Combine(Ui.Dir, "DocMaster.lau")));

            // No Clean here, so this start loads the files that the exit above just wrote.
            f = Ui.Start();
            Assert.Equal(123, f.Left);
            Ui.Exit(f);
        }
    }
}

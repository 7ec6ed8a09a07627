using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;

namespace GetUp.Tests
{
    [TestFixture]
    public class OptionsTests : GetUpTest
    {
        [Test]
        public void SavedMelodiesAreUsed()
        {
            // A temp file, so the path names a file that exists.
            string alarm = Path.GetTempFileName();
            this.Start();
            WhenShown("选项", delegate(Form dialog)
            {
                winOPTIONS options = (winOPTIONS)dialog;
                // Checked means the default melody is in use, with its box and button disabled.
                // The click clears the box and enables both.
                Assert.IsTrue(options.chkAMELODY.Checked);
                Assert.IsFalse(options.boxAMELODY.Enabled);
                Call(options.chkAMELODY, "OnClick", EventArgs.Empty);
                Assert.IsTrue(options.boxAMELODY.Enabled);
                Assert.IsTrue(options.btnAMELODY.Enabled);
                options.boxAMELODY.Text = alarm;
                Find<Button>(options, "btn_opt_OK").PerformClick();
            });
            Find<Button>(this.main, "btnOPTIONS").PerformClick();
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\GetUp");
            Assert.AreEqual(alarm, key.GetValue("amelody"));
            // check1 records the cleared box as "0". check2 stays "1", so player2 keeps the
            // bundled emelody file.
            Assert.AreEqual("0", key.GetValue("check1"));
            Assert.AreEqual("1", key.GetValue("check2"));
            Assert.AreEqual(alarm, this.main.player.URL);
            Assert.AreEqual(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.Combine("data", "emelody.mp3")), this.main.player2.URL);
        }

        [Test]
        public void MissingMelodyFallsBackToDefault()
        {
            RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\GetUp");
            // The saved path names no file, so the bundled default is used.
            key.SetValue("amelody", "/no/such/melody.mp3");
            key.SetValue("check1", "0");
            // Run from another folder to show that the default is found from the base directory,
            // not the working directory.
            InFolder(Path.GetTempPath(), delegate { this.Start(); });
            Assert.AreEqual(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.Combine("data", "amelody.mp3")), this.main.player.URL);
        }
    }
}

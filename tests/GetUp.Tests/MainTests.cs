using System;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;

namespace GetUp.Tests
{
    [TestFixture]
    public class MainTests : GetUpTest
    {
        [Test]
        public void StartShowsNowEventsAndTray()
        {
            // With solo false, Main must return without showing any form.
            RunMain(false);
            Assert.AreEqual(0, Application.OpenForms.Count);

            this.Start("Dentist", "Teeth§01.02.2099§09:30");
            DateTime now = DateTime.Now;
            Assert.AreEqual(now.Day, int.Parse(Find<MaskedTextBox>(this.main, "boxDAY").Text));
            // SelectedIndex is zero-based, hence month minus one.
            Assert.AreEqual(now.Month - 1, Find<ComboBox>(this.main, "boxMONTH").SelectedIndex);
            Assert.AreEqual(now.Year.ToString(), Find<MaskedTextBox>(this.main, "boxYEAR").Text);
            Assert.AreEqual(now.Hour, int.Parse(Find<MaskedTextBox>(this.main, "boxHOUR").Text));
            // A tolerance of one minute, since the clock may move on between loading and this
            // check.
            Assert.AreEqual(now.Minute, int.Parse(Find<MaskedTextBox>(this.main, "boxMINUTE").Text), 1);
            CollectionAssert.AreEqual(new[] { "Dentist" }, this.main.boxEVENTS.Items);
            Assert.IsTrue(this.main.tray.Visible);
            Assert.IsNotNull(this.main.tray.Icon);
        }

        [Test]
        public void ArmCountsDownThenRings()
        {
            this.Start();
            // A year ahead: the status counts down in years and the player stays silent.
            Find<MaskedTextBox>(this.main, "boxYEAR").Text = (DateTime.Now.Year + 1).ToString();
            Find<Button>(this.main, "btnSET").PerformClick();
            Assert.IsTrue(this.main.timer.Enabled);
            Assert.IsFalse(Find<MaskedTextBox>(this.main, "boxDAY").Enabled);
            Call(this.main, "timer_Tick", null, EventArgs.Empty);
            Assert.AreEqual("Year(s) before the alarm goes off.", this.main.boxSTATUS.Text);
            Assert.IsFalse(Playing(this.main.player));

            Find<Button>(this.main, "btnUNSET").PerformClick();
            Find<MaskedTextBox>(this.main, "boxYEAR").Text = DateTime.Now.Year.ToString();
            // Current year and minute make the alarm due at once, so the next tick rings.
            Find<MaskedTextBox>(this.main, "boxMINUTE").Text = DateTime.Now.Minute.ToString("00");
            Find<Button>(this.main, "btnSET").PerformClick();
            // Hidden first, to check that ringing shows the window again.
            this.main.Hide();
            Call(this.main, "timer_Tick", null, EventArgs.Empty);
            Assert.AreEqual("GET UP !!!!!", this.main.boxSTATUS.Text);
            Assert.IsTrue(this.main.Visible);
            Assert.IsTrue(Playing(this.main.player));

            Find<Button>(this.main, "btnUNSET").PerformClick();
            // 31 December of last year lies in the past, and it still rings rather than being
            // refused.
            Find<MaskedTextBox>(this.main, "boxDAY").Text = "31";
            Find<ComboBox>(this.main, "boxMONTH").SelectedIndex = 11;
            Find<MaskedTextBox>(this.main, "boxYEAR").Text = (DateTime.Now.Year - 1).ToString();
            Find<MaskedTextBox>(this.main, "boxHOUR").Text = "23";
            Find<MaskedTextBox>(this.main, "boxMINUTE").Text = "59";
            Find<Button>(this.main, "btnSET").PerformClick();
            Call(this.main, "timer_Tick", null, EventArgs.Empty);
            Assert.AreEqual("GET UP !!!!!", this.main.boxSTATUS.Text);
        }

        [Test]
        public void DisarmStopsAlarm()
        {
            this.Start();
            // The fields default to now, so arming without changes rings at the first tick.
            Find<Button>(this.main, "btnSET").PerformClick();
            Call(this.main, "timer_Tick", null, EventArgs.Empty);
            Assert.IsTrue(Playing(this.main.player));
            Find<Button>(this.main, "btnUNSET").PerformClick();
            Assert.IsFalse(this.main.timer.Enabled);
            Assert.IsFalse(Playing(this.main.player));
            Assert.AreEqual("", this.main.boxSTATUS.Text);
            Assert.IsTrue(Find<MaskedTextBox>(this.main, "boxDAY").Enabled);
            Assert.IsTrue(Find<Button>(this.main, "btnSET").Enabled);

            // The tray arms and disarms like the buttons. tray_arm is disabled while armed and
            // enabled again after disarming.
            this.TrayItem("tray_arm_set").PerformClick();
            Assert.IsTrue(this.main.timer.Enabled);
            this.TrayItem("tray_unarm").PerformClick();
            Assert.IsFalse(this.main.timer.Enabled);
            Assert.IsTrue(this.TrayItem("tray_arm").Enabled);
        }

        [Test]
        public void TrayArmsWithItsDateAndTime()
        {
            this.Start();
            // The tray takes the date as dd.MM.yyyy and the time as HH:mm.
            this.TrayItem("tray_arm_date").Text = "01.01." + (DateTime.Now.Year + 1);
            this.TrayItem("tray_arm_time").Text = "07:30";
            this.TrayItem("tray_arm_set").PerformClick();
            Assert.IsTrue(this.main.timer.Enabled);
            Assert.IsFalse(this.TrayItem("tray_arm").Enabled);
            Assert.IsFalse(Find<Button>(this.main, "btnSET").Enabled);
            Call(this.main, "timer_Tick", null, EventArgs.Empty);
            Assert.AreEqual("Year(s) before the alarm goes off.", this.main.boxSTATUS.Text);
        }

        [Test]
        public void TrayShowsAndHidesWindow()
        {
            this.Start();
            this.TrayItem("tray_hide").PerformClick();
            Assert.IsFalse(this.main.Visible);
            this.TrayItem("tray_show").PerformClick();
            Assert.IsTrue(this.main.Visible);
            // Each left double-click toggles the visibility.
            Call(this.main, "tray_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Assert.IsFalse(this.main.Visible);
            Call(this.main, "tray_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Assert.IsTrue(this.main.Visible);
        }

        [Test]
        public void ExitAndEscapeQuit()
        {
            this.main = new winMAIN();
            // Application.Run gives a real message loop, which Exit and Escape must end. The
            // handler fires once main is shown under its own title.
            WhenShown(this.main.Text, delegate { this.TrayItem("tray_exit").PerformClick(); });
            Application.Run(this.main);
            Assert.IsFalse(this.main.Visible);

            this.main = new winMAIN();
            // ProcessCmdKey is called directly with Escape, as if the key were pressed.
            WhenShown(this.main.Text, delegate(Form form) { Call(form, "ProcessCmdKey", new Message(), Keys.Escape); });
            Application.Run(this.main);
            Assert.IsFalse(this.main.Visible);
        }

        [Test]
        public void AboutOpensAndCloses()
        {
            this.Start();
            string shown = null;
            WhenShown("关于", delegate(Form about)
            {
                foreach (Control control in about.Controls)
                {
                    // Each control's text followed by '|', so the checks below can match whole
                    // entries.
                    shown += control.Text + "|";
                }
                Find<Button>(about, "btnOK").PerformClick();
            });
            Find<Button>(this.main, "btnABOUT").PerformClick();
            StringAssert.Contains("Get Up!|", shown);
            StringAssert.Contains("1.0.0.0", shown);
            StringAssert.Contains("www.sample-community.example", shown);

            bool closed = false;
            // closed shows that the tray entry opened the same modal dialog and that it was
            // handled before PerformClick returned.
            WhenShown("关于", delegate(Form about) { Find<Button>(about, "btnOK").PerformClick(); closed = true; });
            this.TrayItem("tray_about").PerformClick();
            Assert.IsTrue(closed);
        }
    }
}

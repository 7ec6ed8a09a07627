using System;
using System.Windows.Forms;
using NUnit.Framework;

namespace GetUp.Tests
{
    [TestFixture]
    public class EventTests : GetUpTest
    {
        /// <summary>
        /// Opens the add dialog and fills it in. When expectedBox is given, a box with that title
        /// must appear after OK, and it is closed. If OK leaves the dialog open, Cancel is clicked
        /// so the modal loop ends and the test can go on.
        /// </summary>
        private void AddEvent(string title, string message, string expectedBox)
        {
            // Armed before the click because the dialog is modal, so PerformClick does not return
            // until it closes.
            WhenShown("Add event", delegate(Form dialog)
            {
                winEVENT window = (winEVENT)dialog;
                // The date box starts at today's date, in dd.MM.yyyy.
                Assert.AreEqual(Today(), window.box_evt_date.Text);
                window.box_evt_TITLE.Text = title;
                window.box_evt_MESSAGE.Text = message;
                if (expectedBox != null)
                {
                    // Armed before OK, because the box that OK shows is modal too.
                    WhenShown(expectedBox, delegate(Form box) { box.Close(); });
                }
                window.btn_evt_OK.PerformClick();
                // A refused entry keeps the dialog visible. Without Cancel the modal loop would
                // never return.
                if (dialog.Visible)
                {
                    window.btn_evt_CANCEL.PerformClick();
                }
            });
            Find<Button>(this.main, "btnADDEVENT").PerformClick();
        }

        [Test]
        public void AddSavesEvent()
        {
            this.Start();
            this.AddEvent("Dentist", "Teeth", null);
            CollectionAssert.AreEqual(new[] { "Dentist" }, this.main.boxEVENTS.Items);
            // The stored value is message, date and time joined by '§'. Only the prefix is checked
            // because the time depends on the clock.
            StringAssert.StartsWith("Teeth§" + Today() + "§", this.main.regevt.GetValue("Dentist").ToString());
        }

        [Test]
        public void AddRefusesEmptyOrExistingTitleAndCancelClears()
        {
            // Start takes name/value pairs for the Events key.
            this.Start("Dentist", "Teeth§01.02.2099§09:30");
            this.AddEvent("", "Teeth", "事件标题");
            this.AddEvent("Gym", "", "事件标题");
            // A title that already exists is refused, and the stored value stays as it was, as
            // checked below.
            this.AddEvent("Dentist", "Again", "ERROR");
            CollectionAssert.AreEqual(new[] { "Dentist" }, this.main.boxEVENTS.Items);
            Assert.AreEqual("Teeth§01.02.2099§09:30", this.main.regevt.GetValue("Dentist"));
            // After the refused attempts, a fresh dialog must open with empty title and message.
            WhenShown("Add event", delegate(Form dialog)
            {
                winEVENT window = (winEVENT)dialog;
                Assert.AreEqual("", window.box_evt_TITLE.Text);
                Assert.AreEqual("", window.box_evt_MESSAGE.Text);
                window.btn_evt_CANCEL.PerformClick();
            });
            Find<Button>(this.main, "btnADDEVENT").PerformClick();
        }

        [Test]
        public void DeleteRemovesSelectedEventEachTime()
        {
            this.Start("A", "a§01.02.2099§09:30", "B", "b§01.02.2099§09:30", "C", "c§01.02.2099§09:30");
            // With nothing selected, the click removes nothing.
            Find<Button>(this.main, "btnDELEVENT").PerformClick();
            Assert.AreEqual(3, this.main.boxEVENTS.Items.Count);
            // Leaving the block disposes the timer if no ERROR box appeared, so it cannot fire
            // during a later test.
            using (WhenShown("ERROR", delegate(Form box) { box.Close(); }))
            {
                this.main.boxEVENTS.SelectedItem = "A";
                Find<Button>(this.main, "btnDELEVENT").PerformClick();
                this.main.boxEVENTS.SelectedItem = "C";
                Find<Button>(this.main, "btnDELEVENT").PerformClick();
            }
            CollectionAssert.AreEqual(new[] { "B" }, this.main.boxEVENTS.Items);
            CollectionAssert.AreEqual(new[] { "B" }, this.main.regevt.GetValueNames());
        }

        [Test]
        public void OpenedEventIsSavedWhenChanged()
        {
            this.Start("Dentist", "Teeth§01.02.2099§09:30");
            this.main.boxEVENTS.SelectedItem = "Dentist";
            Call(this.main, "boxEVENTS_DoubleClick", null, EventArgs.Empty);
            winEVENT window = null;
            // The double-click opens the window without a modal loop, so it is looked up among the
            // open forms after the call returns.
            foreach (Form form in Application.OpenForms)
            {
                window = form as winEVENT ?? window;
            }
            Assert.IsTrue(window.Visible);
            // An opened event has no OK. CLOSE saves the changed title and time.
            Assert.IsFalse(window.btn_evt_OK.Visible);
            Assert.AreEqual("Teeth", window.box_evt_MESSAGE.Text);
            window.box_evt_TITLE.Text = "Doctor";
            window.box_evt_time.Text = "10:45";
            window.btn_evt_CLOSE.PerformClick();
            // The rename replaces the old name; it does not add a second entry.
            CollectionAssert.AreEqual(new[] { "Doctor" }, this.main.boxEVENTS.Items);
            Assert.AreEqual("Teeth§01.02.2099§10:45", this.main.regevt.GetValue("Doctor"));
        }

        [Test]
        public void DueEventNotifiesAndCompletes()
        {
            // Built from the current date, so "Later" is never due on this run.
            string tomorrow = DateTime.Now.AddDays(1).ToString("dd.MM.yyyy");
            this.Start("Wake", "Rise§13.01.2020§07:05", "Later", "Not yet§" + tomorrow + "§07:05");
            string shown = null;
            bool playing = false;
            WhenShown("Event notification", delegate(Form dialog)
            {
                winEVENT window = (winEVENT)dialog;
                shown = window.box_evt_TITLE.Text + "|" + window.box_evt_MESSAGE.Text + "|" + window.box_evt_date.Text + "|" + window.box_evt_time.Text;
                // Sampled while the notification is open. After CLOSE the player must be stopped.
                playing = Playing(this.main.player2);
                window.btn_evt_CLOSE.PerformClick();
            });
            Call(this.main, "timer_events_Tick", null, EventArgs.Empty);
            Assert.AreEqual("Wake|Rise|13.01.2020|07:05", shown);
            Assert.IsTrue(playing);
            Assert.IsFalse(Playing(this.main.player2));
            Assert.AreEqual(0xffff, this.main.player2.playCount);
            // The due event is stored again under its title plus " - COMPLETE". The event that is
            // not due keeps its name.
            CollectionAssert.AreEquivalent(new[] { "Later", "Wake - COMPLETE" }, this.main.regevt.GetValueNames());
            Assert.AreEqual("Rise§13.01.2025§07:05", this.main.regevt.GetValue("Wake - COMPLETE"));
        }
    }
}

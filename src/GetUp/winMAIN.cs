/*
 * Runs a tray-resident alarm clock and event reminder from one Windows Forms window. The user arms
 * a single alarm from the date and time boxes or from the tray menu; Arm copies those values into
 * five integer fields, and a one-second timer compares the clock against them, showing the window
 * and playing the alarm melody once that moment is reached. Reminders are stored as values under a
 * LocalMachine registry key, each named by its title and holding message§date§time. A second
 * timer, enabled from start-up, parses them, pops a notification for each one that is due and
 * renames it as complete. Melody choices are read from the parent key at start-up, and a version
 * check runs asynchronously.
 */
namespace GetUp
{
    using Microsoft.Win32;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using WMPLib;

    public class winMAIN : Form
    {
        /// <summary>
        /// Alarm target parts, filled by Vars and compared every second by timer_Tick; Vars(0) sets
        /// them all to zero when the alarm is unarmed.
        /// </summary>
        private int day;
        private IContainer components;
        private Button btnABOUT;
        private Button btnADDEVENT;
        private Button btnDELEVENT;
        private Button btnOPTIONS;
        private Button btnSET;
        private Button btnUNSET;
        private ComboBox boxMONTH;
        private MaskedTextBox boxDAY;
        public ListBox boxEVENTS;
        public TextBox boxSTATUS;
        private MaskedTextBox boxYEAR;
        private MaskedTextBox boxHOUR;
        private MaskedTextBox boxMINUTE;
        private int minute;
        private int month;
        /// <summary>
        /// Alarm sound; Melodies points it at either the user's file or the bundled one.
        /// </summary>
        public WindowsMediaPlayerClass player = new WindowsMediaPlayerClass();
        /// <summary>
        /// Event-notification sound; the constructor sets a play count of 0xffff so it repeats
        /// instead of playing once.
        /// </summary>
        public WindowsMediaPlayerClass player2 = new WindowsMediaPlayerClass();
        /// <summary>
        /// Base directory used to find the bundled melodies under its data folder.
        /// </summary>
        private string path = AppDomain.CurrentDomain.BaseDirectory;
        public static RegistryKeyPermissionCheck regperm = RegistryKeyPermissionCheck.ReadWriteSubTree;
        private int hour;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private int year;
        /// <summary>
        /// Parent key holding melody settings; Register closes and replaces it, so other code must
        /// not keep an older reference to it.
        /// </summary>
        public RegistryKey registry = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\GetUp", regperm);
        /// <summary>
        /// Each value name is an event title, and each value is message§date§time, as written by
        /// AddEvent and split by GetData.
        /// </summary>
        public RegistryKey regevt = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\GetUp\Events", regperm);
        /// <summary>
        /// Incremented once for each event that timer_events_Tick fires.
        /// </summary>
        public int trigger = 0;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private winOPTIONS win_OPTIONS;
        private winEVENT win_EVENTS;
        /// <summary>
        /// Snapshot of event names taken at the start of each events tick, so values renamed during
        /// the loop are not revisited in the same pass.
        /// </summary>
        private string[] vEventsTitle;
        private ContextMenuStrip tray_menu;
        private ToolStripMenuItem tray_arm;
        private ToolStripTextBox tray_arm_time;
        private ToolStripMenuItem tray_arm_set;
        private ToolStripTextBox tray_arm_date;
        private ToolStripMenuItem tray_unarm;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tray_show;
        private ToolStripMenuItem tray_hide;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tray_exit;
        private ToolStripMenuItem tray_about;
        public NotifyIcon tray;
        public System.Windows.Forms.Timer timer;
        public System.Windows.Forms.Timer timer_events;

        /// <summary>
        /// Order matters: controls must exist before SetData fills them, autoStart is off so that
        /// assigning URLs in Melodies does not start playback, and both dialogs must exist before
        /// SetData(3) and Melodies write into their controls.
        /// </summary>
        public winMAIN()
        {
            this.InitializeComponent();
            this.player.autoStart = false;
            this.player2.autoStart = false;
            this.player2.playCount = 0xffff;
            this.win_EVENTS = new winEVENT(this, 0);
            this.win_OPTIONS = new winOPTIONS(this);
            this.SetData(1);
            this.SetData(2);
            this.SetData(3);
            this.SyncEvents();
            this.Melodies();
            this.CheckVersion();
        }

        /// <summary>
        /// Reads the VersionUrl app setting and starts a download that returns to
        /// updater_DownloadStringCompleted; a missing setting makes the Uri constructor throw, and
        /// the empty catch swallows that, so start-up carries on without a check.
        /// </summary>
        public void CheckVersion()
        {
            try
            {
                System.Net.WebClient client = new System.Net.WebClient();
                Uri address = new Uri(System.Configuration.ConfigurationManager.AppSettings["VersionUrl"]);
                client.DownloadStringCompleted += new System.Net.DownloadStringCompletedEventHandler(this.updater_DownloadStringCompleted);
                client.DownloadStringAsync(address);
            }
            catch
            {
            }
        }

        private void updater_DownloadStringCompleted(object sender, System.Net.DownloadStringCompletedEventArgs e)
        {
            try
            {
                int result = Convert.ToInt32(e.Result);
                int localinfo = int.Parse(System.Windows.Forms.Application.ProductVersion.Replace(".", ""));
                if ((result > localinfo) && (MessageBox.Show("这个新事件是可用的, 请想更新?", "新的更新", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                {
                    winUPDATE update = new winUPDATE();
                    update.ShowDialog();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reopens the parent key first. A missing value comes back as the default false, whose
        /// text is "False", so it never equals "0" and the bundled melody is used. A custom file is
        /// used only when its check flag is "0" and the file exists; otherwise the data folder's
        /// mp3 is loaded and the options dialog locks its path box and browse button.
        /// </summary>
        public void Melodies()
        {
            this.Register(0);
            string Amelody = this.registry.GetValue("amelody", false).ToString();
            string Emelody = this.registry.GetValue("emelody", false).ToString();
            string check1 = this.registry.GetValue("check1", false).ToString();
            string check2 = this.registry.GetValue("check2", false).ToString();
            this.win_OPTIONS.boxAMELODY.Text = Amelody;
            this.win_OPTIONS.boxEMELODY.Text = Emelody;
            if ((check1 == "0") && File.Exists(Amelody))
            {
                this.player.URL = Amelody;
                this.win_OPTIONS.chkAMELODY.Checked = false;
                this.win_OPTIONS.boxAMELODY.Enabled = true;
                this.win_OPTIONS.boxAMELODY.Text = Amelody;
                this.win_OPTIONS.btnAMELODY.Enabled = true;
            }
            else
            {
                this.player.URL = Path.Combine(this.path, Path.Combine("data", "amelody.mp3"));
                this.win_OPTIONS.chkAMELODY.Checked = true;
                this.win_OPTIONS.boxAMELODY.Enabled = false;
                this.win_OPTIONS.boxAMELODY.Text = Amelody;
                this.win_OPTIONS.btnAMELODY.Enabled = false;
            }
            if ((check2 == "0") && File.Exists(Emelody))
            {
                this.player2.URL = Emelody;
                this.win_OPTIONS.chkEMELODY.Checked = false;
                this.win_OPTIONS.boxEMELODY.Enabled = true;
                this.win_OPTIONS.boxEMELODY.Text = Emelody;
                this.win_OPTIONS.btnEMELODY.Enabled = true;
            }
            else
            {
                this.player2.URL = Path.Combine(this.path, Path.Combine("data", "emelody.mp3"));
                this.win_OPTIONS.chkEMELODY.Checked = true;
                this.win_OPTIONS.boxEMELODY.Enabled = false;
                this.win_OPTIONS.boxEMELODY.Text = Emelody;
                this.win_OPTIONS.btnEMELODY.Enabled = false;
            }
        }

        /// <summary>
        /// Closes the current parent key and reopens it: 0 opens the root GetUp key, 1 opens its
        /// Events subkey. Any other value leaves the field holding the closed key.
        /// </summary>
        public void Register(int val)
        {
            if (this.registry != null)
            {
                this.registry.Close();
            }
            if (val == 0)
            {
                this.registry = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\GetUp", regperm);
            }
            else if (val == 1)
            {
                this.registry = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\GetUp\Events", regperm);
            }
        }

        /// <summary>
        /// Rebuilds the list from the registry value names; the list box is sorted, so items appear
        /// alphabetically rather than in creation order.
        /// </summary>
        public void SyncEvents()
        {
            this.boxEVENTS.Items.Clear();
            this.boxEVENTS.Items.AddRange(this.regevt.GetValueNames());
        }

        /// <summary>
        /// Writes one value named by the dialog's title; an existing title is overwritten instead
        /// of duplicated. A § typed into the message would move GetData's split points.
        /// </summary>
        public void AddEvent()
        {
            try
            {
                this.regevt.SetValue(this.win_EVENTS.box_evt_TITLE.Text, this.win_EVENTS.box_evt_MESSAGE.Text + "§" + this.win_EVENTS.box_evt_date.Text + "§" + this.win_EVENTS.box_evt_time.Text);
                this.SyncEvents();
            }
            catch (Exception exception)
            {
                MessageBox.Show("ERROR: " + exception.ToString(), "ERROR");
            }
        }

        private void btnSET_Click(object sender, EventArgs e)
        {
            this.Arm(1, 1);
        }

        private void btnUNSET_Click(object sender, EventArgs e)
        {
            this.Arm(0, 0);
        }

        private void btnABOUT_Click(object sender, EventArgs e)
        {
            new About().ShowDialog();
        }

        /// <summary>
        /// Fires once per second while armed. Once the alarm is due, the window is shown and play
        /// is called on every tick until Arm(0, 0) stops the timer.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            // now and the alarm read as yyyyMMddHHmm numbers: once now reaches the alarm, it rings
            bool passed = (((now.Year * 100L + now.Month) * 100 + now.Day) * 100 + now.Hour) * 100 + now.Minute >= (((this.year * 100L + this.month) * 100 + this.day) * 100 + this.hour) * 100 + this.minute;
            // If the alarm has not been reached, the cascade reports the first field still short:
            // with the year reached but the month below the alarm month, the status says months
            // remain.
            if (now.Year >= this.year)
            {
                if (passed || now.Month >= this.month)
                {
                    if (passed || now.Day >= this.day)
                    {
                        if (passed || now.Hour >= this.hour)
                        {
                            if (passed || now.Minute >= this.minute)
                            {
                                base.Show();
                                this.player.play();
                                this.boxSTATUS.Text = "GET UP !!!!!";
                            }
                            else
                            {
                                this.boxSTATUS.Text = "Minute(s) before the alarm goes off.";
                            }
                        }
                        else
                        {
                            this.boxSTATUS.Text = "Hour(s) before the alarm goes off.";
                        }
                    }
                    else
                    {
                        this.boxSTATUS.Text = "Day(s) before the alarm goes off.";
                    }
                }
                else
                {
                    this.boxSTATUS.Text = "Month(s) before the alarm goes off.";
                }
            }
            else
            {
                this.boxSTATUS.Text = "Year(s) before the alarm goes off.";
            }
        }

        /// <summary>
        /// 0 zeroes the target, 1 reads the form boxes (month is SelectedIndex + 1, so index 0 is
        /// month 1), and 2 slices the tray text by position. Convert.ToInt32 throws FormatException
        /// on text that is not numeric.
        /// </summary>
        private void Vars(int val)
        {
            if (val == 0)
            {
                this.day = 0;
                this.month = 0;
                this.year = 0;
                this.hour = 0;
                this.minute = 0;
            }
            else if (val == 1)
            {
                this.day = Convert.ToInt32(this.boxDAY.Text);
                this.month = this.boxMONTH.SelectedIndex + 1;
                this.year = Convert.ToInt32(this.boxYEAR.Text);
                this.hour = Convert.ToInt32(this.boxHOUR.Text);
                this.minute = Convert.ToInt32(this.boxMINUTE.Text);
            }
            else if (val == 2)
            {
                // For "dd.MM.yyyy", Remove(2) keeps characters 0–1 as the day, Remove(0,
                // 3).Remove(2) takes 3–4 as the month, and Remove(0, 6) takes the rest as the
                // year; the time "HH:mm" splits the same way at 2 and 3.
                this.day = Convert.ToInt32(this.tray_arm_date.Text.Remove(2));
                this.month = Convert.ToInt32(this.tray_arm_date.Text.Remove(0, 3).Remove(2));
                this.year = Convert.ToInt32(this.tray_arm_date.Text.Remove(0, 6));
                this.hour = Convert.ToInt32(this.tray_arm_time.Text.Remove(2));
                this.minute = Convert.ToInt32(this.tray_arm_time.Text.Remove(0, 3));
            }
        }

        /// <summary>
        /// Escape ends the whole application from any focused control, not just this window.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Application.Exit();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tray_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.Visible = !this.Visible;
        }

        /// <summary>
        /// Prefills one set of inputs with the current moment: 1 fills the main form boxes, 2 fills
        /// the tray's "dd.MM.yyyy" and "HH:mm" boxes that Vars(2) parses, and 3 fills the event
        /// dialog.
        /// </summary>
        private void SetData(int val)
        {
            if (val == 1)
            {
                this.boxDAY.Text = this.TwoDigits(DateTime.Now.Day.ToString());
                this.boxYEAR.Text = this.TwoDigits(DateTime.Now.Year.ToString());
                this.boxHOUR.Text = this.TwoDigits(DateTime.Now.Hour.ToString());
                this.boxMINUTE.Text = this.TwoDigits(DateTime.Now.Minute.ToString());
                this.boxMONTH.SelectedIndex = DateTime.Now.Month - 1;
            }
            else if (val == 2)
            {
                this.tray_arm_date.Text = this.TwoDigits(DateTime.Now.Day.ToString()) + "." + this.TwoDigits(DateTime.Now.Month.ToString()) + "." + this.TwoDigits(DateTime.Now.Year.ToString());
                this.tray_arm_time.Text = this.TwoDigits(DateTime.Now.Hour.ToString()) + ":" + this.TwoDigits(DateTime.Now.Minute.ToString());
            }
            else if (val == 3)
            {
                this.win_EVENTS.box_evt_date.Text = this.TwoDigits(DateTime.Now.Day.ToString()) + "." + this.TwoDigits(DateTime.Now.Month.ToString()) + "." + this.TwoDigits(DateTime.Now.Year.ToString());
                this.win_EVENTS.box_evt_time.Text = this.TwoDigits(DateTime.Now.Hour.ToString()) + ":" + this.TwoDigits(DateTime.Now.Minute.ToString());
            }
        }

        /// <summary>
        /// Left-pads a single character with "0", so "7" becomes "07". Longer text is returned
        /// unchanged, and an empty string becomes "0".
        /// </summary>
        public string TwoDigits(string val)
        {
            if (val.Length < 2)
            {
                return ("0" + val);
            }
            return val;
        }

        /// <summary>
        /// Pads to three characters: "7" becomes "007" and "42" becomes "042"; three or more
        /// characters pass through unchanged.
        /// </summary>
        public string ThreeDigits(string val)
        {
            if (val.Length >= 3)
            {
                return val;
            }
            if (val.Length >= 2)
            {
                return ("0" + val);
            }
            return ("00" + val);
        }

        private void tray_arm_set_Click(object sender, EventArgs e)
        {
            this.Arm(1, 2);
        }

        private void tray_show_Click(object sender, EventArgs e)
        {
            base.Show();
        }

        private void tray_hide_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void tray_exit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Minimizing sends the window to the tray. The state is reset to Normal before hiding so
        /// that a later Show brings back a full-size window.
        /// </summary>
        private void winMAIN_Resize(object sender, EventArgs e)
        {
            if (base.WindowState == FormWindowState.Minimized)
            {
                base.WindowState = FormWindowState.Normal;
                this.Hide();
            }
            else if (base.ShowInTaskbar)
            {
                base.Show();
            }
        }

        /// <summary>
        /// In the armed branch, Vars runs before the timer starts so the first tick sees the new
        /// target. In the unarmed branch, the timer stops before Vars(0) zeroes the target, because
        /// any tick against all-zero fields would count as passed and ring.
        /// </summary>
        private void Arm(int state, int vars)
        {
            if (state == 1)
            {
                this.tray_arm.Enabled = false;
                this.tray_unarm.Enabled = true;
                this.btnSET.Enabled = false;
                this.btnUNSET.Enabled = true;
                this.boxDAY.Enabled = false;
                this.boxMONTH.Enabled = false;
                this.boxYEAR.Enabled = false;
                this.boxHOUR.Enabled = false;
                this.boxMINUTE.Enabled = false;
                this.Vars(vars);
                this.timer.Enabled = true;
                this.timer.Start();
            }
            else if (state == 0)
            {
                this.tray_arm.Enabled = true;
                this.tray_unarm.Enabled = false;
                this.btnSET.Enabled = true;
                this.btnUNSET.Enabled = false;
                this.boxDAY.Enabled = true;
                this.boxMONTH.Enabled = true;
                this.boxYEAR.Enabled = true;
                this.boxHOUR.Enabled = true;
                this.boxMINUTE.Enabled = true;
                this.timer.Stop();
                this.timer.Enabled = false;
                this.Vars(vars);
                this.player.stop();
                this.boxSTATUS.Text = "";
            }
        }

        /// <summary>
        /// Reuses the single win_EVENTS instance, switching it to add mode and refreshing its date
        /// and time to now before each modal showing.
        /// </summary>
        private void btnADDEVENT_Click(object sender, EventArgs e)
        {
            this.EventSetup(1, this.win_EVENTS);
            this.SetData(3);
            this.win_EVENTS.ShowDialog(this);
        }

        private void tray_unarm_Click(object sender, EventArgs e)
        {
            this.Arm(0, 0);
        }

        private void tray_about_Click(object sender, EventArgs e)
        {
            new About().ShowDialog();
        }

        private void btnDELEVENT_Click(object sender, EventArgs e)
        {
            // List items are the registry value names themselves, so the selected text deletes
            // exactly that event.
            if (this.boxEVENTS.SelectedItem != null)
            {
                try
                {
                    this.regevt.DeleteValue(this.boxEVENTS.SelectedItem.ToString());
                    this.SyncEvents();
                }
                catch (Exception exception)
                {
                    MessageBox.Show("ERROR: " + exception.ToString(), "ERROR");
                }
            }
        }

        /// <summary>
        /// A single try wraps the whole loop, so one entry that fails to split or parse abandons
        /// the remaining entries for this tick, and they are retried a second later.
        /// </summary>
        private void timer_events_Tick(object sender, EventArgs e)
        {
            try
            {
                this.vEventsTitle = this.regevt.GetValueNames();
                int number = 0;
                while (number < this.vEventsTitle.Length)
                {
                    DateTime now = DateTime.Now;
                    // The stored date and time must match "dd.MM.yyyy HH:mm" exactly under the
                    // invariant culture, so single-digit days or hours without padding fail to
                    // parse.
                    DateTime dt = DateTime.ParseExact(this.GetData("date", this.vEventsTitle[number]).Replace(",", ".") + " " + this.GetData("time", this.vEventsTitle[number]).Replace(",", "/"), "dd.MM.yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture);
                    if (dt <= now)
                    {
                        this.trigger++;
                        winEVENT win_Events = new winEVENT(this, 1);
                        this.EventSetup(2, win_Events);
                        win_Events.box_evt_date.Text = this.GetData("date", this.vEventsTitle[number]);
                        win_Events.box_evt_time.Text = this.GetData("time", this.vEventsTitle[number]);
                        win_Events.box_evt_TITLE.Text = this.vEventsTitle[number];
                        win_Events.box_evt_MESSAGE.Text = this.GetData("message", this.vEventsTitle[number]);
                        // Re-saves the event under its title plus " - COMPLETE" with the year
                        // raised by five, then deletes the original. On later ticks the renamed
                        // entry parses as due five years on, so it does not fire again before
                        // then.
                        this.regevt.SetValue(this.vEventsTitle[number] + " - COMPLETE", this.GetData("message", this.vEventsTitle[number]) + "§" + this.TwoDigits(dt.Day.ToString()) + "." + this.TwoDigits(dt.Month.ToString()) + "." + this.TwoDigits((dt.Year + 5).ToString()) + "§" + this.GetData("time", this.vEventsTitle[number]));
                        this.regevt.DeleteValue(this.vEventsTitle[number]);
                        this.SyncEvents();
                        this.player2.play();
                        // Shown modally, so this tick's loop waits here until the notification is
                        // closed.
                        win_Events.ShowDialog();
                    }
                    number++;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 1 puts the dialog in add mode with OK and Cancel; 2 puts it in notification mode with
        /// only Close. Other values change nothing.
        /// </summary>
        public void EventSetup(int val, winEVENT window)
        {
            if (val == 1)
            {
                window.Text = "Add event";
                window.btn_evt_OK.Enabled = true;
                window.btn_evt_OK.Visible = true;
                window.btn_evt_CANCEL.Enabled = true;
                window.btn_evt_CANCEL.Visible = true;
                window.btn_evt_CLOSE.Enabled = false;
                window.btn_evt_CLOSE.Visible = false;
            }
            else if (val == 2)
            {
                window.Text = "Event notification";
                window.btn_evt_OK.Enabled = false;
                window.btn_evt_OK.Visible = false;
                window.btn_evt_CANCEL.Enabled = false;
                window.btn_evt_CANCEL.Visible = false;
                window.btn_evt_CLOSE.Enabled = true;
                window.btn_evt_CLOSE.Visible = true;
            }
        }

        private void winMAIN_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void btnOPTIONS_Click(object sender, EventArgs e)
        {
            this.win_OPTIONS.ShowDialog(this);
        }

        /// <summary>
        /// Opens a separate, modeless dialog in notification mode for the selected event, and
        /// records its title, message, date and time in vOriginalData slots 0–3.
        /// </summary>
        private void boxEVENTS_DoubleClick(object sender, EventArgs e)
        {
            if (this.boxEVENTS.SelectedItem != null)
            {
                winEVENT window = new winEVENT(this, 0);
                this.EventSetup(2, window);
                window.box_evt_date.Text = this.GetData("date", this.boxEVENTS.SelectedItem.ToString());
                window.box_evt_time.Text = this.GetData("time", this.boxEVENTS.SelectedItem.ToString());
                window.box_evt_TITLE.Text = this.boxEVENTS.SelectedItem.ToString();
                window.box_evt_MESSAGE.Text = this.GetData("message", this.boxEVENTS.SelectedItem.ToString());
                window.vOriginalData[0] = this.boxEVENTS.SelectedItem.ToString();
                window.vOriginalData[1] = this.GetData("message", this.boxEVENTS.SelectedItem.ToString());
                window.vOriginalData[2] = this.GetData("date", this.boxEVENTS.SelectedItem.ToString());
                window.vOriginalData[3] = this.GetData("time", this.boxEVENTS.SelectedItem.ToString());
                window.Show();
            }
        }

        /// <summary>
        /// Splits a stored value "a§b§c": the message is text before the first §, the date lies
        /// between the first and second §, and the time follows the last §. A value without § makes
        /// Remove(-1) throw, a missing name makes GetValue return null and throw, and an unknown
        /// type returns arg unchanged.
        /// </summary>
        public string GetData(string type, string arg)
        {
            if (type == "message")
            {
                string x = this.regevt.GetValue(arg).ToString();
                return x.Remove(x.IndexOf("§"));
            }
            if (type == "date")
            {
                string y = this.regevt.GetValue(arg).ToString();
                y = y.Remove(0, y.IndexOf("§") + 1);
                return y.Remove(y.IndexOf("§"));
            }
            if (type == "time")
            {
                string r = this.regevt.GetValue(arg).ToString();
                return r.Remove(0, r.LastIndexOf("§") + 1);
            }
            return arg;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The alarm timer starts disabled at a 1000 ms interval, while timer_events is enabled
        /// from creation so reminders are scanned even before any alarm is set. The unarm button
        /// and tray item start disabled to match the unarmed state.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(winMAIN));
            this.groupBox1 = new GroupBox();
            this.boxYEAR = new MaskedTextBox();
            this.label3 = new Label();
            this.boxMONTH = new ComboBox();
            this.label2 = new Label();
            this.boxDAY = new MaskedTextBox();
            this.label1 = new Label();
            this.groupBox2 = new GroupBox();
            this.label7 = new Label();
            this.label6 = new Label();
            this.boxMINUTE = new MaskedTextBox();
            this.boxHOUR = new MaskedTextBox();
            this.label5 = new Label();
            this.label4 = new Label();
            this.btnSET = new Button();
            this.btnUNSET = new Button();
            this.btnABOUT = new Button();
            this.boxSTATUS = new TextBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.tray = new NotifyIcon(this.components);
            this.tray_menu = new ContextMenuStrip(this.components);
            this.tray_arm = new ToolStripMenuItem();
            this.tray_arm_date = new ToolStripTextBox();
            this.tray_arm_time = new ToolStripTextBox();
            this.tray_arm_set = new ToolStripMenuItem();
            this.tray_unarm = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tray_show = new ToolStripMenuItem();
            this.tray_hide = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.tray_about = new ToolStripMenuItem();
            this.tray_exit = new ToolStripMenuItem();
            this.groupBox3 = new GroupBox();
            this.label8 = new Label();
            this.boxEVENTS = new ListBox();
            this.btnADDEVENT = new Button();
            this.btnDELEVENT = new Button();
            this.timer_events = new System.Windows.Forms.Timer(this.components);
            this.btnOPTIONS = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tray_menu.SuspendLayout();
            this.groupBox3.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.boxYEAR);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.boxMONTH);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.boxDAY);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(6, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(198, 66);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "日期设置:";
            this.boxYEAR.Location = new Point(151, 37);
            this.boxYEAR.Mask = "0000";
            this.boxYEAR.Name = "boxYEAR";
            this.boxYEAR.Size = new Size(38, 20);
            this.boxYEAR.TabIndex = 3;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(148, 20);
            this.label3.Name = "label3";
            this.label3.Size = new Size(29, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "年";
            this.boxMONTH.FormattingEnabled = true;
            this.boxMONTH.Items.AddRange(new object[] { "1月份", "2月份", "3月份", "4月份", "5月份", "6月份", "7月份", "8月份", "9月份", "10月份", "11月份", "12月份" });
            this.boxMONTH.Location = new Point(53, 37);
            this.boxMONTH.Name = "boxMONTH";
            this.boxMONTH.Size = new Size(81, 21);
            this.boxMONTH.TabIndex = 2;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(50, 20);
            this.label2.Name = "label2";
            this.label2.Size = new Size(37, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "月份";
            this.boxDAY.Location = new Point(12, 37);
            this.boxDAY.Mask = "00";
            this.boxDAY.Name = "boxDAY";
            this.boxDAY.Size = new Size(23, 20);
            this.boxDAY.TabIndex = 1;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(9, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(26, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "日";
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.boxMINUTE);
            this.groupBox2.Controls.Add(this.boxHOUR);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new Point(6, 75);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(198, 73);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "时间设置:";
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            this.label7.Location = new Point(94, 47);
            this.label7.Name = "label7";
            this.label7.Size = new Size(11, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = ":";
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            this.label6.Location = new Point(114, 19);
            this.label6.Name = "label6";
            this.label6.Size = new Size(11, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = ":";
            this.boxMINUTE.Location = new Point(111, 44);
            this.boxMINUTE.Mask = "00";
            this.boxMINUTE.Name = "boxMINUTE";
            this.boxMINUTE.Size = new Size(43, 20);
            this.boxMINUTE.TabIndex = 5;
            this.boxHOUR.Location = new Point(44, 44);
            this.boxHOUR.Mask = "00";
            this.boxHOUR.Name = "boxHOUR";
            this.boxHOUR.Size = new Size(43, 20);
            this.boxHOUR.TabIndex = 4;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(131, 20);
            this.label5.Name = "label5";
            this.label5.Size = new Size(39, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "分钟";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(28, 20);
            this.label4.Name = "label4";
            this.label4.Size = new Size(80, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "小时(24 小时)";
            this.btnSET.DialogResult = DialogResult.Cancel;
            this.btnSET.Location = new Point(6, 155);
            this.btnSET.Name = "btnSET";
            this.btnSET.Size = new Size(198, 23);
            this.btnSET.TabIndex = 6;
            this.btnSET.Text = "启动报警";
            this.btnSET.UseVisualStyleBackColor = true;
            this.btnSET.Click += new EventHandler(this.btnSET_Click);
            this.btnUNSET.DialogResult = DialogResult.Cancel;
            this.btnUNSET.Enabled = false;
            this.btnUNSET.Location = new Point(6, 185);
            this.btnUNSET.Name = "btnUNSET";
            this.btnUNSET.Size = new Size(198, 23);
            this.btnUNSET.TabIndex = 7;
            this.btnUNSET.Text = "解除报警";
            this.btnUNSET.UseVisualStyleBackColor = true;
            this.btnUNSET.Click += new EventHandler(this.btnUNSET_Click);
            this.btnABOUT.DialogResult = DialogResult.Cancel;
            this.btnABOUT.Location = new Point(6, 224);
            this.btnABOUT.Name = "btnABOUT";
            this.btnABOUT.Size = new Size(75, 23);
            this.btnABOUT.TabIndex = 8;
            this.btnABOUT.Text = "关于";
            this.btnABOUT.UseVisualStyleBackColor = true;
            this.btnABOUT.Click += new EventHandler(this.btnABOUT_Click);
            this.boxSTATUS.Location = new Point(6, 253);
            this.boxSTATUS.Name = "boxSTATUS";
            this.boxSTATUS.ReadOnly = true;
            this.boxSTATUS.Size = new Size(413, 20);
            this.boxSTATUS.TabIndex = 5;
            this.timer.Interval = 1000;
            this.timer.Tick += new EventHandler(this.timer_Tick);
            this.tray.ContextMenuStrip = this.tray_menu;
            this.tray.Icon = (Icon)resources.GetObject("tray.Icon");
            this.tray.Text = "Get Up! ";
            this.tray.Visible = true;
            this.tray.MouseDoubleClick += new MouseEventHandler(this.tray_MouseDoubleClick);
            this.tray_menu.Items.AddRange(new ToolStripItem[] { this.tray_arm, this.tray_unarm, this.toolStripSeparator1, this.tray_show, this.tray_hide, this.toolStripSeparator2, this.tray_about, this.tray_exit });
            this.tray_menu.Name = "tray_menu";
            this.tray_menu.Size = new Size(146, 148);
            this.tray_arm.DropDownItems.AddRange(new ToolStripItem[] { this.tray_arm_date, this.tray_arm_time, this.tray_arm_set });
            this.tray_arm.Name = "tray_arm";
            this.tray_arm.Size = new Size(145, 22);
            this.tray_arm.Text = "启动报警";
            this.tray_arm_date.Name = "tray_arm_date";
            this.tray_arm_date.Size = new Size(100, 21);
            this.tray_arm_time.Name = "tray_arm_time";
            this.tray_arm_time.Size = new Size(100, 21);
            this.tray_arm_set.Name = "tray_arm_set";
            this.tray_arm_set.Size = new Size(160, 22);
            this.tray_arm_set.Text = "启动报警";
            this.tray_arm_set.Click += new EventHandler(this.tray_arm_set_Click);
            this.tray_unarm.Enabled = false;
            this.tray_unarm.Name = "tray_unarm";
            this.tray_unarm.Size = new Size(145, 22);
            this.tray_unarm.Text = "解除报警";
            this.tray_unarm.Click += new EventHandler(this.tray_unarm_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(142, 6);
            this.tray_show.Name = "tray_show";
            this.tray_show.Size = new Size(145, 22);
            this.tray_show.Text = "显示";
            this.tray_show.Click += new EventHandler(this.tray_show_Click);
            this.tray_hide.Name = "tray_hide";
            this.tray_hide.Size = new Size(145, 22);
            this.tray_hide.Text = "隐藏";
            this.tray_hide.Click += new EventHandler(this.tray_hide_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(142, 6);
            this.tray_about.Name = "tray_about";
            this.tray_about.Size = new Size(145, 22);
            this.tray_about.Text = "关于";
            this.tray_about.Click += new EventHandler(this.tray_about_Click);
            this.tray_exit.Name = "tray_exit";
            this.tray_exit.Size = new Size(145, 22);
            this.tray_exit.Text = "退出";
            this.tray_exit.Click += new EventHandler(this.tray_exit_Click);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.boxEVENTS);
            this.groupBox3.Location = new Point(210, 2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(209, 176);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "事件";
            this.label8.AutoSize = true;
            this.label8.Location = new Point(6, 20);
            this.label8.Name = "label8";
            this.label8.Size = new Size(84, 13);
            this.label8.TabIndex = 1;
            this.label8.Text = "计划事件:";
            this.boxEVENTS.FormattingEnabled = true;
            this.boxEVENTS.Location = new Point(7, 36);
            this.boxEVENTS.Name = "boxEVENTS";
            this.boxEVENTS.Size = new Size(196, 134);
            this.boxEVENTS.Sorted = true;
            this.boxEVENTS.TabIndex = 0;
            this.boxEVENTS.DoubleClick += new EventHandler(this.boxEVENTS_DoubleClick);
            this.btnADDEVENT.Location = new Point(217, 184);
            this.btnADDEVENT.Name = "btnADDEVENT";
            this.btnADDEVENT.Size = new Size(90, 23);
            this.btnADDEVENT.TabIndex = 10;
            this.btnADDEVENT.Text = "添加事件";
            this.btnADDEVENT.UseVisualStyleBackColor = true;
            this.btnADDEVENT.Click += new EventHandler(this.btnADDEVENT_Click);
            this.btnDELEVENT.Location = new Point(323, 184);
            this.btnDELEVENT.Name = "btnDELEVENT";
            this.btnDELEVENT.Size = new Size(90, 23);
            this.btnDELEVENT.TabIndex = 11;
            this.btnDELEVENT.Text = "删除事件";
            this.btnDELEVENT.UseVisualStyleBackColor = true;
            this.btnDELEVENT.Click += new EventHandler(this.btnDELEVENT_Click);
            this.timer_events.Enabled = true;
            this.timer_events.Interval = 1000;
            this.timer_events.Tick += new EventHandler(this.timer_events_Tick);
            this.btnOPTIONS.Location = new Point(129, 224);
            this.btnOPTIONS.Name = "btnOPTIONS";
            this.btnOPTIONS.Size = new Size(75, 23);
            this.btnOPTIONS.TabIndex = 12;
            this.btnOPTIONS.Text = "选项";
            this.btnOPTIONS.UseVisualStyleBackColor = true;
            this.btnOPTIONS.Click += new EventHandler(this.btnOPTIONS_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(424, 277);
            base.Controls.Add(this.btnOPTIONS);
            base.Controls.Add(this.btnDELEVENT);
            base.Controls.Add(this.btnADDEVENT);
            base.Controls.Add(this.groupBox3);
            base.Controls.Add(this.boxSTATUS);
            base.Controls.Add(this.btnABOUT);
            base.Controls.Add(this.btnUNSET);
            base.Controls.Add(this.btnSET);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "winMAIN";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Get Up! 开源社区(www.sample-community.example)";
            base.FormClosing += new FormClosingEventHandler(this.winMAIN_FormClosing);
            base.Resize += new EventHandler(this.winMAIN_Resize);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tray_menu.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}

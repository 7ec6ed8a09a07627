/*
 * Dialog for entering or editing an event, kept as a value in mainWIN.regevt whose name is the
 * title. The OK button rejects an empty title or message, and any title that already exists as a
 * value name. If those checks pass, it hands the saving to mainWIN.AddEvent. Closing the form runs
 * EventClose only when the hidden close button has been made visible. For type 1, EventClose
 * counts down mainWIN.trigger and stops player2 at zero; for type 0, it rewrites the stored event
 * if any field differs from vOriginalData.
 */
using Microsoft.Win32;
using System;
using System.Windows.Forms;

namespace GetUp
{
    /// <summary>
    /// Event popup dialog.
    /// </summary>
    public class winEVENT : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox box_evt_TITLE;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox box_evt_MESSAGE;
        public System.Windows.Forms.Button btn_evt_OK;
        public System.Windows.Forms.Button btn_evt_CANCEL;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.MaskedTextBox box_evt_date;
        public System.Windows.Forms.MaskedTextBox box_evt_time;
        public System.Windows.Forms.Button btn_evt_CLOSE;
        private winMAIN mainWIN;
        /// <summary>
        /// 0 makes closing save edits and 1 makes closing count down mainWIN.trigger; other values
        /// do neither.
        /// </summary>
        private int type;

        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(winEVENT));
            this.label1 = new System.Windows.Forms.Label();
            this.box_evt_TITLE = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.box_evt_MESSAGE = new System.Windows.Forms.TextBox();
            this.btn_evt_OK = new System.Windows.Forms.Button();
            this.btn_evt_CANCEL = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.box_evt_date = new System.Windows.Forms.MaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.box_evt_time = new System.Windows.Forms.MaskedTextBox();
            this.btn_evt_CLOSE = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "事件标题:";
            // 
            // box_evt_TITLE
            // 
            this.box_evt_TITLE.Location = new System.Drawing.Point(13, 70);
            this.box_evt_TITLE.Name = "box_evt_TITLE";
            this.box_evt_TITLE.Size = new System.Drawing.Size(227, 20);
            this.box_evt_TITLE.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 93);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "消息:";
            // 
            // box_evt_MESSAGE
            // 
            this.box_evt_MESSAGE.Location = new System.Drawing.Point(13, 109);
            this.box_evt_MESSAGE.Multiline = true;
            this.box_evt_MESSAGE.Name = "box_evt_MESSAGE";
            this.box_evt_MESSAGE.Size = new System.Drawing.Size(227, 115);
            this.box_evt_MESSAGE.TabIndex = 3;
            // 
            // btn_evt_OK
            // 
            this.btn_evt_OK.Location = new System.Drawing.Point(13, 230);
            this.btn_evt_OK.Name = "btn_evt_OK";
            this.btn_evt_OK.Size = new System.Drawing.Size(50, 20);
            this.btn_evt_OK.TabIndex = 4;
            this.btn_evt_OK.Text = "确定";
            this.btn_evt_OK.UseVisualStyleBackColor = true;
            this.btn_evt_OK.Click += new System.EventHandler(this.btn_evt_OK_Click);
            // 
            // btn_evt_CANCEL
            // 
            this.btn_evt_CANCEL.Location = new System.Drawing.Point(165, 230);
            this.btn_evt_CANCEL.Name = "btn_evt_CANCEL";
            this.btn_evt_CANCEL.Size = new System.Drawing.Size(75, 20);
            this.btn_evt_CANCEL.TabIndex = 5;
            this.btn_evt_CANCEL.Text = "取消";
            this.btn_evt_CANCEL.UseVisualStyleBackColor = true;
            this.btn_evt_CANCEL.Click += new System.EventHandler(this.btn_evt_CANCEL_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(102, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "日期(dd.mm.yyyy):";
            // 
            // box_evt_date
            // 
            this.box_evt_date.Location = new System.Drawing.Point(110, 6);
            this.box_evt_date.Mask = "00.00.0000";
            this.box_evt_date.Name = "box_evt_date";
            this.box_evt_date.Size = new System.Drawing.Size(129, 20);
            this.box_evt_date.TabIndex = 0;
            this.box_evt_date.ValidatingType = typeof(System.DateTime);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "时间(hh:mm):";
            // 
            // box_evt_time
            // 
            this.box_evt_time.Location = new System.Drawing.Point(110, 31);
            this.box_evt_time.Mask = "00:00";
            this.box_evt_time.Name = "box_evt_time";
            this.box_evt_time.Size = new System.Drawing.Size(129, 20);
            this.box_evt_time.TabIndex = 1;
            this.box_evt_time.ValidatingType = typeof(System.DateTime);
            // 
            // btn_evt_CLOSE
            // 
            this.btn_evt_CLOSE.Enabled = false;
            this.btn_evt_CLOSE.Location = new System.Drawing.Point(88, 230);
            this.btn_evt_CLOSE.Name = "btn_evt_CLOSE";
            this.btn_evt_CLOSE.Size = new System.Drawing.Size(75, 20);
            this.btn_evt_CLOSE.TabIndex = 6;
            this.btn_evt_CLOSE.Text = "关闭";
            this.btn_evt_CLOSE.UseVisualStyleBackColor = true;
            this.btn_evt_CLOSE.Visible = false;
            this.btn_evt_CLOSE.Click += new System.EventHandler(this.btn_evt_CLOSE_Click);
            // 
            // winEVENT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(251, 254);
            this.Controls.Add(this.btn_evt_CLOSE);
            this.Controls.Add(this.box_evt_time);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.box_evt_date);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btn_evt_CANCEL);
            this.Controls.Add(this.btn_evt_OK);
            this.Controls.Add(this.box_evt_MESSAGE);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.box_evt_TITLE);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "winEVENT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加事件";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.winEVENT_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Title, message, date and time as first shown, in that order; EventClose compares each
        /// slot to the matching field.
        /// </summary>
        public string[] vOriginalData = new string[4];
        public winEVENT(winMAIN winm, int arg)
        {
            InitializeComponent();
            mainWIN = winm;
            type = arg;
        }
        /// <summary>
        /// Closes the dialog box.
        /// </summary>
        public void btn_evt_CANCEL_Click(object sender, EventArgs e)
        {
            this.box_evt_TITLE.Text = "";
            this.box_evt_MESSAGE.Text = "";
            this.Close();
        }
        /// <summary>
        /// Saves the event and closes the box.
        /// </summary>
        public void btn_evt_OK_Click(object sender, EventArgs e)
        {
            if ((this.box_evt_TITLE.Text.Length != 0) && (this.box_evt_MESSAGE.Text.Length != 0))
            {
                bool bThereIsSameEvent = false;
                // The comparison is exact and case-sensitive, so titles that differ only in case
                // count as different events.
                string[] v = this.mainWIN.regevt.GetValueNames();
                for (int i = 0; i < v.Length; i++)
                {
                    if (this.box_evt_TITLE.Text == v[i])
                    {
                        bThereIsSameEvent = true;
                    }
                }
                if (!bThereIsSameEvent)
                {
                    this.mainWIN.AddEvent();
                    this.Close();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("已经有同一事件的标题，请输入另一标题. ", "ERROR");
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("请输入这个事件的标题或消息.", "事件标题");
            }
        }
        /// <summary>
        /// Closes the dialog box.
        /// </summary>
        private void btn_evt_CLOSE_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// When the dialog closes, performs some tasks e.g sync events, dec event counter
        /// </summary>
        private void EventClose()
        {
            // With trigger at 2, the first type 1 close leaves 1 and player2 keeps playing; the
            // second brings it to 0 and stops it.
            if (this.type == 1)
            {
                this.mainWIN.trigger--;
                if (this.mainWIN.trigger == 0)
                {
                    this.mainWIN.player2.stop();
                }
            }
            if (this.type == 0)
            {
                // A single changed field, such as only the time going from 08:00 to 08:30, is
                // enough to rewrite the stored event.
                if (this.vOriginalData[0] != this.box_evt_TITLE.Text || this.vOriginalData[1] != this.box_evt_MESSAGE.Text || this.vOriginalData[2] != this.box_evt_date.Text || this.vOriginalData[3] != this.box_evt_time.Text)
                {
                    this.UpdateEvent();
                }
            }
            Dispose(true);
        }
        /// <summary>
        /// Runs the closing tasks when the close button is shown.
        /// </summary>
        private void winEVENT_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // btn_evt_CLOSE starts hidden, so EventClose runs only for dialogs whose caller made
            // it visible.
            if (this.btn_evt_CLOSE.Visible)
            {
                this.EventClose();
            }
        }
        /// <summary>
        /// Saves the settings for the existing event.
        /// </summary>
        private void UpdateEvent()
        {
            // The old title is deleted first because the title is the value name; renaming an
            // event would otherwise leave the old entry behind.
            this.mainWIN.regevt.DeleteValue(this.vOriginalData[0]);
            // Stored as message§date§time, for example "Stand up§dd.mm.yyyy§hh:mm" filled with the
            // masked date and time text.
            this.mainWIN.regevt.SetValue(this.box_evt_TITLE.Text, this.box_evt_MESSAGE.Text + "§" + this.box_evt_date.Text + "§" + this.box_evt_time.Text);
            this.mainWIN.SyncEvents();
        }
    }
}

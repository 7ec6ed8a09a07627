/*
 * Replaces the running executable with one downloaded from the UpdateUrl app setting. The
 * constructor starts an asynchronous download at once, and progress events fill the bar. If no
 * error occurred, the completion handler calls UpdateFiles. That renames the running file to
 * old_getup.exe, renames the download to getup.exe, starts it and ends this process; Program
 * deletes old_getup.exe on the next start.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.IO;


namespace GetUp
{
    public class winUPDATE : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ProgressBar boxPROGRESS;
        private System.Windows.Forms.Label boxSTATUS;
        private string path = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Keeps only the file name of the executable: for C:\apps\GetUp.exe the last separator is
        /// at index 7, so Remove(0, 8) leaves GetUp.exe.
        /// </summary>
        private string exe = Application.ExecutablePath.Remove(0, Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar) + 1);

        public winUPDATE()
        {
            InitializeComponent();
            this.UpdateApp();
        }
        /// <summary>
        /// desc: downloads the new applcation from the given URL
        /// </summary>
        public void UpdateApp()
        {
            try
            {
                // A missing UpdateUrl setting yields null, which the Uri constructor rejects with
                // an exception that the catch below shows.
                Uri url = new Uri(System.Configuration.ConfigurationManager.AppSettings["UpdateUrl"]);
                WebClient req = new WebClient();
                req.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(updater_DownloadFileCompleted);
                req.DownloadProgressChanged += new DownloadProgressChangedEventHandler(updater_DownloadProgressChanged);
                // The download lands beside the executable with _new_getup.exe appended to its
                // name, e.g. GetUp.exe_new_getup.exe, so it does not overwrite the running file.
                req.DownloadFileAsync(url, this.path + this.exe + "_new_getup.exe");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString(), "ERROR");
            }
        }
        /// <summary>
        /// Displays the progress of the download
        /// </summary>
        private void updater_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            this.boxSTATUS.Text = "下载新的可执行文件...";
            // ProgressPercentage runs from 0 to 100, matching the bar's default range.
            this.boxPROGRESS.Value = e.ProgressPercentage;
        }
        /// <summary>
        ///  If downloaded, calls to update the files 
        /// </summary>
        private void updater_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // On error nothing has been renamed yet, so the installed executable stays as it was.
            if (e.Error != null)
            {
                System.Windows.Forms.MessageBox.Show(e.Error.ToString(), "ERROR");
                return;
            }
            this.boxSTATUS.Text = "可执行文件下载完成...";
            this.UpdateFiles();
        }
        /// <summary>
        /// desc: updates the files.
        /// </summary>
        private void UpdateFiles()
        {
            try
            {
                this.boxSTATUS.Text = "更新文件...";
                // The running file is moved aside first so that its place is free for the
                // download; if the second move fails, the current executable is left under the
                // name old_getup.exe.
                File.Move(this.path + this.exe, this.path + "old_getup.exe");
                File.Move(this.path + this.exe + "_new_getup.exe", this.path + "getup.exe");
                Application.Exit();
                System.Diagnostics.Process.Start(this.path + "getup.exe");
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString(), "ERROR");
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Windows Developer Code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(winUPDATE));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.boxPROGRESS = new System.Windows.Forms.ProgressBar();
            this.boxSTATUS = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(6, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(31, 32);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.boxSTATUS);
            this.groupBox1.Controls.Add(this.boxPROGRESS);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(306, 74);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "更新中，请等待...";
            // 
            // boxPROGRESS
            // 
            this.boxPROGRESS.Location = new System.Drawing.Point(43, 24);
            this.boxPROGRESS.Name = "boxPROGRESS";
            this.boxPROGRESS.Size = new System.Drawing.Size(257, 23);
            this.boxPROGRESS.TabIndex = 1;
            // 
            // boxSTATUS
            // 
            this.boxSTATUS.AutoSize = true;
            this.boxSTATUS.Location = new System.Drawing.Point(6, 54);
            this.boxSTATUS.Name = "boxSTATUS";
            this.boxSTATUS.Size = new System.Drawing.Size(100, 13);
            this.boxSTATUS.TabIndex = 2;
            this.boxSTATUS.Text = "Starting web client..";
            // 
            // winUPDATE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(323, 91);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "winUPDATE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "更新...";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

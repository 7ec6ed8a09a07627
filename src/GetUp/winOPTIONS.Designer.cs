namespace GetUp
{
    partial class winOPTIONS
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(winOPTIONS));
            this.label1 = new System.Windows.Forms.Label();
            this.boxAMELODY = new System.Windows.Forms.TextBox();
            this.btnAMELODY = new System.Windows.Forms.Button();
            this.chkAMELODY = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkEMELODY = new System.Windows.Forms.CheckBox();
            this.boxEMELODY = new System.Windows.Forms.TextBox();
            this.btnEMELODY = new System.Windows.Forms.Button();
            this.btn_opt_OK = new System.Windows.Forms.Button();
            this.btn_opt_CANCEL = new System.Windows.Forms.Button();
            this.frmMELODY = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "报警音乐:";
            // 
            // boxAMELODY
            // 
            this.boxAMELODY.Location = new System.Drawing.Point(12, 25);
            this.boxAMELODY.Name = "boxAMELODY";
            this.boxAMELODY.Size = new System.Drawing.Size(199, 20);
            this.boxAMELODY.TabIndex = 0;
            // 
            // btnAMELODY
            // 
            this.btnAMELODY.Location = new System.Drawing.Point(217, 25);
            this.btnAMELODY.Name = "btnAMELODY";
            this.btnAMELODY.Size = new System.Drawing.Size(24, 20);
            this.btnAMELODY.TabIndex = 1;
            this.btnAMELODY.Text = "...";
            this.btnAMELODY.UseVisualStyleBackColor = true;
            this.btnAMELODY.Click += new System.EventHandler(this.btnAMELODY_Click);
            // 
            // chkAMELODY
            // 
            this.chkAMELODY.AutoSize = true;
            this.chkAMELODY.Location = new System.Drawing.Point(98, 6);
            this.chkAMELODY.Name = "chkAMELODY";
            this.chkAMELODY.Size = new System.Drawing.Size(80, 17);
            this.chkAMELODY.TabIndex = 3;
            this.chkAMELODY.Text = "使用默认";
            this.chkAMELODY.UseVisualStyleBackColor = true;
            this.chkAMELODY.Click += new System.EventHandler(this.chkAMELODY_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "事件音乐:";
            // 
            // chkEMELODY
            // 
            this.chkEMELODY.AutoSize = true;
            this.chkEMELODY.Location = new System.Drawing.Point(98, 61);
            this.chkEMELODY.Name = "chkEMELODY";
            this.chkEMELODY.Size = new System.Drawing.Size(80, 17);
            this.chkEMELODY.TabIndex = 5;
            this.chkEMELODY.Text = "使用默认";
            this.chkEMELODY.UseVisualStyleBackColor = true;
            this.chkEMELODY.Click += new System.EventHandler(this.chkEMELODY_Click);
            // 
            // boxEMELODY
            // 
            this.boxEMELODY.Location = new System.Drawing.Point(12, 80);
            this.boxEMELODY.Name = "boxEMELODY";
            this.boxEMELODY.Size = new System.Drawing.Size(199, 20);
            this.boxEMELODY.TabIndex = 2;
            // 
            // btnEMELODY
            // 
            this.btnEMELODY.Location = new System.Drawing.Point(217, 80);
            this.btnEMELODY.Name = "btnEMELODY";
            this.btnEMELODY.Size = new System.Drawing.Size(24, 20);
            this.btnEMELODY.TabIndex = 3;
            this.btnEMELODY.Text = "...";
            this.btnEMELODY.UseVisualStyleBackColor = true;
            this.btnEMELODY.Click += new System.EventHandler(this.btnEMELODY_Click);
            // 
            // btn_opt_OK
            // 
            this.btn_opt_OK.Location = new System.Drawing.Point(34, 106);
            this.btn_opt_OK.Name = "btn_opt_OK";
            this.btn_opt_OK.Size = new System.Drawing.Size(50, 20);
            this.btn_opt_OK.TabIndex = 4;
            this.btn_opt_OK.Text = "保存";
            this.btn_opt_OK.UseVisualStyleBackColor = true;
            this.btn_opt_OK.Click += new System.EventHandler(this.btn_opt_OK_Click);
            // 
            // btn_opt_CANCEL
            // 
            this.btn_opt_CANCEL.Location = new System.Drawing.Point(136, 106);
            this.btn_opt_CANCEL.Name = "btn_opt_CANCEL";
            this.btn_opt_CANCEL.Size = new System.Drawing.Size(75, 20);
            this.btn_opt_CANCEL.TabIndex = 5;
            this.btn_opt_CANCEL.Text = "取消";
            this.btn_opt_CANCEL.UseVisualStyleBackColor = true;
            this.btn_opt_CANCEL.Click += new System.EventHandler(this.btn_opt_CANCEL_Click);
            // 
            // frmMELODY
            // 
            this.frmMELODY.Filter = "MP3 文件|*.mp3|WAV 文件|*.wav|WMA 文件|*.wma";
            this.frmMELODY.Title = "选择音乐";
            // 
            // winOPTIONS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(249, 131);
            this.Controls.Add(this.btn_opt_CANCEL);
            this.Controls.Add(this.btn_opt_OK);
            this.Controls.Add(this.btnEMELODY);
            this.Controls.Add(this.boxEMELODY);
            this.Controls.Add(this.chkEMELODY);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkAMELODY);
            this.Controls.Add(this.btnAMELODY);
            this.Controls.Add(this.boxAMELODY);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "winOPTIONS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选项";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_opt_OK;
        private System.Windows.Forms.Button btn_opt_CANCEL;
        private System.Windows.Forms.OpenFileDialog frmMELODY;
        public System.Windows.Forms.TextBox boxAMELODY;
        public System.Windows.Forms.CheckBox chkAMELODY;
        public System.Windows.Forms.CheckBox chkEMELODY;
        public System.Windows.Forms.TextBox boxEMELODY;
        public System.Windows.Forms.Button btnAMELODY;
        public System.Windows.Forms.Button btnEMELODY;
    }
}

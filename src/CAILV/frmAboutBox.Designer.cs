namespace CAILV {
    partial class frmAboutBox {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改這個方法的內容。
        /// </summary>
        private void InitializeComponent() {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblProductName = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblSchool = new System.Windows.Forms.Label();
            this.lblRegisterID = new System.Windows.Forms.Label();
            this.lblRegisterName = new System.Windows.Forms.Label();
            this.btnRegister = new System.Windows.Forms.Button();
            this.btnModifyRegister = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::CAILV.Properties.Resources.csf;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Font = new System.Drawing.Font("微軟正黑體", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblProductName.Location = new System.Drawing.Point(88, 12);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(170, 19);
            this.lblProductName.TabIndex = 1;
            this.lblProductName.Text = "TQC 電腦技能練習系統";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.lblVersion.Location = new System.Drawing.Point(88, 44);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(54, 19);
            this.lblVersion.TabIndex = 2;
            this.lblVersion.Text = "版本：";
            // 
            // lblSchool
            // 
            this.lblSchool.AutoSize = true;
            this.lblSchool.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.lblSchool.Location = new System.Drawing.Point(88, 72);
            this.lblSchool.Name = "lblSchool";
            this.lblSchool.Size = new System.Drawing.Size(54, 19);
            this.lblSchool.TabIndex = 3;
            this.lblSchool.Text = "學校：";
            // 
            // lblRegisterID
            // 
            this.lblRegisterID.AutoSize = true;
            this.lblRegisterID.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.lblRegisterID.Location = new System.Drawing.Point(88, 100);
            this.lblRegisterID.Name = "lblRegisterID";
            this.lblRegisterID.Size = new System.Drawing.Size(84, 19);
            this.lblRegisterID.TabIndex = 4;
            this.lblRegisterID.Text = "註冊序號：";
            // 
            // lblRegisterName
            // 
            this.lblRegisterName.AutoSize = true;
            this.lblRegisterName.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.lblRegisterName.Location = new System.Drawing.Point(88, 128);
            this.lblRegisterName.Name = "lblRegisterName";
            this.lblRegisterName.Size = new System.Drawing.Size(84, 19);
            this.lblRegisterName.TabIndex = 5;
            this.lblRegisterName.Text = "註冊名稱：";
            // 
            // btnRegister
            // 
            this.btnRegister.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.btnRegister.Location = new System.Drawing.Point(146, 166);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(80, 38);
            this.btnRegister.TabIndex = 6;
            this.btnRegister.Text = "註冊";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnModifyRegister
            // 
            this.btnModifyRegister.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.btnModifyRegister.Location = new System.Drawing.Point(232, 166);
            this.btnModifyRegister.Name = "btnModifyRegister";
            this.btnModifyRegister.Size = new System.Drawing.Size(100, 38);
            this.btnModifyRegister.TabIndex = 7;
            this.btnModifyRegister.Text = "修改註冊";
            this.btnModifyRegister.UseVisualStyleBackColor = true;
            this.btnModifyRegister.Click += new System.EventHandler(this.btnModifyRegister_Click);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.btnOK.Location = new System.Drawing.Point(338, 166);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 38);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "確定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmAboutBox
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(430, 216);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnModifyRegister);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.lblRegisterName);
            this.Controls.Add(this.lblRegisterID);
            this.Controls.Add(this.lblSchool);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("新細明體", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAboutBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "關於本系統";
            this.Load += new System.EventHandler(this.frmAboutBox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblSchool;
        private System.Windows.Forms.Label lblRegisterID;
        private System.Windows.Forms.Label lblRegisterName;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Button btnModifyRegister;
        private System.Windows.Forms.Button btnOK;
    }
}

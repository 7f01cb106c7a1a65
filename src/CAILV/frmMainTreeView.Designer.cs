namespace CAILV {
    partial class frmMainTreeView {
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
            if (disposing && (TimerShow != null))
                TimerShow.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改這個方法的內容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainTreeView));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ribbon1 = new System.Windows.Forms.Ribbon();
            this.ribbonButton2 = new System.Windows.Forms.RibbonButton();
            this.ribbonTabLV = new System.Windows.Forms.RibbonTab();
            this.rPanelCourse = new System.Windows.Forms.RibbonPanel();
            this.rBtnCoursePractice = new System.Windows.Forms.RibbonButton();
            this.rPanelSkill = new System.Windows.Forms.RibbonPanel();
            this.rBtnSkillPractice = new System.Windows.Forms.RibbonButton();
            this.ribbonTabKeyinExam = new System.Windows.Forms.RibbonTab();
            this.rPanelCHN = new System.Windows.Forms.RibbonPanel();
            this.rPanelJPN = new System.Windows.Forms.RibbonPanel();
            this.rPanelENG = new System.Windows.Forms.RibbonPanel();
            this.rPanelNUM = new System.Windows.Forms.RibbonPanel();
            this.rPanelOfflineScore = new System.Windows.Forms.RibbonPanel();
            this.ribbonTabStudent = new System.Windows.Forms.RibbonTab();
            this.rPanelLoginID = new System.Windows.Forms.RibbonPanel();
            this.rBtnLoginID = new System.Windows.Forms.RibbonButton();
            this.rPanelNewID = new System.Windows.Forms.RibbonPanel();
            this.rBtnNewID = new System.Windows.Forms.RibbonButton();
            this.rPanelScoreManage = new System.Windows.Forms.RibbonPanel();
            this.rBtnScoreManage = new System.Windows.Forms.RibbonButton();
            this.ribbonTabTest = new System.Windows.Forms.RibbonTab();
            this.rPanelNetTest = new System.Windows.Forms.RibbonPanel();
            this.rBtnNetTest = new System.Windows.Forms.RibbonButton();
            this.rPanelSetting = new System.Windows.Forms.RibbonPanel();
            this.rBtnSetting = new System.Windows.Forms.RibbonButton();
            this.ribbonTabTeacher = new System.Windows.Forms.RibbonTab();
            this.rPanelCollectScore = new System.Windows.Forms.RibbonPanel();
            this.rBtnCollectScore = new System.Windows.Forms.RibbonButton();
            this.ribbonTabAbout = new System.Windows.Forms.RibbonTab();
            this.rPanelUpdate = new System.Windows.Forms.RibbonPanel();
            this.rBtnUpdate = new System.Windows.Forms.RibbonButton();
            this.rPanelHelp = new System.Windows.Forms.RibbonPanel();
            this.rBtnHelp = new System.Windows.Forms.RibbonButton();
            this.rPanelAbout = new System.Windows.Forms.RibbonPanel();
            this.rBtnAbout = new System.Windows.Forms.RibbonButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusLabelNotice = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tvSubject = new System.Windows.Forms.TreeView();
            this.panelScore = new System.Windows.Forms.Panel();
            this.btnSelectAllScore = new System.Windows.Forms.Button();
            this.btnDeleteScore = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panelCoursePractice = new System.Windows.Forms.Panel();
            this.labelCourseRange = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelCoursePracticeCount = new System.Windows.Forms.Label();
            this.txtCoursePracticeCount = new System.Windows.Forms.TextBox();
            this.txtNotice = new System.Windows.Forms.TextBox();
            this.panelPractice = new System.Windows.Forms.Panel();
            this.btnScoreDir = new System.Windows.Forms.Button();
            this.btnPractice = new System.Windows.Forms.Button();
            this.btnSkillScore = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labAllview = new System.Windows.Forms.Label();
            this.dgView = new System.Windows.Forms.DataGridView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ribbonButton1 = new System.Windows.Forms.RibbonButton();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.bkw = new System.ComponentModel.BackgroundWorker();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelScore.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panelCoursePractice.SuspendLayout();
            this.panelPractice.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgView)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon1
            // 
            this.ribbon1.BackColor = System.Drawing.SystemColors.Control;
            this.ribbon1.CaptionBarVisible = false;
            this.ribbon1.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.ribbon1.Location = new System.Drawing.Point(0, 0);
            this.ribbon1.Minimized = false;
            this.ribbon1.Name = "ribbon1";
            // 
            // 
            // 
            this.ribbon1.OrbDropDown.BorderRoundness = 8;
            this.ribbon1.OrbDropDown.Location = new System.Drawing.Point(0, 0);
            this.ribbon1.OrbDropDown.Name = "";
            this.ribbon1.OrbDropDown.Size = new System.Drawing.Size(527, 163);
            this.ribbon1.OrbDropDown.TabIndex = 0;
            this.ribbon1.OrbImage = null;
            this.ribbon1.OrbStyle = System.Windows.Forms.RibbonOrbStyle.Office_2010;
            this.ribbon1.OrbText = "FILE";
            this.ribbon1.OrbVisible = false;
            this.ribbon1.PanelCaptionHeight = 0;
            // 
            // 
            // 
            this.ribbon1.QuickAcessToolbar.Items.Add(this.ribbonButton2);
            this.ribbon1.QuickAcessToolbar.Text = "";
            this.ribbon1.QuickAcessToolbar.Visible = false;
            this.ribbon1.RibbonTabFont = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.ribbon1.Size = new System.Drawing.Size(1021, 118);
            this.ribbon1.TabIndex = 0;
            this.ribbon1.Tabs.Add(this.ribbonTabLV);
            this.ribbon1.Tabs.Add(this.ribbonTabKeyinExam);
            this.ribbon1.Tabs.Add(this.ribbonTabStudent);
            this.ribbon1.Tabs.Add(this.ribbonTabTest);
            this.ribbon1.Tabs.Add(this.ribbonTabTeacher);
            this.ribbon1.Tabs.Add(this.ribbonTabAbout);
            this.ribbon1.TabsMargin = new System.Windows.Forms.Padding(12, 2, 20, 0);
            this.ribbon1.ThemeColor = System.Windows.Forms.RibbonTheme.Blue_2010;
            // 
            // ribbonButton2
            // 
            this.ribbonButton2.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton2.Image")));
            this.ribbonButton2.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Overflow;
            this.ribbonButton2.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton2.SmallImage")));
            // 
            // ribbonTabLV
            // 
            this.ribbonTabLV.Panels.Add(this.rPanelCourse);
            this.ribbonTabLV.Panels.Add(this.rPanelSkill);
            this.ribbonTabLV.Text = "技能練習";
            // 
            // rPanelCourse
            // 
            this.rPanelCourse.ButtonMoreVisible = false;
            this.rPanelCourse.Items.Add(this.rBtnCoursePractice);
            this.rPanelCourse.Text = "";
            // 
            // rBtnCoursePractice
            // 
            this.rBtnCoursePractice.Image = global::CAILV.Properties.Resources.Window_Edit;
            this.rBtnCoursePractice.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtnCoursePractice.SmallImage")));
            this.rBtnCoursePractice.Text = "學科練習";
            this.rBtnCoursePractice.Click += new System.EventHandler(this.rBtnCoursePractice_Click);
            // 
            // rPanelSkill
            // 
            this.rPanelSkill.ButtonMoreVisible = false;
            this.rPanelSkill.Items.Add(this.rBtnSkillPractice);
            this.rPanelSkill.Text = "";
            // 
            // rBtnSkillPractice
            // 
            this.rBtnSkillPractice.Image = global::CAILV.Properties.Resources.File_Documents_Edit;
            this.rBtnSkillPractice.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtnSkillPractice.SmallImage")));
            this.rBtnSkillPractice.Text = "術科練習";
            this.rBtnSkillPractice.Click += new System.EventHandler(this.rBtnSkillPractice_Click);
            // 
            // ribbonTabKeyinExam
            // 
            this.ribbonTabKeyinExam.Panels.Add(this.rPanelCHN);
            this.ribbonTabKeyinExam.Panels.Add(this.rPanelJPN);
            this.ribbonTabKeyinExam.Panels.Add(this.rPanelENG);
            this.ribbonTabKeyinExam.Panels.Add(this.rPanelNUM);
            this.ribbonTabKeyinExam.Panels.Add(this.rPanelOfflineScore);
            this.ribbonTabKeyinExam.Text = "技能認證";
            // 
            // rPanelCHN
            // 
            this.rPanelCHN.Text = "中文輸入";
            // 
            // rPanelJPN
            // 
            this.rPanelJPN.Text = "日文輸入";
            // 
            // rPanelENG
            // 
            this.rPanelENG.Text = "英文輸入";
            // 
            // rPanelNUM
            // 
            this.rPanelNUM.Text = "數字輸入";
            // 
            // rPanelOfflineScore
            // 
            this.rPanelOfflineScore.FlowsTo = System.Windows.Forms.RibbonPanelFlowDirection.Right;
            this.rPanelOfflineScore.Text = "離線評分";
            // 
            // ribbonTabStudent
            // 
            this.ribbonTabStudent.Panels.Add(this.rPanelLoginID);
            this.ribbonTabStudent.Panels.Add(this.rPanelNewID);
            this.ribbonTabStudent.Panels.Add(this.rPanelScoreManage);
            this.ribbonTabStudent.Text = "使用者專區";
            // 
            // rPanelLoginID
            // 
            this.rPanelLoginID.ButtonMoreVisible = false;
            this.rPanelLoginID.Items.Add(this.rBtnLoginID);
            this.rPanelLoginID.Text = "";
            // 
            // rBtnLoginID
            // 
            this.rBtnLoginID.Image = ((System.Drawing.Image)(resources.GetObject("rBtnLoginID.Image")));
            this.rBtnLoginID.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtnLoginID.SmallImage")));
            this.rBtnLoginID.Text = "登入身分";
            this.rBtnLoginID.Click += new System.EventHandler(this.rBtnLoginID_Click);
            // 
            // rPanelNewID
            // 
            this.rPanelNewID.ButtonMoreVisible = false;
            this.rPanelNewID.Items.Add(this.rBtnNewID);
            this.rPanelNewID.Text = "";
            // 
            // rBtnNewID
            // 
            this.rBtnNewID.Image = global::CAILV.Properties.Resources.Group_Edit;
            this.rBtnNewID.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtnNewID.SmallImage")));
            this.rBtnNewID.Text = "編輯身分";
            this.rBtnNewID.Click += new System.EventHandler(this.rBtnNewID_Click);
            // 
            // rPanelScoreManage
            // 
            this.rPanelScoreManage.ButtonMoreVisible = false;
            this.rPanelScoreManage.Items.Add(this.rBtnScoreManage);
            this.rPanelScoreManage.Text = "";
            // 
            // rBtnScoreManage
            // 
            this.rBtnScoreManage.Image = global::CAILV.Properties.Resources.Table_View;
            this.rBtnScoreManage.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtnScoreManage.SmallImage")));
            this.rBtnScoreManage.Text = "成績管理";
            this.rBtnScoreManage.Click += new System.EventHandler(this.rBtnScoreManage_Click);
            // 
            // ribbonTabTest
            // 
            this.ribbonTabTest.Panels.Add(this.rPanelNetTest);
            this.ribbonTabTest.Panels.Add(this.rPanelSetting);
            this.ribbonTabTest.Text = "模擬會考專區";
            // 
            // rPanelNetTest
            // 
            this.rPanelNetTest.ButtonMoreVisible = false;
            this.rPanelNetTest.Items.Add(this.rBtnNetTest);
            this.rPanelNetTest.Text = "";
            // 
            // rBtnNetTest
            // 
            this.rBtnNetTest.Image = global::CAILV.Properties.Resources.Window_Edit_2;
            this.rBtnNetTest.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtnNetTest.SmallImage")));
            this.rBtnNetTest.Text = "開始會考";
            this.rBtnNetTest.Click += new System.EventHandler(this.rBtnNetTest_Click);
            // 
            // rPanelSetting
            // 
            this.rPanelSetting.ButtonMoreVisible = false;
            this.rPanelSetting.Items.Add(this.rBtnSetting);
            this.rPanelSetting.Text = "";
            // 
            // rBtnSetting
            // 
            this.rBtnSetting.Image = global::CAILV.Properties.Resources.Window_Configuration;
            this.rBtnSetting.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtnSetting.SmallImage")));
            this.rBtnSetting.Text = "連線設定";
            this.rBtnSetting.Click += new System.EventHandler(this.rBtnSetting_Click);
            // 
            // ribbonTabTeacher
            // 
            this.ribbonTabTeacher.Panels.Add(this.rPanelCollectScore);
            this.ribbonTabTeacher.Text = "教師專區";
            // 
            // rPanelCollectScore
            // 
            this.rPanelCollectScore.ButtonMoreVisible = false;
            this.rPanelCollectScore.Items.Add(this.rBtnCollectScore);
            this.rPanelCollectScore.Text = "";
            // 
            // rBtnCollectScore
            // 
            this.rBtnCollectScore.Image = global::CAILV.Properties.Resources.Server_Start;
            this.rBtnCollectScore.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtnCollectScore.SmallImage")));
            this.rBtnCollectScore.Text = "管理端";
            this.rBtnCollectScore.Click += new System.EventHandler(this.rBtnCollectScore_Click);
            // 
            // ribbonTabAbout
            // 
            this.ribbonTabAbout.Panels.Add(this.rPanelUpdate);
            this.ribbonTabAbout.Panels.Add(this.rPanelHelp);
            this.ribbonTabAbout.Panels.Add(this.rPanelAbout);
            this.ribbonTabAbout.Text = "系統說明";
            // 
            // rPanelUpdate
            // 
            this.rPanelUpdate.ButtonMoreVisible = false;
            this.rPanelUpdate.Items.Add(this.rBtnUpdate);
            this.rPanelUpdate.Text = "";
            // 
            // rBtnUpdate
            // 
            this.rBtnUpdate.Image = global::CAILV.Properties.Resources.Navigation_Down_2;
            this.rBtnUpdate.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtnUpdate.SmallImage")));
            this.rBtnUpdate.Text = "線上更新";
            this.rBtnUpdate.Click += new System.EventHandler(this.rBtnUpdate_Click);
            // 
            // rPanelHelp
            // 
            this.rPanelHelp.ButtonMoreVisible = false;
            this.rPanelHelp.Items.Add(this.rBtnHelp);
            this.rPanelHelp.Text = "";
            // 
            // rBtnHelp
            // 
            this.rBtnHelp.Image = global::CAILV.Properties.Resources.Help_Contents;
            this.rBtnHelp.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtnHelp.SmallImage")));
            this.rBtnHelp.Text = "操作手冊";
            this.rBtnHelp.Click += new System.EventHandler(this.rBtnHelp_Click);
            // 
            // rPanelAbout
            // 
            this.rPanelAbout.ButtonMoreVisible = false;
            this.rPanelAbout.Items.Add(this.rBtnAbout);
            this.rPanelAbout.Text = "";
            // 
            // rBtnAbout
            // 
            this.rBtnAbout.Image = global::CAILV.Properties.Resources.Information_b;
            this.rBtnAbout.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtnAbout.SmallImage")));
            this.rBtnAbout.Text = "關於本系統";
            this.rBtnAbout.Click += new System.EventHandler(this.rBtnAbout_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabelNotice,
            this.StatusLabelVersion,
            this.StatusLabelTime});
            this.statusStrip1.Location = new System.Drawing.Point(0, 641);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1021, 24);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // StatusLabelNotice
            // 
            this.StatusLabelNotice.AutoSize = false;
            this.StatusLabelNotice.Font = new System.Drawing.Font("微軟正黑體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.StatusLabelNotice.Name = "StatusLabelNotice";
            this.StatusLabelNotice.Size = new System.Drawing.Size(600, 19);
            this.StatusLabelNotice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusLabelVersion
            // 
            this.StatusLabelVersion.Font = new System.Drawing.Font("微軟正黑體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.StatusLabelVersion.Name = "StatusLabelVersion";
            this.StatusLabelVersion.Size = new System.Drawing.Size(236, 19);
            this.StatusLabelVersion.Text = "系統版本：V8888 XX版  延伸版本：88 ";
            this.StatusLabelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.StatusLabelVersion.ToolTipText = "系統版本";
            // 
            // StatusLabelTime
            // 
            this.StatusLabelTime.Font = new System.Drawing.Font("微軟正黑體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.StatusLabelTime.Image = global::CAILV.Properties.Resources.Time_2;
            this.StatusLabelTime.Name = "StatusLabelTime";
            this.StatusLabelTime.Size = new System.Drawing.Size(155, 19);
            this.StatusLabelTime.Text = "8888/88/88 88:88:88";
            this.StatusLabelTime.ToolTipText = "本機系統時間";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 118);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tvSubject);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.panelScore);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox3);
            this.splitContainer1.Panel2.Controls.Add(this.panelPractice);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Size = new System.Drawing.Size(1021, 523);
            this.splitContainer1.SplitterDistance = 399;
            this.splitContainer1.TabIndex = 3;
            // 
            // tvSubject
            // 
            this.tvSubject.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvSubject.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.tvSubject.Location = new System.Drawing.Point(3, 3);
            this.tvSubject.Name = "tvSubject";
            this.tvSubject.Size = new System.Drawing.Size(393, 520);
            this.tvSubject.TabIndex = 0;
            this.tvSubject.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvSubject_AfterSelect);
            this.tvSubject.Validating += new System.ComponentModel.CancelEventHandler(this.tvSubject_Validating);
            // 
            // panelScore
            // 
            this.panelScore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelScore.Controls.Add(this.btnSelectAllScore);
            this.panelScore.Controls.Add(this.btnDeleteScore);
            this.panelScore.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.panelScore.Location = new System.Drawing.Point(438, 479);
            this.panelScore.Name = "panelScore";
            this.panelScore.Size = new System.Drawing.Size(169, 41);
            this.panelScore.TabIndex = 4;
            this.panelScore.Visible = false;
            // 
            // btnSelectAllScore
            // 
            this.btnSelectAllScore.Location = new System.Drawing.Point(3, 0);
            this.btnSelectAllScore.Name = "btnSelectAllScore";
            this.btnSelectAllScore.Size = new System.Drawing.Size(80, 38);
            this.btnSelectAllScore.TabIndex = 0;
            this.btnSelectAllScore.Text = "成績全選";
            this.btnSelectAllScore.UseVisualStyleBackColor = true;
            this.btnSelectAllScore.Click += new System.EventHandler(this.btnSelectAllScore_Click);
            // 
            // btnDeleteScore
            // 
            this.btnDeleteScore.Location = new System.Drawing.Point(89, 0);
            this.btnDeleteScore.Name = "btnDeleteScore";
            this.btnDeleteScore.Size = new System.Drawing.Size(80, 38);
            this.btnDeleteScore.TabIndex = 1;
            this.btnDeleteScore.Text = "刪除成績";
            this.btnDeleteScore.UseVisualStyleBackColor = true;
            this.btnDeleteScore.Click += new System.EventHandler(this.btnDeleteScore_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.BackColor = System.Drawing.Color.White;
            this.groupBox3.Controls.Add(this.panelCoursePractice);
            this.groupBox3.Controls.Add(this.txtNotice);
            this.groupBox3.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.groupBox3.Location = new System.Drawing.Point(3, 334);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(612, 141);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "練習說明";
            // 
            // panelCoursePractice
            // 
            this.panelCoursePractice.BackColor = System.Drawing.Color.White;
            this.panelCoursePractice.Controls.Add(this.labelCourseRange);
            this.panelCoursePractice.Controls.Add(this.label8);
            this.panelCoursePractice.Controls.Add(this.labelCoursePracticeCount);
            this.panelCoursePractice.Controls.Add(this.txtCoursePracticeCount);
            this.panelCoursePractice.Location = new System.Drawing.Point(10, 26);
            this.panelCoursePractice.Name = "panelCoursePractice";
            this.panelCoursePractice.Size = new System.Drawing.Size(650, 81);
            this.panelCoursePractice.TabIndex = 7;
            // 
            // labelCourseRange
            // 
            this.labelCourseRange.AutoSize = true;
            this.labelCourseRange.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.labelCourseRange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelCourseRange.Location = new System.Drawing.Point(241, 6);
            this.labelCourseRange.Name = "labelCourseRange";
            this.labelCourseRange.Size = new System.Drawing.Size(0, 19);
            this.labelCourseRange.TabIndex = 26;
            this.labelCourseRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微軟正黑體", 11.25F, System.Drawing.FontStyle.Bold);
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(3, 6);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(16, 19);
            this.label8.TabIndex = 25;
            this.label8.Text = "*";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCoursePracticeCount
            // 
            this.labelCoursePracticeCount.AutoSize = true;
            this.labelCoursePracticeCount.Location = new System.Drawing.Point(25, 6);
            this.labelCoursePracticeCount.Name = "labelCoursePracticeCount";
            this.labelCoursePracticeCount.Size = new System.Drawing.Size(129, 19);
            this.labelCoursePracticeCount.TabIndex = 5;
            this.labelCoursePracticeCount.Text = "輸入欲練習題數：";
            // 
            // txtCoursePracticeCount
            // 
            this.txtCoursePracticeCount.BackColor = System.Drawing.Color.LightSteelBlue;
            this.txtCoursePracticeCount.Location = new System.Drawing.Point(160, 3);
            this.txtCoursePracticeCount.Name = "txtCoursePracticeCount";
            this.txtCoursePracticeCount.Size = new System.Drawing.Size(75, 27);
            this.txtCoursePracticeCount.TabIndex = 6;
            this.txtCoursePracticeCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCoursePracticeCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCoursePracticeCount_KeyPress);
            // 
            // txtNotice
            // 
            this.txtNotice.BackColor = System.Drawing.SystemColors.Window;
            this.txtNotice.Location = new System.Drawing.Point(6, 54);
            this.txtNotice.Multiline = true;
            this.txtNotice.Name = "txtNotice";
            this.txtNotice.ReadOnly = true;
            this.txtNotice.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtNotice.Size = new System.Drawing.Size(247, 47);
            this.txtNotice.TabIndex = 0;
            // 
            // panelPractice
            // 
            this.panelPractice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPractice.Controls.Add(this.btnScoreDir);
            this.panelPractice.Controls.Add(this.btnPractice);
            this.panelPractice.Controls.Add(this.btnSkillScore);
            this.panelPractice.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.panelPractice.Location = new System.Drawing.Point(295, 479);
            this.panelPractice.Name = "panelPractice";
            this.panelPractice.Size = new System.Drawing.Size(312, 41);
            this.panelPractice.TabIndex = 3;
            // 
            // btnScoreDir
            // 
            this.btnScoreDir.Font = new System.Drawing.Font("微軟正黑體", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnScoreDir.Location = new System.Drawing.Point(184, 0);
            this.btnScoreDir.Name = "btnScoreDir";
            this.btnScoreDir.Size = new System.Drawing.Size(125, 38);
            this.btnScoreDir.TabIndex = 2;
            this.btnScoreDir.Text = "開啟評分檔路徑";
            this.btnScoreDir.UseVisualStyleBackColor = true;
            this.btnScoreDir.Click += new System.EventHandler(this.btnScoreDir_Click);
            // 
            // btnPractice
            // 
            this.btnPractice.BackColor = System.Drawing.Color.LightSteelBlue;
            this.btnPractice.Location = new System.Drawing.Point(3, 0);
            this.btnPractice.Name = "btnPractice";
            this.btnPractice.Size = new System.Drawing.Size(80, 38);
            this.btnPractice.TabIndex = 0;
            this.btnPractice.Text = "開始練習";
            this.btnPractice.UseVisualStyleBackColor = false;
            this.btnPractice.Click += new System.EventHandler(this.btnPractice_Click);
            // 
            // btnSkillScore
            // 
            this.btnSkillScore.Location = new System.Drawing.Point(89, 0);
            this.btnSkillScore.Name = "btnSkillScore";
            this.btnSkillScore.Size = new System.Drawing.Size(93, 38);
            this.btnSkillScore.TabIndex = 1;
            this.btnSkillScore.Text = "測驗題評分";
            this.btnSkillScore.UseVisualStyleBackColor = true;
            this.btnSkillScore.Click += new System.EventHandler(this.btnSkillScore_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.labAllview);
            this.groupBox1.Controls.Add(this.dgView);
            this.groupBox1.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            this.groupBox1.Location = new System.Drawing.Point(3, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(610, 328);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // labAllview
            // 
            this.labAllview.AutoSize = true;
            this.labAllview.Location = new System.Drawing.Point(6, 21);
            this.labAllview.Name = "labAllview";
            this.labAllview.Size = new System.Drawing.Size(293, 19);
            this.labAllview.TabIndex = 1;
            this.labAllview.Text = "本科目類別包含學科共  X 題 ，術科共 X 題";
            // 
            // dgView
            // 
            this.dgView.AllowUserToAddRows = false;
            this.dgView.AllowUserToDeleteRows = false;
            this.dgView.AllowUserToOrderColumns = true;
            this.dgView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgView.BackgroundColor = System.Drawing.Color.White;
            this.dgView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微軟正黑體", 11.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgView.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgView.Location = new System.Drawing.Point(6, 49);
            this.dgView.MultiSelect = false;
            this.dgView.Name = "dgView";
            this.dgView.ReadOnly = true;
            this.dgView.RowHeadersVisible = false;
            this.dgView.RowTemplate.Height = 24;
            this.dgView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgView.Size = new System.Drawing.Size(598, 273);
            this.dgView.TabIndex = 0;
            this.dgView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgView_CellClick);
            this.dgView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgView_CellContentClick);
            this.dgView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgView_CellValueChanged);
            this.dgView.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgView_CurrentCellDirtyStateChanged);
            // 
            // timer1
            // 
            this.timer1.Interval = 60000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ribbonButton1
            // 
            this.ribbonButton1.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton1.Image")));
            this.ribbonButton1.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Overflow;
            this.ribbonButton1.SmallImage = global::CAILV.Properties.Resources.Time_2;
            this.ribbonButton1.Text = "";
            // 
            // timer2
            // 
            this.timer2.Interval = 5000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // bkw
            // 
            this.bkw.WorkerReportsProgress = true;
            this.bkw.WorkerSupportsCancellation = true;
            this.bkw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bkw_DoWork);
            this.bkw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bkw_RunWorkerCompleted);
            // 
            // frmMainTreeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1021, 665);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.ribbon1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("新細明體", 9F);
            this.Name = "frmMainTreeView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BELVIFEN";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMainTreeView_FormClosing);
            this.Load += new System.EventHandler(this.frmMainTreeView_Load);
            this.Shown += new System.EventHandler(this.frmMainTreeView_Shown);
            this.SizeChanged += new System.EventHandler(this.frmMainTreeView_SizeChanged);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panelScore.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panelCoursePractice.ResumeLayout(false);
            this.panelCoursePractice.PerformLayout();
            this.panelPractice.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Ribbon ribbon1;
        private System.Windows.Forms.RibbonTab ribbonTabLV;
        private System.Windows.Forms.RibbonPanel rPanelCourse;
        private System.Windows.Forms.RibbonButton rBtnCoursePractice;
        private System.Windows.Forms.RibbonButton rBtnSkillPractice;
        private System.Windows.Forms.RibbonTab ribbonTabKeyinExam;
        private System.Windows.Forms.RibbonTab ribbonTabStudent;
        private System.Windows.Forms.RibbonPanel rPanelLoginID;
        private System.Windows.Forms.RibbonPanel rPanelNewID;
        private System.Windows.Forms.RibbonPanel rPanelScoreManage;
        private System.Windows.Forms.RibbonButton rBtnScoreManage;
        private System.Windows.Forms.RibbonPanel rPanelNetTest;
        private System.Windows.Forms.RibbonButton rBtnNetTest;
        private System.Windows.Forms.RibbonPanel rPanelCHN;
        private System.Windows.Forms.RibbonPanel rPanelJPN;
        private System.Windows.Forms.RibbonPanel rPanelENG;
        private System.Windows.Forms.RibbonPanel rPanelNUM;
        private System.Windows.Forms.RibbonPanel rPanelOfflineScore;
        private System.Windows.Forms.RibbonTab ribbonTabTeacher;
        private System.Windows.Forms.RibbonPanel rPanelCollectScore;
        private System.Windows.Forms.RibbonButton rBtnCollectScore;
        private System.Windows.Forms.RibbonButton rBtnLoginID;
        private System.Windows.Forms.RibbonButton rBtnNewID;
        private System.Windows.Forms.RibbonPanel rPanelSetting;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView tvSubject;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labAllview;
        private System.Windows.Forms.DataGridView dgView;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabelVersion;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabelTime;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabelNotice;
        private System.Windows.Forms.Button btnSkillScore;
        private System.Windows.Forms.Button btnPractice;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtNotice;
        private System.Windows.Forms.Panel panelPractice;
        private System.Windows.Forms.RibbonButton rBtnSetting;
        private System.Windows.Forms.RibbonPanel rPanelSkill;
        private System.Windows.Forms.Panel panelScore;
        private System.Windows.Forms.Button btnSelectAllScore;
        private System.Windows.Forms.Button btnDeleteScore;
        private System.Windows.Forms.TextBox txtCoursePracticeCount;
        private System.Windows.Forms.Label labelCoursePracticeCount;
        private System.Windows.Forms.Panel panelCoursePractice;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RibbonButton ribbonButton1;
        private System.Windows.Forms.Label labelCourseRange;
        private System.Windows.Forms.RibbonButton ribbonButton2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnScoreDir;
        private System.Windows.Forms.RibbonTab ribbonTabTest;
        private System.Windows.Forms.RibbonTab ribbonTabAbout;
        private System.Windows.Forms.RibbonPanel rPanelHelp;
        private System.Windows.Forms.RibbonButton rBtnHelp;
        private System.Windows.Forms.RibbonPanel rPanelUpdate;
        private System.Windows.Forms.RibbonButton rBtnUpdate;
        private System.Windows.Forms.RibbonPanel rPanelAbout;
        private System.Windows.Forms.RibbonButton rBtnAbout;
        private System.Windows.Forms.Timer timer2;
        private System.ComponentModel.BackgroundWorker bkw;
    }
}

/*
 * Main window of the practice program. After Load installs a default student and reads version
 * information, Shown starts a one-second clock and disables the form while bkw loads the subject
 * lists in the background; its completion handler builds the tree and grid and switches to course
 * practice. The form has three modes, recorded in _sSubFunction: course practice, skill practice
 * and score management. Each mode rebuilds tvSubject through TVSubject_ShowContent, and a tree
 * selection refills dgView through dgView_ShowContent. Course practice launches CourseTraining.exe
 * with pipe-separated arguments. Skill practice copies exam files into an answer folder, and the
 * scoring button later runs a grader and shows its Score.txt. Separately, timer1 pings the teacher
 * machine over TCP through a chain of async callbacks; the result is written into the window
 * title, and timer2 reads the title to decide whether the network test may start.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CAILV.Model;
using System.Net.Sockets;
using System.Resources;
using System.Globalization;
using System.Diagnostics;

using CAILIB;

namespace CAILV
{
    public partial class frmMainTreeView : Form
    {
        #region {宣告}

        /// <summary>
        /// Subject資料     
        /// </summary>   
        private List<Subject> SubjectList = null;

        /// <summary>
        /// Subject資料(術科)     
        /// </summary>   
        private List<Subject> SubjectList_Skill = null;

        /// <summary>
        /// Subject資料(學科)     
        /// </summary>   
        private List<Subject> SubjectList_Course = null;

        /// <summary>
        /// 子功能
        /// </summary>   
        private string _sSubFunction;

        /// <summary>
        /// 顯示的時間的Ticker
        /// </summary>   
        private System.Threading.Timer TimerShow = null;

        /// <summary>
        /// 學科名稱
        /// </summary>
        private string UI_CourseName;

        /// <summary>
        /// 術科名稱
        /// </summary>
        private string UI_SkillName;	
        
        #endregion

        # region 版面資源檔

        /// <summary>
        /// Menu captions are looked up by key in the embedded LanguagePack resources. They follow
        /// Thread.CurrentUICulture, which the constructor limits to zh-TW or en before any lookup
        /// runs.
        /// </summary>
        private ResourceManager LocRM = new ResourceManager("CAILV.LanguagePack", typeof(frmMainTreeView).Assembly);

        /// <summary>
        /// Called from Load, after the constructor has set UI_CourseName and UI_SkillName. Running
        /// it earlier would turn the three practice and scoring captions into just the suffix text.
        /// </summary>
        private void LoadUIByCulture()
        {
            this.Text = LocRM.GetString("CSFNAME");

            //技能練習
            ribbonTabLV.Text = LocRM.GetString("MENUPractice");
            // With TQCP the prefix is "測驗題", so the button reads "測驗題練習". With any other exam type
            // it reads "學科練習". The skill button and the scoring button follow the same rule with
            // UI_SkillName.
            rBtnCoursePractice.Text = UI_CourseName + "練習";
            rBtnSkillPractice.Text = UI_SkillName + "練習";
            btnSkillScore.Text= UI_SkillName + "評分";

            //使用者專區
            ribbonTabStudent.Text = LocRM.GetString("MENUStudent");
            rBtnLoginID.Text = LocRM.GetString("MENUStudentLogon");
            rBtnNewID.Text = LocRM.GetString("MENUStudentData");
            rBtnScoreManage.Text = LocRM.GetString("MENUStudentScore");
            // The network-test and connection-setting buttons sit on the test tab, but their
            // captions come from the student-area resource keys set here.
            rBtnNetTest.Text = LocRM.GetString("MENUStudentNetExam");
            rBtnSetting.Text = LocRM.GetString("MENUConfiguration");

            //教師專區
            ribbonTabTeacher.Text = LocRM.GetString("MENUTeacher");
            rBtnCollectScore.Text = LocRM.GetString("MENUTeacherLogon");
        }

        #endregion

        #region LOG:objLog

        /// <summary>
        /// Shared logger behind Writelog. Every step of the startup sequence and the result of each
        /// teacher-machine ping is written through it.
        /// </summary>
        TDCFunctions.LOG objLog = new TDCFunctions.LOG();

        /// <summary>
        /// Does nothing when SysParam.bLog is off. Any exception from the logger is swallowed, so a
        /// failing log file can never interrupt startup or a socket callback.
        /// </summary>
        private void Writelog(string sLog)
        {
            /* 寫入LOG */
            if (!SysParam.bLog) return;     
            try
            {
                objLog.WriteLog(sLog);
            }
            catch (Exception){}
        }

        #endregion

        #region 取得科目資訊

        //Subjects:科目資訊
        CAILIB.Subjects objSubjects = new CAILIB.Subjects();

        /// <summary>
        /// Supplies the teacher IP and the version information array. Load reads both, and the
        /// network buttons read the IP again.
        /// </summary>
        CAILIB.Common objCommonFunction = new CAILIB.Common();

        /// <summary>
        /// Runs on the worker thread that Shown started. It fills SubjectList_Course for every exam
        /// type, and SubjectList and SubjectList_Skill only for exam types other than ITE and EEC.
        /// TVSubject_ShowContent and CheckSkillSTD read these lists later. Controls may only be
        /// touched through Invoke here.
        /// </summary>
        private void bkw_DoWork(object sender, DoWorkEventArgs e)
        {
            // The exam type and CAI mode are copied into objSubjects before GetSubjects is called,
            // so they decide which subjects are returned.
            objSubjects.sTQCExam = SysParam.sExamType;
            // The year version is the text before the first dot: "2016.3" gives "2016", and a
            // version with no dot is used whole.
            int iPos = SysParam.sVersion.IndexOf(".");
            if (iPos >= 0)
                objSubjects.sYearVersion = SysParam.sVersion.Substring(0, iPos);
            else
                objSubjects.sYearVersion = SysParam.sVersion;
            // The CAI mode is passed only for TQC exams; every other exam type sends an empty
            // mode.
            if (SysParam.sExamType == "TQC")
                objSubjects.sCAIMode = SysParam.sCAIMode;
            else
                objSubjects.sCAIMode = "";

            Writelog("---準備取得科目 GetSubjects()");
            // ITE and EEC request only course subjects. SubjectList_Skill therefore stays null,
            // and the skill panel is disabled through Invoke because this code runs on the worker
            // thread.
            if (SysParam.sExamType == "ITE" || SysParam.sExamType == "EEC")
            {
                SubjectList_Course = objSubjects.GetSubjects(2);//學科
                this.Invoke(new Action(() => rPanelSkill.Enabled = false));
            }
            else
            {
                SubjectList = objSubjects.GetSubjects();//全部

                // A subject with both a skill count and a course count lands in both filtered
                // lists.
                SubjectList_Skill = SubjectList.Where(x => x.SkillNum > 0).ToList(); //術科
                SubjectList_Course = SubjectList.Where(x => x.CourseNum > 0).ToList(); //學科
            }
            Writelog("---取得科目完成");
        }

        /// <summary>
        /// Runs back on the UI thread. It first re-enables the form that Shown disabled. If
        /// GetSubjects threw, the error is shown and the application exits before any list is used.
        /// </summary>
        private void bkw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Enabled = true;
            if (e.Error != null)//科目載入失敗
            {
                MessageBox.Show("無法取得科目資訊：" + e.Error.Message, "系統訊息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Application.Exit();
                return;
            }
            Writelog("---準備連線教師機");
            // For version 3 and above, the title starts in the "cannot connect" state. Interval 1
            // makes timer1 fire almost at once, and timer1_Tick restores the 60-second period
            // after that first ping.
            if (Convert.ToInt32(SysParam.sVersionNo) >= 3)
            {
                frmMainTreeView_SetTitle("連線異常或無法連線");
                timer1.Interval = 1;
                timer1.Enabled = true;
            }
            else
                frmMainTreeView_SetTitle("");

            // _sSubFunction is still the course mode set in Load, so both the tree and the grid
            // are built for course practice. TVSubject_ShowContent leaves a node selected for the
            // grid call.
            TVSubject_ShowContent(1);
            dgView_ShowContent(tvSubject.SelectedNode);
            Writelog("---清單與表格初始化完成");
            // Clicking the course button applies the course-mode layout: group box heights, panel
            // visibility and disabled scoring buttons.
            rBtnCoursePractice.PerformClick();
            Writelog("---預設功能為學科練習完成");

            // The answer-file check is skipped for ITE and EEC. For those types SubjectList_Skill
            // is null, and the short-circuit keeps CheckSkillSTD from running.
            if (SysParam.sExamType != "ITE" && SysParam.sExamType != "EEC" && Convert.ToInt32(SysParam.sVersionNo) >= 3 && !CheckSkillSTD())
            {
                MessageBox.Show("檔案格式不符，無法繼續練習，請洽本會客服人員。", "系統訊息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Application.Exit();
            }
            // Registration runs last, after the subject lists and the UI are ready; the method
            // returns at once for versions below 3.
            BELVIFENRegister();
        }

        #endregion
                
        /// <summary>
        /// The UI culture is forced to zh-TW unless it is already zh-TW or en. This happens before
        /// InitializeComponent and before any LocRM lookup, so both resolve resources against that
        /// culture.
        /// </summary>
        public frmMainTreeView(string sFunctionType, string sExamType, string sVersion, string sCAIMode)
        {
            if (Thread.CurrentThread.CurrentUICulture.Name != "zh-TW" && Thread.CurrentThread.CurrentUICulture.Name != "en")
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-TW");
            InitializeComponent();
            // The launch arguments go into SysParam, the static state read throughout the form: by
            // the worker, the title builder and every argument string passed to child programs.
            SysParam.sFunctionType = sFunctionType;
            SysParam.sExamType = sExamType;
            SysParam.sVersion = sVersion;
            SysParam.sCAIMode = sCAIMode;
            // TQCP uses different words for the two kinds of question. These names feed tree
            // roots, grid headers, button captions and the count label.
            if (SysParam.sExamType == "TQCP")
            {
                UI_CourseName = "測驗題";
                UI_SkillName = "操作題";
            }
            else
            {
                UI_CourseName = "學科";
                UI_SkillName = "術科";
            }

            Writelog("執行資訊 : " + sFunctionType + "," + sExamType + "," + sVersion + "," + sCAIMode);

            // Only the LV and SV function types adjust the layout: the certification tab is
            // hidden, the notice box fills its group, and focus colouring is attached to the count
            // box. Other function types keep the InitializeComponent settings.
            if (sFunctionType == FunctionType.LV.ToString() || sFunctionType == FunctionType.SV.ToString())
            {
                rPanelCourse.Visible = true;
                ribbonTabKeyinExam.Visible = false;
                labAllview.Text = "";
                txtNotice.Dock = DockStyle.Fill;
                txtNotice.Text = "";
                txtCoursePracticeCount.GotFocus += new System.EventHandler(textBox1_GotFocus);
                txtCoursePracticeCount.LostFocus += new System.EventHandler(textBox1_LostFocus);
                System.Windows.Forms.Theme.ThemeColor = RibbonTheme.Blue_2010;
            }
        }

        #region 表單事件

        /// <summary>
        /// Keeps the tree pane at 40% of the width whenever that exceeds Panel1MinSize. A width of
        /// 1021 gives 408.4, which Convert.ToInt32 rounds to 408.
        /// </summary>
        private void frmMainTreeView_SizeChanged(object sender, EventArgs e)
        {
            if((Convert.ToInt32(splitContainer1.Width * 0.4)>splitContainer1.Panel1MinSize))
                splitContainer1.SplitterDistance = Convert.ToInt32(splitContainer1.Width * 0.4);
            // The notice label takes whatever width the version and time labels leave, minus a
            // 25-pixel margin.
            StatusLabelNotice.Width = statusStrip1.Width - StatusLabelTime.Width - StatusLabelVersion.Width - 25;

            // In score mode groupBox3 is hidden, so the grid group stretches down to just above
            // the score buttons.
            if (_sSubFunction == SubFunction.SCORETAB.ToString())
                groupBox1.Height = panelScore.Top - 6;
        }

        /// <summary>
        /// The built-in default identity is never logged out; only a student who logged in through
        /// the dialog is.
        /// </summary>
        private void frmMainTreeView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(SysParam.LoginStudent.sID!="A234567890")
                SysParam.LoginStudent.Logout();
        }

        /// <summary>
        /// Installs a fixed default student so the title and the score tree have a LoginStudent
        /// before anyone logs in. FormClosing and the login handlers compare against this same ID.
        /// </summary>
        private void frmMainTreeView_Load(object sender, EventArgs e)
        {
            Student sst = new Student();
            sst.sID = "A234567890";
            sst.sStuName = "預設身分";
            sst.sClassName = "基金會";
            sst.sClassNum = "1";
            SysParam.LoginStudent = sst;
            // Course mode is the starting mode, so the first grid built after loading uses the
            // course layout.
            _sSubFunction = SubFunction.LVTABC.ToString();
            Writelog("---登入身分 : 預設身分");

            SysParam.sTeacherIP = objCommonFunction.GetTeacherIP();

            // Index 0 is the version number, later parsed with Convert.ToInt32 in several places;
            // index 1 is the version name; index 2 is the school name used in the title.
            string[] LogoInfo = objCommonFunction.GetVersionInfo();
            SysParam.sVersionNo = LogoInfo[0];
            SysParam.sVersionName = LogoInfo[1];
            SysParam.sSchoolName = LogoInfo[2];
            // With sVersion "2016.3" the label reads "系統版本：V2016 <name>  延伸版本：3 ". Without a dot,
            // the whole version follows the V and the extension part is left blank.
            int iPos = SysParam.sVersion.IndexOf(".");
            if (iPos >=0)
                StatusLabelVersion.Text = "系統版本：V" + SysParam.sVersion.Substring(0, iPos) + " " + SysParam.sVersionName + "  延伸版本：" + SysParam.sVersion.Substring(iPos + 1) + " ";
            else
                StatusLabelVersion.Text = "系統版本：V" + SysParam.sVersion + " " + SysParam.sVersionName + "  延伸版本：   ";

            // Runs here rather than in the constructor's InitializeComponent path, because the
            // practice captions depend on UI_CourseName and UI_SkillName.
            LoadUIByCulture();

			//載入科目
			frmMainTreeView_SetTitle("科目資訊載入中，請稍後。"); 
            // Versions 3 and above keep the loading message until the worker finishes. Older
            // versions clear it and hide the teacher, test, update and help features, since those
            // rely on the teacher connection or on registration.
            if (Convert.ToInt32(SysParam.sVersionNo) >= 3)
            {}
            else 
            {
                frmMainTreeView_SetTitle("");
                ribbonTabTeacher.Visible = false;
                ribbonTabTest.Visible = false;
                rPanelUpdate.Visible = false;
                rPanelHelp.Visible = false;
            }
        }

        /// <summary>
        /// The clock is painted once immediately, then updated every second by a thread-pool timer.
        /// The form stays disabled until bkw_RunWorkerCompleted, so no mode button can run against
        /// subject lists that are still null.
        /// </summary>
        private void frmMainTreeView_Shown(object sender, EventArgs e)
        {
            //Subjects
            TimerShowTask(null);//先執行
            TimerCallback callback = new TimerCallback(TimerShowTask);//委派
            TimerShow = new System.Threading.Timer(callback, null, 1000, 1000);//每1000毫秒 Task一次
            

            //Subjects       
            this.Enabled = false;
            bkw.RunWorkerAsync();
        }

        //檢查術科答案
        private bool CheckSkillSTD()
        {
            // Returns false when, for any installed subject that is neither auto-scored nor model
            // 31 or 32, the number of STD folders under its paper folder differs from the number
            // of STD.7z archives. For example, 3 folders and 2 archives fail. Paper folders that
            // do not exist are skipped, and any file-system error also yields false.
            bool bResult = true;
            var SubjectItem = SubjectList_Skill.Where(x => x.SkillAutoScore == false && x.Model != "31" && x.Model != "32");
            string sSourceDir = Application.StartupPath;
            // The TQCP data lives in a folder named "TQC+". Every other exam type uses its own
            // name, such as CSFDATA\TQC.
            if (objSubjects.sTQCExam == "TQCP")
                sSourceDir += "\\CSFDATA\\TQC+";
            else
                sSourceDir = sSourceDir + "\\CSFDATA\\" + objSubjects.sTQCExam;

            Writelog("---準備檢查術科答案檔");
            try
            {
                DirectoryInfo dir; 
                DirectoryInfo[] dirsSTD; 
                FileInfo[] filesSTD;

                foreach (var SI in SubjectItem)
                {               
                    dir = new DirectoryInfo(sSourceDir + "\\" + SI.SkillFolderName + "\\" + SI.PaparNo);
                    if (!dir.Exists)
                        continue;//未安裝試題：沒有 STD 也沒有 STD.7z
                    dirsSTD = dir.GetDirectories("STD", SearchOption.AllDirectories);
                    filesSTD = dir.GetFiles("STD.7z", SearchOption.AllDirectories);
                    if (dirsSTD.Length != filesSTD.Length)
                        bResult = false;//遺失
                }
            }
            catch (Exception) { bResult = false; }//無法讀取
            Writelog("---術科答案檔準備完成");
            return bResult;
        }

        /// <summary>
        /// 顯示時間用的Task
        /// </summary>
        /// <param name="obj"></param>
        private void TimerShowTask(object obj)
        {
            try
            {
                // The System.Threading.Timer calls this on a pool thread. BeginInvoke re-enters on
                // the UI thread without blocking the timer, and the catch swallows failures such
                // as ticks arriving after the form is disposed.
                if (this.InvokeRequired)//Threading Timer 在執行緒集區上執行
                {
                    this.BeginInvoke(new Action<object>(TimerShowTask), obj);
                    return;
                }
                StatusLabelTime.Text = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            }
            catch { }
        }

        /// <summary>
        /// 更新主畫面標題
        /// </summary>
        /// <param name="netStatusMsg"></param>
        private void frmMainTreeView_SetTitle(string netStatusMsg)
        {
            // Builds "<school> <version name> 使用者：<student> 已登入". From version 3 on it appends the
            // connection status, which timer2_Tick later searches for the word "良好".
            string sTitle = SysParam.sSchoolName + " " + SysParam.sVersionName;
            sTitle = sTitle + " 使用者：" + SysParam.LoginStudent.sStuName + " 已登入";
            if (Convert.ToInt32(SysParam.sVersionNo) >= 3)
            {
                sTitle = sTitle + " 連線狀況：" + netStatusMsg;
            }
            this.Text = sTitle;

            // While timer2 is waiting to start the network test, setting its Interval restarts it
            // at one second. The check then runs right after a new connection status reaches the
            // title.
            if (timer2.Enabled)//註冊畫面
                timer2.Interval = 1000;
        }

        /// <summary>
        /// 自動連線
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is stopped while DoConnect starts. An Interval of 1, set by any "connect
            // now" request, is used only once and then replaced by the 60-second period.
            timer1.Enabled = false;
            if (timer1.Interval == 1)
                timer1.Interval = 60000;
            // The ping is the framed text "[BEGIN][PING] [END]". EndReadCallback expects a reply
            // framed the same way.
            DoConnect(SysParam.sTeacherIP, "[BEGIN][PING] [END]");
            timer1.Enabled = true;
        }

        /// <summary>
        /// Attached only for LV and SV. The box turns pink while it actually has focus.
        /// </summary>
        protected void textBox1_GotFocus(object sender, EventArgs e)
        {
            var textBox1 = (TextBox)sender;
            if (textBox1.Focused)
                textBox1.BackColor = Color.LightPink;
        }

        /// <summary>
        /// Restores the same LightSteelBlue that InitializeComponent gives the count box.
        /// </summary>
        protected void textBox1_LostFocus(object sender, EventArgs e)
        {
            var textBox1 = (TextBox)sender;
            if (!textBox1.Focused)
                textBox1.BackColor = Color.LightSteelBlue;
        }

        /// <summary>
        /// Shows objForm through frmMiddleLayer, a dark-grey 40%-opacity layer sized and positioned
        /// over this window. ShowDialog blocks until it closes, which is why callers can read
        /// SysParam changes right after this call returns.
        /// </summary>
        private void subShowDialog(Form objForm)
        {
            Form frm = new frmMiddleLayer(objForm);                   
            frm.BackColor = Color.DarkGray;
            frm.Opacity = 0.4;
            frm.Size = this.Size;
            frm.SetDesktopLocation(this.DesktopBounds.X, this.DesktopBounds.Y);
            frm.ShowDialog();
        }

        #endregion

        #region 表單元件事件

        #region 技能練習
        /// <summary>
        /// Switches to course mode. It shows the count entry instead of the notice text and
        /// rebuilds the tree from SubjectList_Course.
        /// </summary>
        private void rBtnCoursePractice_Click(object sender, EventArgs e)
        {
            _sSubFunction = SubFunction.LVTABC.ToString();
            labAllview.Visible = true;
            panelScore.Visible = false;
            panelPractice.Visible = true;
            groupBox3.Text = "練習設定";
            groupBox3.Visible = true;
            txtNotice.Visible = false;
            panelCoursePractice.Visible = true;

            TVSubject_ShowContent(1);
            // The grid group ends 6 pixels above the settings group.
            groupBox1.Height = groupBox3.Top - 6;

            // Scoring and the answer folder only make sense for skill practice, so both buttons
            // are off in course mode.
            btnSkillScore.Enabled = false;
            btnScoreDir.Enabled = false;
        }

        /// <summary>
        /// Switches to skill mode. The tree is rebuilt from SubjectList_Skill, with test kinds as
        /// third-level nodes.
        /// </summary>
        private void rBtnSkillPractice_Click(object sender, EventArgs e)
        {
            _sSubFunction = SubFunction.LVTABS.ToString();
            labAllview.Visible = true;
            panelScore.Visible = false;
            panelPractice.Visible = true;
            groupBox3.Text = "練習說明";
            groupBox3.Visible = true;
            txtNotice.Visible = true;
            panelCoursePractice.Visible = false;

            TVSubject_ShowContent(2);//技能
            groupBox1.Height = groupBox3.Top - 6;

            // These run after the tree rebuild has already selected a node and refreshed the grid,
            // so they leave both buttons enabled whatever dgView_ShowContent chose for that node.
            btnSkillScore.Enabled = true;
            btnScoreDir.Enabled = true;
        }

        /// <summary>
        /// 練習
        /// </summary>
        private void btnPractice_Click(object sender, EventArgs e)
        {
            // Uses the first checked row. In both practice modes the row's Tag holds the Subject:
            // course rows get the node's Subject, and test-item rows get the parent subject node's
            // Tag.
            if (dgView.RowCount == 0) return;
            var drSelected = from DataGridViewRow row in dgView.Rows
                             where  row.Cells[0].Value != null && (bool)row.Cells[0].Value == true
                             select row;
            DataGridViewRow dgRow = drSelected.FirstOrDefault();
            if (dgRow == null) return;

            Subject sItem = (Subject)dgRow.Tag;
            if (_sSubFunction == SubFunction.LVTABC.ToString()) //課程模式 
            {
                int iCount;
                // Rejects an empty, non-numeric or zero count. The KeyPress filter on the box lets
                // only digits and control keys through.
                if (!int.TryParse(txtCoursePracticeCount.Text, out iCount) || iCount == 0)
                {                    
                    MessageBox.Show("請輸入練習題數", "系統訊息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtCoursePracticeCount.Focus();
                    return;
                }
                // The argument string is ID|name|exam type|CAI mode (empty unless
                // TQC)|paper|display name|course distribution|chosen categories|count. For non-TQC
                // exams the else branch adds one extra "|", which leaves an empty field.
                string arguments = SysParam.LoginStudent.sID;
                arguments = arguments + "|" + SysParam.LoginStudent.sStuName;
                arguments = arguments + "|" + SysParam.sExamType;
                if (SysParam.sExamType == "TQC")
                    arguments = arguments + "|" + SysParam.sCAIMode;
                else
                    arguments = arguments + "|";
                arguments = arguments + "|" + sItem.PaparNo;

                // Same naming rule as the course tree nodes. TQC and TQCP use "subject-AP name";
                // APNo 996 to 999 get "subject-Nil"; all others get the bare subject name.
                if (SysParam.sExamType == "TQC" || SysParam.sExamType == "TQCP")
                    arguments = arguments + "|" + sItem.SubjectName + "-" + sItem.APName;
                else if ("|996|997|998|999|".Contains("|" + sItem.APNo + "|"))
                    arguments = arguments + "|" + sItem.SubjectName + "-Nil";
                else
                    arguments = arguments + "|" + sItem.SubjectName;

                arguments = arguments + "|" + sItem.CourseDis;

                // Collects the numeric category keys of every checked row except the "全選" row. For
                // example, checked categories "01" and "03" become "1,3" because of
                // Convert.ToInt32.
                string sCourseNum = "";
                //有選取題數並且不是全選的，append
                var dgRows = from DataGridViewRow row in dgView.Rows
                             where row.Cells[0].Value != null && (bool)row.Cells[0].Value == true
                             select row;

                List<DataGridViewRow> Rows = dgRows.ToList();            
                foreach (DataGridViewRow dr in Rows)
                {
                    if (dr.Cells[1].Value.ToString() == "全選")
                        continue;
                    if (sCourseNum != "") sCourseNum += ",";
                    sCourseNum += Convert.ToInt32(dr.Cells[1].Value);
                }
                arguments = arguments + "|" + sCourseNum;
                arguments = arguments + "|" + txtCoursePracticeCount.Text;
                SysParam.DoProcessWait(Application.StartupPath + "\\CourseTraining.exe", arguments);               
            }
            else if (_sSubFunction == SubFunction.LVTABS.ToString()) //技能模式
            {
                // The tree and grid are locked while files are copied. They are unlocked again
                // both on success and in the catch block.
                splitContainer1.Enabled = false;
                try
                {
                    // Grid cells 1 to 3 hold the kind, the three-digit file number and the title.
                    // SetSkillPracticeItem turns them into the exam, STD and answer folders stored
                    // in SkillPracticeItem.
                    SetSkillPracticeItem(sItem, dgRow.Cells[1].Value.ToString(), dgRow.Cells[2].Value.ToString(), dgRow.Cells[3].Value.ToString());
                    //清空練習資料夾
                    #region Destory All Directory and files
                    //若有設定路徑，刪除路徑資料
                    if (Directory.Exists(sItem.FileRouteAdd))
                        SysParam.DeleteFolder(sItem.FileRouteAdd);
                    // The reference-answer folder is the answer root upper-cased with ANS.BELVIFEN
                    // swapped for STD.belvifen. For example, C:\Ans.belvifen\Word becomes
                    // C:\STD.belvifen\WORD. Both folders are deleted first so every practice
                    // starts from fresh copies.
                    string sANSSTDDir = sItem.FileRouteAdd.ToUpper().Replace("ANS.BELVIFEN", "STD.belvifen");
                    if (Directory.Exists(sANSSTDDir))
                        SysParam.DeleteFolder(sANSSTDDir);
					#endregion
					StatusLabelNotice.Text = "取得試題檔案中，請稍後。";
					#region ListSkillFiles

					// When the subject lists its files explicitly, each one is copied from the
					// exam folder to the answer folder. For Access subjects the .MDB and .ACCDB
					// target names are upper-cased with ACD changed to ACA, so acd01.mdb is
					// written as ACA01.MDB.
					if (sItem.ListSkillAllFiles.Count > 0)
					{
						foreach (string str in sItem.ListSkillAllFiles)
						{
							string s = str;
							if (sItem.APName.ToUpper().Contains("ACCESS"))
							{
								if (s.ToUpper().Contains(".MDB") || s.ToUpper().Contains(".ACCDB"))
								{
									s = s.ToUpper().Replace("ACD", "ACA");
								}
								File.Copy(SkillPracticeItem.sEXAMDir + str, SkillPracticeItem.sANSDir + s, true);
							}
							else
								File.Copy(SkillPracticeItem.sEXAMDir + str, SkillPracticeItem.sANSDir + s, true);
						}
					}
					else
					{
						// Without a file list, the whole exam folder is copied, provided
						// SetSkillPracticeItem found one.
						if(SkillPracticeItem.sEXAMDir != "")
							SysParam.DirectoryCopy(SkillPracticeItem.sEXAMDir, SkillPracticeItem.sANSDir, true);

						if (!sItem.SkillAutoScore)
						{
							//整合網考術科字型
							if (sItem.Model != "31" && sItem.Model != "32")
							{
								// The archive folder is the STD path cut just after its first
								// "\STD\". If STD.7z exists there, it is extracted into the
								// STD.belvifen root of the answer path. Without an archive, only
								// versions below 3 copy the plain STD folder.
								if (SkillPracticeItem.sSTDDir != "")
								{
									string sanzip = SkillPracticeItem.sSTDDir.Substring(0, SkillPracticeItem.sSTDDir.IndexOf("\\STD\\")) + "\\STD\\";
									string sanstddir = SkillPracticeItem.sANSDir.ToUpper().Replace("ANS.BELVIFEN", "STD.belvifen");
									if (File.Exists(sanzip + "STD.7z"))
									{
										// The marker "\STD.belvifen\" can be found exactly because
										// the replacement text was inserted after the path was
										// upper-cased.
										sanstddir = sanstddir.Substring(0, sanstddir.IndexOf("\\STD.belvifen\\")) + "\\STD.belvifen\\";
										UnZipSTD(sanzip + "STD.7z", sanstddir);
									}
									else
									{
										if (Convert.ToInt32(SysParam.sVersionNo) >= 3)
										{ }
										else
											SysParam.DirectoryCopy(SkillPracticeItem.sSTDDir, sanstddir, true);
									}
								}
								else if (SkillPracticeItem.sEXAMDir == "")
								{
									// Neither reference answers nor exam files exist for this
									// item. The catch below shows this message and unlocks the UI.
									throw new Exception("找不到符合的術科練習檔案");
								}
							}
						}
					}
					#endregion
					StatusLabelNotice.Text = "";
                    splitContainer1.Enabled = true;
					#region broadcast message
					// Auto-scored subjects show only the path to edit. Others also show the
					// reference-answer path when that folder was created.
					if (sItem.SkillAutoScore)
						MessageBox.Show("待編修檔案路徑：" + sItem.FileRouteAdd + "\\", "請開始練習", MessageBoxButtons.OK, MessageBoxIcon.Information);
					else
					{   
						if(Directory.Exists(sANSSTDDir))
							MessageBox.Show("待編修檔案路徑：" + sItem.FileRouteAdd + "\\" + Environment.NewLine + "參考答案檔案路徑：" + sItem.FileRouteAdd.ToUpper().Replace("ANS.BELVIFEN", "STD.belvifen") + "\\", "請開始練習", MessageBoxButtons.OK, MessageBoxIcon.Information);
						else if(Directory.Exists(sItem.FileRouteAdd))
							MessageBox.Show("待編修檔案路徑：" + sItem.FileRouteAdd + "\\" + Environment.NewLine +  "請開始練習", "請開始練習", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					#endregion
					//開啟資料夾
					if(Directory.Exists(sItem.FileRouteAdd))
						Process.Start(sItem.FileRouteAdd);

					#region 網考練習
					// Models 31 and 32 that are not auto-scored open SkillTraining.exe instead.
					// When a subject has exactly one kind, its caption is used regardless of the
					// row; otherwise the caption of the kind matching the row's file-number cell
					// is looked up.
					if (!sItem.SkillAutoScore && (sItem.Model == "31" || sItem.Model == "32"))
                    {
                        //網考練習
                        string sKindName = dgRow.Cells[2].Value.ToString();
                        string arguments = SysParam.LoginStudent.sID;
                        arguments = arguments + "|" + SysParam.LoginStudent.sStuName;
                        arguments = arguments + "|" + SysParam.sExamType;

                        arguments = arguments + "|" + sItem.SubjectName + "-" + sItem.APName;
                        if(sItem.ListSkillKinds.Count==1)
                        {
                            var skTest = sItem.ListSkillKinds.FirstOrDefault().sKindCaption;
                            arguments = arguments + "|" + skTest;
                        }
                        else
                        {
                            var sTests = sItem.ListSkillKinds.Where(x => x.sKind == sKindName);
                            var sTest = sTests.FirstOrDefault();
                            arguments = arguments + "|" + sTest.sKindCaption;
                        }
                        arguments = arguments + "|" + sKindName;
                        arguments = arguments + "|" + sItem.PaparNo;
                        arguments = arguments + "|" + sItem.SubjectNo;
                        SysParam.DoProcess(Application.StartupPath + "\\SkillTraining.exe", arguments);
                    }
					#endregion
				}
                catch (Exception ex)
                {
                    splitContainer1.Enabled = true;
                    StatusLabelNotice.Text = "";
                    MessageBox.Show(ex.Message, "系統訊息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Creates the target folder, requires ZIPSTD.exe next to the program, and runs it with e
        /// "&lt;archive&gt;" &lt;target&gt;. Any failure is rethrown with an "x UnZipSTD" prefix so
        /// btnPractice_Click's catch reports it.
        /// </summary>
        private void UnZipSTD(string sZipFile,string sTarget)
        {
            try
            {
                if (!System.IO.Directory.Exists(sTarget))
                    System.IO.Directory.CreateDirectory(sTarget);

                //解壓縮答案檔
                if (!System.IO.File.Exists(Application.StartupPath + "\\ZIPSTD.exe"))
                    throw new Exception("缺少必要的檔案，無法複製參考答案");
                SysParam.DoProcessWait(Application.StartupPath + "\\ZIPSTD.exe", "e \"" + sZipFile + "\" " + sTarget);
            }
            catch (Exception ex)
            {
                throw new Exception("x UnZipSTD : " + ex.Message);
            }

        }

        /// <summary>
        /// 術科評分
        /// </summary>
        private void btnSkillScore_Click(object sender, EventArgs e)
        {
            // Scoring is only offered in skill mode and only when the grid has rows.
            if (dgView.RowCount == 0 || _sSubFunction != SubFunction.LVTABS.ToString())
                return;

            var drSelected = from DataGridViewRow row in dgView.Rows
                             where row.Cells[0].Value != null && (bool)row.Cells[0].Value == true
                             select row;
            DataGridViewRow dgRow = drSelected.FirstOrDefault();

            // SkillPracticeItem.sFileNo is cleared after each scoring run. So an empty value
            // together with no checked row means there is nothing to score.
            if ((SkillPracticeItem.sFileNo ?? "").Trim() == "" && dgRow == null)
            {
                MessageBox.Show("請選擇科目進行評分", "系統訊息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The item is rebuilt when nothing is prepared, or when the checked row's file number
            // does not prefix the stored file name. sFileName is "number  title", so "102  Title"
            // against row "102" reuses the stored item.
            if ((SkillPracticeItem.sFileNo ?? "").Trim() == "" || (((SkillPracticeItem.sFileNo ?? "").Trim() != "") && dgRow != null && !SkillPracticeItem.sFileName.StartsWith(dgRow.Cells[2].Value.ToString())))
            {
                Subject sItem = (Subject)dgRow.Tag;
                try
                {
                    SetSkillPracticeItem(sItem, dgRow.Cells[1].Value.ToString(), dgRow.Cells[2].Value.ToString(), dgRow.Cells[3].Value.ToString());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "系統訊息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // The student's answer folder must exist before the grader is started.
            if (!Directory.Exists(SkillPracticeItem.sANSDir))
            {
                MessageBox.Show("找不到作答檔來源，請確定作答檔路徑是否正確：" + SkillPracticeItem.sANSDir, 
                    "系統訊息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // The grader needs temp\ANS.mdb. It is copied from the program folder when
                // missing, and scoring stops if that copy is impossible.
                if (File.Exists(Application.StartupPath + "\\temp\\ANS.mdb") == false)
                {
                    if (File.Exists(Application.StartupPath + "\\ANS.mdb"))
                    {
                        try
                        {
                            if (!Directory.Exists(Application.StartupPath + "\\temp"))
                                Directory.CreateDirectory(Application.StartupPath + "\\temp");
                            File.Copy(Application.StartupPath + "\\ANS.mdb", Application.StartupPath + "\\temp\\ANS.mdb", true);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("無法複製 ANS.MDB 至 temp 資料夾：" + ex.Message, 
                                "系統訊息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("無法複製 ANS.MDB 至 temp 資料夾，因為 ANS.MDB 不存在", 
                            "系統訊息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

                try
                {
                    // Removes the previous error log and Score.txt, so a result shown afterwards
                    // can only come from this run. A missing file is ignored.
                    File.Delete(Application.StartupPath + "\\wolog.log");//錯誤記錄檔
                }
                catch { }

                try
                {
                    File.Delete(SkillPracticeItem.sANSDir + "\\Score.txt");
                }
                catch { }

                try
                {
                    //執行評分程式
                    string arguments = "N|";
                    arguments = arguments + SysParam.LoginStudent.sID + "|";
                    arguments = arguments + SysParam.LoginStudent.sStuName + "|";
                    arguments = arguments + SkillPracticeItem.sAPName + "|";
                    arguments = arguments + SkillPracticeItem.sKindNo + "|";
                    arguments = arguments + SkillPracticeItem.sFileNo + "|";
                    arguments = arguments + SkillPracticeItem.sSTDDir + "|";
                    arguments = arguments + SkillPracticeItem.sANSDir + "|";
                    arguments = arguments + SkillPracticeItem.sFileName + "|";
                    arguments = arguments + SkillPracticeItem.sKindName + "|";
                    // LibreOffice subjects use CSFLO.exe. All others use an executable named
                    // BELVIFEN followed by SysParam.sCAIMode.
                    if (SkillPracticeItem.sAPName.ToUpper().Contains("LIBREOFFICE"))
                        SysParam.DoProcessWait(Application.StartupPath + "\\CSFLO.exe", arguments);
                    else
                        SysParam.DoProcessWait(Application.StartupPath + "\\BELVIFEN" + SysParam.sCAIMode + ".exe", arguments);

                    btnPractice.Enabled = true;
                    dgView.Enabled = true;
                    // Clearing the file number forces the next scoring run to rebuild the item
                    // from the grid.
                    SkillPracticeItem.sFileNo = "";

                    //程式一執行完就會show score
                    if (File.Exists(SkillPracticeItem.sANSDir + "\\Score.txt"))
                    {
                        // Score.txt is read with the system default ANSI encoding and shown
                        // through the dimming overlay.
                        string MessageStr = File.ReadAllText(SkillPracticeItem.sANSDir + "\\Score.txt", Encoding.Default);
                        Form frm = new frmMessage(MessageStr, "評分結果");
                        subShowDialog(frm);
                    }
                }
                catch (Exception ex)
                {
                    StatusLabelNotice.Text = "";
                    MessageBox.Show(ex.Message, "系統訊息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }        

        /// <summary>
        /// 開啟評分檔路徑
        /// </summary>
        private void btnScoreDir_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the current answer folder in the shell. Nothing happens until an item has
                // been prepared, and shell errors are ignored.
                if (SkillPracticeItem.sANSDir != "" && Directory.Exists(SkillPracticeItem.sANSDir))
                    System.Diagnostics.Process.Start(SkillPracticeItem.sANSDir);
            }
            catch (Exception){}            
        }

        /// <summary>
        /// 設定目前評分的術科
        /// </summary>
        private struct defSkillPracticeItem
        {
            /// <summary>
            /// All fields are written only by SetSkillPracticeItem, which replaces the whole
            /// struct. sKindNo is the first digit of the file number, sFileNo is its last two
            /// digits, and sEXAMDir and sSTDDir are empty when no matching exam folder exists.
            /// </summary>
            public string sAPNo;
            public string sSubjectNo;
            public string sAPName;
            public string sKindNo;
            public string sFileNo;
            public string sEXAMDir;
            public string sSTDDir;
            public string sANSDir;
            public string sFileName;
            public string sKindName;
        }

        /// <summary>
        /// 設定目前練習的術科
        /// </summary>
        private defSkillPracticeItem SkillPracticeItem;

        /// <summary>
        /// 技能練習
        /// </summary>
        private void SetSkillPracticeItem(Subject ThisSubject, string sKindName, string sFileNo, string sFileName)
        {
            // sFileNo is a three-digit code: the first digit is the kind and the last two identify
            // the folder. For "102", the first folder whose name ends in "02" is chosen, and the
            // exam path becomes <folder>\<DirNo>01\EXAM\<DirNo>01\.
            string sEXAMDir = Application.StartupPath;
            if (objSubjects.sTQCExam == "TQCP")
                sEXAMDir += "\\CSFDATA\\TQC+";
            else
                sEXAMDir = sEXAMDir + "\\CSFDATA\\" + objSubjects.sTQCExam;

            sEXAMDir = sEXAMDir + "\\" + ThisSubject.SkillFolderName;
            sEXAMDir = sEXAMDir + "\\" + ThisSubject.PaparNo;
            bool bDoit = false;

            if (Directory.Exists(sEXAMDir))
            {
                DirectoryInfo di = new DirectoryInfo(sEXAMDir);
                // Only the last two characters of each folder name are compared. When several
                // folders match, the first one returned by GetDirectories wins.
                var result = from info in di.GetDirectories()
                             where info.Name.Substring(info.Name.Length - 2, 2) == sFileNo.Substring(sFileNo.Length - 2, 2)
                             select info.Name;
                if (result.Count() > 0)
                {
                    string sSTDFolder = result.FirstOrDefault();
                    sEXAMDir = sEXAMDir + "\\" + sSTDFolder;
                    sEXAMDir = sEXAMDir + "\\" + ThisSubject.DirNo + Convert.ToInt32(sFileNo.Substring(0, 1)).ToString("00");
                    sEXAMDir = sEXAMDir + "\\EXAM\\" + ThisSubject.DirNo + Convert.ToInt32(sFileNo.Substring(0, 1)).ToString("00") + "\\";
                    bDoit = true;
                }
            }
            // The answer folder is FileRouteAdd plus DirNo and the two-digit kind. For example,
            // kind 1 gives <root>\<DirNo>01, and it is set even when no exam folder was found.
            string sANSDir = ThisSubject.FileRouteAdd + "\\" + ThisSubject.DirNo + Convert.ToInt32(sFileNo.Substring(0, 1)).ToString("00");            
            SkillPracticeItem = new defSkillPracticeItem();
            SkillPracticeItem.sAPNo = ThisSubject.APNo;
            SkillPracticeItem.sSubjectNo = ThisSubject.SubjectNo;
            // Office applications are normalised to "<App> <CAI mode>", tested in the order Word,
            // Excel, PowerPoint, Access on the upper-cased name. The LibreOffice test in
            // btnSkillScore_Click therefore sees only names that are passed through unchanged.
            if (ThisSubject.APName.ToUpper().Contains("WORD"))
                SkillPracticeItem.sAPName = "Word " + SysParam.sCAIMode;
            else if (ThisSubject.APName.ToUpper().Contains("EXCEL"))
                SkillPracticeItem.sAPName = "Excel " + SysParam.sCAIMode;
            else if (ThisSubject.APName.ToUpper().Contains("POWERPOINT"))
                SkillPracticeItem.sAPName = "PowerPoint " + SysParam.sCAIMode;
            else if (ThisSubject.APName.ToUpper().Contains("ACCESS"))
                SkillPracticeItem.sAPName = "Access " + SysParam.sCAIMode;
            else
                SkillPracticeItem.sAPName = ThisSubject.APName;
            // "102" yields kind "1" and file "2", because Convert.ToInt32 drops the leading zero
            // of "02".
            SkillPracticeItem.sKindNo = Convert.ToInt32(sFileNo.Substring(0, 1)).ToString();
            SkillPracticeItem.sFileNo = Convert.ToInt32(sFileNo.Substring(1, 2)).ToString();
            if (bDoit)
            {
                SkillPracticeItem.sEXAMDir = sEXAMDir;
                // Replace changes every "\EXAM\" in the path, so the STD path mirrors the exam
                // path with STD in place of EXAM.
                SkillPracticeItem.sSTDDir = sEXAMDir.Replace("\\EXAM\\", "\\STD\\");
            }
            else
            {
                SkillPracticeItem.sEXAMDir = "";
                SkillPracticeItem.sSTDDir = "";
            }
            SkillPracticeItem.sANSDir = sANSDir;
            SkillPracticeItem.sFileName = sFileNo + "  " + sFileName;

            // The kind caption comes from the subject's kind list. When no kind matches, the raw
            // kind text from the grid is used.
            var KindName = ThisSubject.ListSkillKinds.Where(x => x.sKind == sKindName).ToList();
            if (KindName.Count > 0)
            {
                var skTest = KindName.FirstOrDefault();
                SkillPracticeItem.sKindName = skTest.sKindCaption;
            }
            else
            {
                SkillPracticeItem.sKindName = sKindName;
            }
        }

        /// <summary>
        /// Only digits and control keys such as Backspace reach the count box.
        /// </summary>
        private void txtCoursePracticeCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The ID is saved before the login dialog opens. If it changes afterwards, the current
        /// mode button is clicked again so the tree and grid reload for the new student. For
        /// version 3 and above, Interval 1 triggers an immediate ping, whose result rewrites the
        /// title.
        /// </summary>
        private void rBtnLoginID_Click(object sender, EventArgs e)
        {
            string sID = SysParam.LoginStudent.sID;

            Form frm = new frmLogin(true);
            subShowDialog(frm);
            if (Convert.ToInt32(SysParam.sVersionNo) >= 3)
                timer1.Interval = 1; //立刻連線
            else
                frmMainTreeView_SetTitle("");

            if (sID != SysParam.LoginStudent.sID)
            {
                if (_sSubFunction == SubFunction.LVTABC.ToString())
                    rBtnCoursePractice.PerformClick();
                else if (_sSubFunction == SubFunction.LVTABS.ToString())
                    rBtnSkillPractice.PerformClick();
                else if (_sSubFunction == SubFunction.SCORETAB.ToString())
                    rBtnScoreManage.PerformClick();
            }
        }
        #endregion

        #region 使用者專區
        /// <summary>
        /// Same refresh rule as the login button, applied after the identity-editing dialog closes.
        /// </summary>
        private void rBtnNewID_Click(object sender, EventArgs e)
        {
            string sID = SysParam.LoginStudent.sID;
            Form frm = new frmEditID();
            subShowDialog(frm);
            if (Convert.ToInt32(SysParam.sVersionNo) >= 3)
                timer1.Interval = 1; //立刻連線
            else
                frmMainTreeView_SetTitle("");

            if (sID != SysParam.LoginStudent.sID)
            {
                if (_sSubFunction == SubFunction.LVTABC.ToString())
                    rBtnCoursePractice.PerformClick();
                else if (_sSubFunction == SubFunction.LVTABS.ToString())
                    rBtnSkillPractice.PerformClick();
                else if (_sSubFunction == SubFunction.SCORETAB.ToString())
                    rBtnScoreManage.PerformClick();
            }
        }

        /// <summary>
        /// Score mode builds the tree from the logged-in student's scores and hides the practice
        /// settings. The grid group then extends down to the delete buttons.
        /// </summary>
        private void rBtnScoreManage_Click(object sender, EventArgs e)
        {
            _sSubFunction = SubFunction.SCORETAB.ToString();
            labAllview.Visible = false;
            panelScore.Visible = true;
            panelPractice.Visible = false;
            panelCoursePractice.Visible = false;
            TVSubject_ShowContent(0);//科目
            dgView_ShowContent(tvSubject.SelectedNode);
            groupBox3.Visible = false;
            groupBox1.Height = panelScore.Top - 6;
        }
      
        /// <summary>
        /// 成績全選
        /// </summary>
        private void btnSelectAllScore_Click(object sender, EventArgs e)
        {
            // Checks every row, including ones scrolled out of view.
            foreach (DataGridViewRow dr in dgView.Rows)
            {
                dr.Cells[0].Value = true;
            }
        }

        /// <summary>
        /// 刪除成績
        /// </summary>
        private void btnDeleteScore_Click(object sender, EventArgs e)
        {
            // After confirmation, each checked row's Score is deleted, and only Delete results
            // above zero are counted. The query is lazy, so the checked rows are read again when
            // the loop runs.
            if (dgView.RowCount == 0)
                return;

            int iDelete = 0;
            var drSelected = from DataGridViewRow row in dgView.Rows
                             where row.Cells[0].Value != null && (bool)row.Cells[0].Value == true
                             select row;
            if (drSelected.FirstOrDefault() == null)
                return;
            var result = MessageBox.Show("確定刪除勾選的成績", "系統訊息", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No)
                return;

            try
            {
                foreach (DataGridViewRow dr in drSelected)
                {
                    Score ScoreItem = (Score)dr.Tag;
                    if (ScoreItem.Delete() > 0)
                        iDelete++;
                }

                MessageBox.Show(string.Format("成績共計刪除 {0} 筆", iDelete), "系統訊息", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系統訊息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            //treeview的node
            int iRootIndex = 0;
            if (tvSubject.SelectedNode.Level > 0)
                iRootIndex = tvSubject.SelectedNode.Parent.Index;
            int iNodeIndex = tvSubject.SelectedNode.Index;
            
            rBtnScoreManage.PerformClick();
            tvSubject.ExpandAll();
            if (tvSubject.Nodes[iRootIndex].Nodes.Count == 0)
                tvSubject.SelectedNode = tvSubject.Nodes[iRootIndex];
            else
                tvSubject.SelectedNode = tvSubject.Nodes[iRootIndex].Nodes[Math.Min(iNodeIndex, tvSubject.Nodes[iRootIndex].Nodes.Count - 1)];
            tvSubject.EndUpdate();     
            dgView_ShowContent(tvSubject.SelectedNode);
        }

        #endregion

        #region 模擬會考專區
        /// <summary>
        /// Re-reads the teacher IP and requests an immediate ping. timer2 then checks the title
        /// after five seconds, or after one second once the title updates.
        /// </summary>
        private void rBtnNetTest_Click(object sender, EventArgs e)
        {
            StatusLabelNotice.Text = "連線管理端，請稍後......";
            Application.DoEvents();

            SysParam.sTeacherIP = objCommonFunction.GetTeacherIP();
            timer1.Interval = 1;          
            timer2.Interval = 5000;
            timer2.Enabled = true;
        }

        /// <summary>
        /// After the connection-settings dialog the IP may have changed, so it is re-read and a
        /// ping is requested at once.
        /// </summary>
        private void rBtnSetting_Click(object sender, EventArgs e)
        {
            Form frm = new frmNetTest(false);
            subShowDialog(frm);
            SysParam.sTeacherIP = objCommonFunction.GetTeacherIP();
            timer1.Interval = 1;
        }


        /// <summary>
        /// One-shot check. The title contains "良好" only after EndReadCallback received the OK
        /// reply. In that case CAITest.exe starts with ID,name,exam type (plus the CAI mode for
        /// TQC) and this program exits. Otherwise the connection dialog is shown.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            StatusLabelNotice.Text = "";

            if (this.Text.Contains("良好"))
            {
                //執行
                string sExeFileName = Application.StartupPath + "\\CAITest.exe";
                string sArguments = "";
                    sArguments += SysParam.LoginStudent.sID; 
                    sArguments = sArguments + "," + SysParam.LoginStudent.sStuName; 
                    sArguments = sArguments + "," + SysParam.sExamType; 
                if (SysParam.sExamType == "TQC")
                    sArguments = sArguments + "," + SysParam.sCAIMode;
                if (File.Exists(sExeFileName))
                {
                    SysParam.DoProcess(sExeFileName, sArguments);
                    Application.Exit();
                }
                else
                    MessageBox.Show("網路模擬會考程式遺失或毀損，請確認檔案是否存在", "系統訊息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                Form frm = new frmNetTest(true);
                subShowDialog(frm);
                SysParam.sTeacherIP = objCommonFunction.GetTeacherIP();
            }
        }
        #endregion
        
        #region 教師專區
        /// <summary>
        /// Starts the management program with the arguments 管理者,&lt;exam type&gt;,&lt;CAI mode&gt;.
        /// A missing file and a failed start each get their own message.
        /// </summary>
        private void rBtnCollectScore_Click(object sender, EventArgs e)
        {
            string sFileName = Application.StartupPath + "\\SuperVision.exe";
            string sArguments = "管理者";
            sArguments = sArguments + "," + SysParam.sExamType;
            sArguments = sArguments + "," + SysParam.sCAIMode;
            if (System.IO.File.Exists(sFileName))
            {
                try
                {
                    SysParam.DoProcess(sFileName, sArguments);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("無法執行 SuperVision.exe 檔案，因為" + ex.Message, "系統訊息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
                MessageBox.Show("找不到 SuperVision.exe 檔案，請確認檔案是否存在", "系統訊息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        #endregion

        #region 系統說明
        /// <summary>
        /// After confirmation, starts Update.exe and exits this program. If the updater cannot be
        /// started, the program keeps running and shows the reason.
        /// </summary>
        private void rBtnUpdate_Click(object sender, EventArgs e)
        {
            var result = MessageBox.Show("即將自動關閉系統，是否開始進行線上更新?",
                        "系統訊息", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No)
                return;
            //執行升級程式
            try
            {
                System.Diagnostics.Process.Start(Application.StartupPath + "\\Update.exe");
                Application.Exit();
            }
            catch (Exception ex)
            {
                MessageBox.Show("無法進行系統更新，原因為：" + ex.Message, "系統訊息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The manual's location comes from the "OnlineBook" resource and is opened with the shell.
        /// </summary>
        private void rBtnHelp_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(LocRM.GetString("OnlineBook"));
            }
            catch (Exception ex)
            {
                MessageBox.Show("無法開啟線上操作手冊，原因為：" + ex.Message, "系統訊息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The about box may set SysParam.bRegister, which repeats the registration check, or
        /// SysParam.bModifyRegister, which opens the registration form directly.
        /// </summary>
        private void rBtnAbout_Click(object sender, EventArgs e)
        {
            Form frm = new frmAboutBox();
            subShowDialog(frm);
            if (SysParam.bRegister)
            {
                BELVIFENRegister();
            }
            else if (SysParam.bModifyRegister)
            {
                Form frm1 = new frmRegister();
                subShowDialog(frm1);
            }

        }
        #endregion

        #endregion

        #region TreeView、DataGridView事件

        /// <summary>
        /// The node painted by tvSubject_Validating. Its colours are reset on the next selection.
        /// </summary>
        private TreeNode previousSelectedNode = null;

        /// <summary>
        /// Un-paints the node highlighted when the tree last lost focus, then fills the grid for
        /// the new node. Programmatic SelectedNode changes also arrive here.
        /// </summary>
        private void tvSubject_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (previousSelectedNode != null)
            {
                previousSelectedNode.BackColor = tvSubject.BackColor;
                previousSelectedNode.ForeColor = tvSubject.ForeColor;
            }
            dgView_ShowContent(e.Node);
        }

        /// <summary>
        /// Validating fires as focus leaves the tree. The selected node is painted with highlight
        /// colours so the choice stays visible while the user works in the grid.
        /// </summary>
        private void tvSubject_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            tvSubject.SelectedNode.BackColor = SystemColors.Highlight;
            tvSubject.SelectedNode.ForeColor = Color.White;
            previousSelectedNode = tvSubject.SelectedNode;
        }

        /// <summary>
        /// TreeView 
        /// </summary>
        /// <param name="mShowType">0:科目資訊 1:課本練習 2:技能練</param>
        private void TVSubject_ShowContent(int mShowType)
        {
            //初始化
            tvSubject.Nodes.Clear();
            // i indexes the root node currently being filled.
            int i = 0;
            tvSubject.BeginUpdate();

            // 1 builds course subjects, 2 builds skill subjects with their test kinds, and 0
            // builds the student's scores. Child node names start with "C" or "S", which
            // dgView_ShowContent reads in score mode.
            switch (mShowType)
            {
                case 1://課本練習      
                    tvSubject.Nodes.Add("COURSE", UI_CourseName);
                    foreach (Subject ScoreItem in  SubjectList_Course) //過濾有課本
                    {   
                        if (SysParam.sExamType == "TQC" || SysParam.sExamType == "TQCP")
                            tvSubject.Nodes[i].Nodes.Add("C" + ScoreItem.APNo, ScoreItem.SubjectName + "-" + ScoreItem.APName);
                        else if ("|996|997|998|999|".Contains("|" + ScoreItem.APNo + "|"))
                            tvSubject.Nodes[i].Nodes.Add("C" + ScoreItem.APNo, ScoreItem.SubjectName + "-Nil");
                        else
                            tvSubject.Nodes[i].Nodes.Add("C" + ScoreItem.APNo, ScoreItem.SubjectName);
                        // The Subject is stored on the node so dgView_ShowContent can build
                        // category rows from it.
                        tvSubject.Nodes[i].Nodes[tvSubject.Nodes[i].Nodes.Count - 1].Tag = ScoreItem;  
                    }
                    i++;
                    break;

                case 2://技能練習

                    tvSubject.Nodes.Add("SKILL", UI_SkillName);
                    // iSkill follows the index of the subject node just added, so the kind nodes
                    // attach under it.
                    int iSkill = 0;
                    foreach (Subject ScoreItem in SubjectList_Skill)  //過濾有場次
                    {                    
                        tvSubject.Nodes[i].Nodes.Add("S" + ScoreItem.APNo, ScoreItem.SubjectName + "-" + ScoreItem.APName);
                        tvSubject.Nodes[i].Nodes[tvSubject.Nodes[i].Nodes.Count - 1].Tag = ScoreItem;
                        foreach (Subject.TestKind SkillItem in  ScoreItem.ListSkillKinds)
                        {                             
                            // Kind nodes are named "S<APNo>.<kind>" and carry the TestKind, so
                            // dgView_ShowContent can list its test items.
                            tvSubject.Nodes[i].Nodes[iSkill].Nodes.Add("S" + ScoreItem.APNo + "." + SkillItem.sKind, SkillItem.sKindCaption);
                            tvSubject.Nodes[i].Nodes[iSkill].Nodes[tvSubject.Nodes[i].Nodes[iSkill].Nodes.Count - 1].Tag = SkillItem;
                        }
                        iSkill++;
                    }                
                    i++;
                    break;

                case 0://科目資訊 txt
                    // Groups the scores by AP for each score type. Each AP node's Tag holds the
                    // list of that AP's scores, and each root exists even when it has no children.
                    List<Score> MyScores = SysParam.LoginStudent.Scores;
                    //課本
                    tvSubject.Nodes.Add("COURSE", UI_CourseName);
                    var myCourse = (from item in MyScores
                                    where item.ScoreType == "C"
                                    select item.AP).Distinct();
                    if (myCourse.Count() > 0)
                    {    
                        foreach (string sAP in myCourse)
                        {
                            tvSubject.Nodes[i].Nodes.Add("C" + sAP, sAP);
                            tvSubject.Nodes[i].Nodes[tvSubject.Nodes[i].Nodes.Count - 1].Tag = MyScores.Where(x => x.ScoreType == "C" & x.AP == sAP).ToList();
                        }
                    }
                    i++;

                    //術科
                    tvSubject.Nodes.Add("SKILL", UI_SkillName);
                    var mySkill = (from item in MyScores
                                   where item.ScoreType == "S"
                                   select item.AP).Distinct();
                    if (mySkill.Count() > 0)
                    {       
                        foreach (string sAP in mySkill)
                        {
                            tvSubject.Nodes[i].Nodes.Add("S" + sAP, sAP);
                            tvSubject.Nodes[i].Nodes[tvSubject.Nodes[i].Nodes.Count - 1].Tag = MyScores.Where(
                                x => x.ScoreType == "S" & x.AP == sAP).ToList();
                        }
                    }
                    i++;
                    break;
            }
            tvSubject.EndUpdate();
            // The first child of the first root is selected, or the root itself when it has none.
            // This fires AfterSelect, so the grid is filled right after every rebuild.
            if (tvSubject.Nodes[0].Nodes.Count > 0)
                tvSubject.SelectedNode = tvSubject.Nodes[0].Nodes[0];
            else
                tvSubject.SelectedNode = tvSubject.Nodes[0];//直接設定好讓使用者的body顯示不會是空白的狀態
        }

        private void dgView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report -1 for the row or column index and are ignored.
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
                return;
            if (_sSubFunction == SubFunction.LVTABC.ToString()) //顯示題數範圍
            {
                // Every check change in course mode recomputes the range label.
                dgview_SetCourseRange();
                // Checking the "全選" row in row 0 checks every other row. Each of those changes
                // re-enters this handler and updates the range again. Unchecking row 0 leaves the
                // other rows as they are.
                if (e.ColumnIndex == 0 && e.RowIndex == 0)//全選
                {
                    if (dgView.Columns[0].CellType.Name == "DataGridViewCheckBoxCell")
                    {

                        if (dgView.Rows[e.RowIndex].Cells[0].Value != null && (bool)dgView.Rows[e.RowIndex].Cells[0].Value == true && dgView.Rows[e.RowIndex].Cells[1].Value.ToString() == "全選")
                        {
                            foreach (DataGridViewRow dr in dgView.Rows)
                            {
                                if (dr.Index == 0)//第一行全選
                                    continue;
                                dr.Cells[0].Value = true;
                            }
                        }
                    }
                }
            }
        }

        private void dgView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits a checkbox as soon as it is toggled, so CellValueChanged fires on the click
            // itself rather than when the cell loses focus.
            if (dgView.IsCurrentCellDirty)
                dgView.CommitEdit(DataGridViewDataErrorContexts.Commit);//click trigger accounted by datagridview
        }

        /// <summary>
        /// With single selection (skill mode), every row is unchecked and only the clicked row is
        /// checked, which makes the column act like radio buttons. With multi-selection in course
        /// mode, a checked "全選" row is unchecked so that manual picks replace select-all.
        /// </summary>
        private void dgView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 || e.ColumnIndex == -1) //head
                return;
            if (e.ColumnIndex == 0)
            {
                if (dgView.Columns[0].CellType.Name == "DataGridViewCheckBoxCell")
                {
                    if (!dgView.MultiSelect)
                    {
                        foreach (DataGridViewRow dr in dgView.Rows)
                        {
                            dr.Cells[0].Value = false;
                        }
                        dgView.Rows[e.RowIndex].Cells[0].Value = true;
                    }
                    else
                    {
                        if (_sSubFunction == SubFunction.LVTABC.ToString())
                        {
                            foreach (DataGridViewRow dr in dgView.Rows)
                            {
                                if (dr.Cells[0].Value != null && (bool)dr.Cells[0].Value == true && dr.Cells[1].Value.ToString() == "全選")
                                {
                                    dr.Cells[0].Value = false;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        private void dgView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            //Mono 在滑鼠按下時即觸發 CellClick，勾選方塊放開後才切換且不觸發 CurrentCellDirtyStateChanged：在此確認勾選
            if (Environment.OSVersion.Platform != PlatformID.Unix)
                return;
            // EndEdit pushes the toggled value into the cell. Single-select mode then repeats the
            // radio-style reset that CellClick applied too early.
            dgView.EndEdit();
            if (!dgView.MultiSelect)
                dgView_CellClick(sender, e);
        }

        /// <summary>
        /// DataGridView
        /// </summary>
        /// <param name="tNode"></param>
        private void dgView_ShowContent(TreeNode tNode)
        {
            // Nothing to show for a missing node; the grid keeps its previous content.
            if (tNode == null)
                return;

            // Re-enables controls that a scoring run may have disabled.
            btnPractice.Enabled = true;
            dgView.Enabled = true;

            if (dgView.Rows.Count > 0)
                dgView.Rows.Clear();
            
            string sAPNo = tNode.Name;
            int iSkillNumOfSub = 0;
            int iCourseNumOfSub = 0;

            #region 課本
            // Course grid: a checkbox column followed by category, question count and note. The
            // columns are rebuilt for every node because each mode uses different columns.
            if (_sSubFunction == SubFunction.LVTABC.ToString())
            {
                dgView.ReadOnly = false;
                dgView.RowHeadersVisible = false;
                dgView.MultiSelect = true;
                int iSum = 0;

                dgView.Columns.Clear();
                // The three named columns become indexes 1 to 3 once the checkbox column is
                // inserted at 0. Code elsewhere reads cells 1 and 2 by those positions.
                dgView.ColumnCount = 3;
                dgView.Columns[0].Name = "類別";
                dgView.Columns[1].Name = UI_CourseName + "題數";
                dgView.Columns[2].Name = "備註";

                DataGridViewCheckBoxColumn columnCheck = new DataGridViewCheckBoxColumn();
                columnCheck.ReadOnly = false;
                columnCheck.HeaderText = " 選取";
                columnCheck.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                columnCheck.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;                
                columnCheck.Width = 70;
                dgView.Columns.Insert(0, columnCheck);

                for (int i = 1; i < dgView.ColumnCount; i++)
                    dgView.Columns[i].ReadOnly = true;
                labelCourseRange.Text = "";
                txtCoursePracticeCount.Text = "";

                // Root nodes have no Subject, so only the headers are shown and the count and
                // range are cleared.
                if (tNode.Tag == null || tNode.Tag.GetType().ToString() != "CAILIB.Subject") return;
                Subject ThisSubject = (Subject)tNode.Tag;
                iSkillNumOfSub = ThisSubject.SkillNum;
                iCourseNumOfSub = ThisSubject.CourseNum;

                // One row per course category, from ListCourseKinds. For example, {01:30, 02:20}
                // gives rows 01/30 and 02/20, plus a "全選" row inserted on top with 50.
                foreach (KeyValuePair<string, int> Dr in ThisSubject.ListCourseKinds)
                {
                    DataGridViewRow dgRow = new DataGridViewRow();
                    dgRow.CreateCells(dgView);
                    dgRow.Cells[1].Value = Dr.Key;
                    dgRow.Cells[2].Value = Dr.Value.ToString();                      
                    dgRow.Tag = tNode.Tag;
                    iSum += Dr.Value;
                    dgView.Rows.Add(dgRow);
                    dgRow.Dispose();
                }

                DataGridViewRow dgAllRow = new DataGridViewRow();
                dgAllRow.CreateCells(dgView);
                dgAllRow.Cells[1].Value = "全選";
                dgAllRow.Cells[2].Value = iSum.ToString();
                dgAllRow.Tag = tNode.Tag;
                dgView.Rows.Insert(0, dgAllRow);
                labAllview.Text = string.Format("本科目包含" + UI_CourseName + "共 {0} 題 ，" + UI_SkillName + "共 {1} 題", 
                    iCourseNumOfSub, iSkillNumOfSub);
            }
            #endregion

            #region 技能
            else if (_sSubFunction == SubFunction.LVTABS.ToString()) //技能
            {
                // Skill grid: checkbox, kind, three-digit file number and title. MultiSelect is
                // off, which makes CellClick treat the checkbox column as single-choice.
                dgView.ReadOnly = false;
                dgView.RowHeadersVisible = false;
                dgView.MultiSelect = false;

                dgView.Columns.Clear();
                dgView.ColumnCount = 3;
                dgView.Columns[0].Name = "類別";
                dgView.Columns[1].Name = UI_SkillName + "題號";
                dgView.Columns[2].Name = "題目名稱";

                DataGridViewCheckBoxColumn columnCheck = new DataGridViewCheckBoxColumn();
                columnCheck.ReadOnly = false;
                columnCheck.HeaderText = " 選取";
                columnCheck.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                columnCheck.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                columnCheck.Width = 70;
                dgView.Columns.Insert(0, columnCheck);

                for (int i = 1; i < dgView.ColumnCount; i++)
                    dgView.Columns[i].ReadOnly = true;
                txtNotice.Text = "";

                if (tNode.Tag == null) return;
                
                string sFileRouteAdd = "", sANSSTDDir = "";
                switch (tNode.Tag.GetType().ToString())
                {
                    #region 選到科目下考試場次
                    // A kind node lists one row per test item. The rows carry the parent subject,
                    // because btnPractice_Click and btnSkillScore_Click cast the row Tag to
                    // Subject.
                    case "CAILIB.Subject+TestKind"://選到使用者練習的技能
                        var SkillKind = (Subject.TestKind)tNode.Tag;
                        foreach(var SKF in SkillKind.ListTestItems)
                        {
                            DataGridViewRow dgRow = new DataGridViewRow();
                            dgRow.CreateCells(dgView);
                            dgRow.Cells[1].Value = SkillKind.sKind;
                            dgRow.Cells[2].Value = SKF.Key;
                            dgRow.Cells[3].Value = SKF.Value.ToString();
                            dgRow.Tag = tNode.Parent.Tag;
                            dgView.Rows.Add(dgRow);
                            dgRow.Dispose();
                        }
                        break;
                    #endregion

                    #region 選科目
                    // A subject node shows instructions only, with no rows. Scoring is enabled
                    // only for auto-scored subjects whose model starts with "2".
                    case "CAILIB.Subject":
                        Subject ThisSubject = (Subject)tNode.Tag;
                        iSkillNumOfSub = ThisSubject.SkillNum;
                        iCourseNumOfSub = ThisSubject.CourseNum;
                        sFileRouteAdd = ThisSubject.FileRouteAdd;
                        //加判斷skillAutoScore
                        if (ThisSubject.Model != "31" && ThisSubject.Model != "32" && !ThisSubject.SkillAutoScore)
                            sANSSTDDir = sFileRouteAdd.ToUpper().Replace("ANS.BELVIFEN", "STD.belvifen");
                        if (ThisSubject.Model.Substring(0, 1) == "2" && ThisSubject.SkillAutoScore)
                        {
                            btnSkillScore.Enabled = true;
                            btnScoreDir.Enabled = true;
                        }
                        else
                        {
                            btnSkillScore.Enabled = false;
                            btnScoreDir.Enabled = false;
                        }
                        if (ThisSubject.Model == "31" || ThisSubject.Model == "32")
                        {
                            txtNotice.Text = "1.請依照題目指示做答，並將答案填入作答視窗。";
                            string sSourceDir = Application.StartupPath;
                            if (objSubjects.sTQCExam == "TQCP")
                                sSourceDir += "\\CSFDATA\\TQC+";
                            else
                                sSourceDir = sSourceDir + "\\CSFDATA\\" + objSubjects.sTQCExam;
                            sSourceDir = sSourceDir + "\\" + ThisSubject.SkillFolderName;
                            sSourceDir = sSourceDir + "\\" + ThisSubject.PaparNo;
                            if (Directory.Exists(sSourceDir))
                                txtNotice.Text += string.Format(Environment.NewLine + "2. 圖檔及其他附屬檔案，請由根目錄「{0}」讀取。" 
                                    + Environment.NewLine + "3. 請依照題目指示做答，並將答案依規定存檔。",
                                    sFileRouteAdd);
                        }
                        else
                        {
                            // Other models describe where the files to edit will be copied. A
                            // fourth line about reference answers is added when an STD.belvifen
                            // path applies.
                            txtNotice.Text = string.Format("1. 選題結束後，系統會將待編修檔複製到「{0}」。 "
                                + Environment.NewLine + "2. 圖檔及其他附屬檔案，請由根目錄「{0}」讀取。" 
                                + Environment.NewLine + "3. 請依照題目指示做答，並將答案依規定存檔。",
                                sFileRouteAdd);
                            if (sANSSTDDir != "")
                                txtNotice.Text += Environment.NewLine + string.Format("4. 選題結束後，系統會將參考答案檔複製到「{0}」。", sANSSTDDir);
                        }
                        break;
                    #endregion

                    #region 預設其他
                    // Any other tag type takes the Subject from the parent node and repeats the
                    // subject-node logic without adding rows.
                    default://預設選到的節點不是body(case)的話，就從底層往上看
                        ThisSubject = (Subject)tNode.Parent.Tag;//選到下一層會是null
                        iSkillNumOfSub = ThisSubject.SkillNum;
                        iCourseNumOfSub = ThisSubject.CourseNum;
                        sFileRouteAdd = ThisSubject.FileRouteAdd;
                        if (ThisSubject.Model != "31" && ThisSubject.Model != "32" && !ThisSubject.SkillAutoScore)
                            sANSSTDDir = sFileRouteAdd.ToUpper().Replace("ANS.BELVIFEN", "STD.belvifen");
                        if (ThisSubject.Model.Substring(0, 1) == "2" && ThisSubject.SkillAutoScore)
                        {
                            btnSkillScore.Enabled = true;
                            btnScoreDir.Enabled = true;
                        }
                        else
                        {
                            btnSkillScore.Enabled = false;
                            btnScoreDir.Enabled = false;
                        }
                        if (ThisSubject.Model == "31" || ThisSubject.Model == "32")
                        {
                            txtNotice.Text = "1.請依照題目指示做答，並將答案填入作答視窗。";
                            string sSourceDir = Application.StartupPath;
                            if (objSubjects.sTQCExam == "TQCP")
                                sSourceDir += "\\CSFDATA\\TQC+";
                            else
                                sSourceDir = sSourceDir + "\\CSFDATA\\" + objSubjects.sTQCExam;
                            sSourceDir = sSourceDir + "\\" + ThisSubject.SkillFolderName;
                            sSourceDir = sSourceDir + "\\" + ThisSubject.PaparNo;
                            if (Directory.Exists(sSourceDir))
                                txtNotice.Text += string.Format(Environment.NewLine + "2. 圖檔及其他附屬檔案，請由根目錄「{0}」讀取。" 
                                    + Environment.NewLine + "3. 請依照題目指示做答，並將答案依規定存檔。",
                                    sFileRouteAdd);
                        }
                        else
                        {
                            txtNotice.Text = string.Format("1. 選題結束後，系統會將待編修檔複製到「{0}」。 " 
                                + Environment.NewLine + "2. 圖檔及其他附屬檔案，請由根目錄「{0}」讀取。" 
                                + Environment.NewLine + "3. 請依照題目指示做答，並將答案依規定存檔。",
                                sFileRouteAdd);
                            if (sANSSTDDir != "")
                                txtNotice.Text += Environment.NewLine + string.Format("4. 選題結束後，系統會將參考答案檔複製到「{0}」。", sANSSTDDir);
                        }
                        break;
                    #endregion
                }

                labAllview.Text = string.Format("本科目包含" + UI_CourseName + "共 {0} 題 ，" + UI_SkillName + "共 {1} 題",
                    iCourseNumOfSub, iSkillNumOfSub);
            }
            #endregion

            #region 使用者專區
            else if (_sSubFunction == SubFunction.SCORETAB.ToString()) //使用者專區
            {
                // The first letter of the node name picks the layout. Root nodes "COURSE" and
                // "SKILL" also match; their Tag is null, so they show empty grids with the right
                // columns.
                dgView.ReadOnly = false;
                dgView.RowHeadersVisible = false;
                dgView.MultiSelect = true;

                dgView.Columns.Clear();
                if (sAPNo.Substring(0, 1) == "C") //課本
                {
                    dgView.ColumnCount = 6;
                    dgView.Columns[0].Name = UI_CourseName + "題數";
                    dgView.Columns[1].Name = UI_CourseName + "配分";
                    dgView.Columns[2].Name = "總分";
                    dgView.Columns[3].Name = "技能類別";
                    dgView.Columns[4].Name = "評分日期";
                    dgView.Columns[5].Name = "備註";

                    // The AP node's Tag is the score list that TVSubject_ShowContent attached;
                    // each row carries its Score for deletion.
                    List<Score> MyScores = (List<Score>)tNode.Tag;
                    if (MyScores != null)
                    {
                        foreach (Score ScoreItem in MyScores)
                        {
                            DataGridViewRow dgRow = new DataGridViewRow();
                            dgRow.CreateCells(dgView);
                            dgRow.Cells[0].Value = ScoreItem.CourseNums;
                            dgRow.Cells[1].Value = ScoreItem.CourseDis;
                            dgRow.Cells[2].Value = ScoreItem.TotalScore;
                            dgRow.Cells[3].Value = ScoreItem.Topic;
                            dgRow.Cells[4].Value = ScoreItem.TestDay;
                            dgRow.Tag = ScoreItem;
                            dgView.Rows.Add(dgRow);
                            dgRow.Dispose();
                        }
                    }
                }
                else if (sAPNo.Substring(0, 1) == "S") //術科
                {
                    dgView.ColumnCount = 7;
                    dgView.Columns[0].Name = "題號";
                    dgView.Columns[1].Name = "實得總分";
                    dgView.Columns[2].Name = "原始配分";
                    dgView.Columns[3].Name = "調整後得分";
                    dgView.Columns[4].Name = "技能類別";
                    dgView.Columns[5].Name = "評分日期";
                    dgView.Columns[6].Name = "備註";

                    // The adjusted-score column is shown only from version 3 on.
                    if (Convert.ToInt32(SysParam.sVersionNo) >= 3)
                    { }
                    else
                        dgView.Columns[3].Visible = false;

                    List<Score> MyScores = (List<Score>)tNode.Tag;
                    if (MyScores != null)
                    {
                        foreach (Score ScoreItem in MyScores)
                        {
                            DataGridViewRow dgRow = new DataGridViewRow();
                            dgRow.CreateCells(dgView);
                            dgRow.Cells[0].Value = ScoreItem.FileNum;
                            dgRow.Cells[1].Value = ScoreItem.FinalScore;
                            dgRow.Cells[2].Value = ScoreItem.SourceScore;
                            dgRow.Cells[3].Value = ScoreItem.TotalScore;
                            dgRow.Cells[4].Value = ScoreItem.Topic;
                            dgRow.Cells[5].Value = ScoreItem.TestDay;
                            dgRow.Tag = ScoreItem;
                            dgView.Rows.Add(dgRow);
                            dgRow.Dispose();
                        }
                    }
                }
                // Here the checkbox column is inserted after the rows are added, so each existing
                // row gains an unchecked cell at index 0, which btnDeleteScore_Click reads.
                DataGridViewCheckBoxColumn columnCheck = new DataGridViewCheckBoxColumn();
                columnCheck.ReadOnly = false;
                columnCheck.HeaderText = " 選取";
                columnCheck.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                columnCheck.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                columnCheck.Width = 70;
                dgView.Columns.Insert(0, columnCheck);

                for (int i = 1; i < dgView.ColumnCount; i++)
                    dgView.Columns[i].ReadOnly = true;
            }
            #endregion

            // Fixed widths for the category and count columns in course mode, and the kind and
            // file-number columns in skill mode; the checkbox column keeps 70.
            if (_sSubFunction == SubFunction.LVTABC.ToString()
                || _sSubFunction == SubFunction.LVTABS.ToString())
            {
                dgView.Columns[1].Width = 80;
                dgView.Columns[2].Width = 115;                
            }
        }

        /// <summary>
        /// 課本練習、自動計算題數範圍
        /// </summary>
        private void dgview_SetCourseRange()
        {
            // Adds the counts of checked category rows, skipping "全選". For example, checking rows
            // of 30 and 20 shows "( 1~50 )"; with nothing checked the label is cleared.
            int iLimit = 0;
            foreach (DataGridViewRow dr in dgView.Rows)
            {
                if (dr.Cells[0].Value != null && (bool)dr.Cells[0].Value == true && dr.Cells[1].Value.ToString() != "全選")
                {
                    iLimit += Convert.ToInt32(dr.Cells[2].Value);
                }
            }
            if (iLimit > 0)
                labelCourseRange.Text = "( 1~" + iLimit.ToString() + " )";
            else
                labelCourseRange.Text = "";
        }

        #endregion

        #region 連線

        /// <summary>
        /// 設定 連線狀態到Title上。
        /// </summary>
        /// <param name="netStatusMsg"></param>
        private void DisplayResults(string netStatusMsg)
        {
            // Socket callbacks arrive on I/O threads. BeginInvoke moves the title update to the UI
            // thread without waiting.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(DisplayResults), new object[] { netStatusMsg });
            }
            else
            {
                Writelog("連線教師機結果 : " + netStatusMsg);
                frmMainTreeView_SetTitle(netStatusMsg);
            }
        }

        /// <summary>
        /// 開始連線
        /// </summary>
        private void DoConnect(string pingIP, string sSendMsg)
        {
            // Starts the chain connect, write, read, each step continuing in the next callback
            // with one StateObject. An unparsable address throws before connecting; the client is
            // then closed and reported as not responding.
            TcpClient client = new TcpClient();
            StateObject state = new StateObject(client);
            state.SendMsg = sSendMsg;
            state.pingIP = pingIP;

            //BeginConnect 需要連線的IP及Port
            try
            {
                System.Net.IPAddress ipa = System.Net.IPAddress.Parse(pingIP);
                client.BeginConnect(ipa, SysParam.ServerPort, new AsyncCallback(EndConnectCallback), state);
            }
            catch (Exception)//若連線目標是不存在的，仍然需要去關閉它。
            {
                if (client != null)
                {
                    client.Close();
                }
                DisplayResults("連線無回應，可能管理端系統未啟動");//未開啟連線 
            }
        }

        /// <summary>
        /// 連線完成後 送出訊息
        /// </summary>
        /// <param name="ar"></param>
        private void EndConnectCallback(IAsyncResult ar)
        {
            // Completes the connection and sends the message as Big5 bytes. Any failure closes the
            // stream and the client and reports that the manager is not responding.
            StateObject state = (StateObject)ar.AsyncState;
            TcpClient client = state.Client;
            NetworkStream stream = null;

            try
            {
                client.EndConnect(ar);
                if (client.Connected)
                {
                    stream = client.GetStream();
                    if (stream.CanWrite)
                    {
                        // Both directions use Big5, so the reply is decoded with the same encoding
                        // in EndReadCallback.
                        byte[] dataToSend = System.Text.Encoding.GetEncoding("big5").GetBytes(state.SendMsg);//原始002.012
                        stream.BeginWrite(dataToSend, 0, dataToSend.Length, new AsyncCallback(EndWriteCallback), state);
                    }
                }
            }
            catch (Exception)
            {
                if (stream != null)
                {
                    stream.Flush();
                    stream.Close();
                }
                client.Close();
                DisplayResults("連線無回應，可能管理端系統未啟動");
            }
        }

        /// <summary>
        /// 收到回應後 clinet發送詢問狀態
        /// </summary>
        /// <param name="ar"></param>
        private void EndWriteCallback(IAsyncResult ar)
        {
            // Finishes the write and starts one read into state.Buffer. Errors are reported with
            // the exception text and the callback name.
            StateObject state = (StateObject)ar.AsyncState;
            TcpClient client = state.Client;
            NetworkStream stream = null;

            try
            {
                stream = client.GetStream();
                stream.EndWrite(ar);
                if (stream.CanRead)
                {
                    stream.BeginRead(state.Buffer, 0, state.Buffer.Length,
                        new AsyncCallback(EndReadCallback), state);
                }
            }
            catch (Exception ex)
            {
                if (stream != null)
                {
                    stream.Flush();
                    stream.Close();
                }
                client.Close();
                DisplayResults("連線發生錯誤，" + ex.Message + "(EndWriteCallback)");//回報狀態為This operation was aborted.
            }
        }

        /// <summary>
        /// 收到回應後 依回應判斷是否執行考試或關閉連線
        /// </summary>
        /// <param name="ar"></param>
        private void EndReadCallback(IAsyncResult ar)
        {
            // A reply without both [BEGIN] and [END] triggers a DataLost request, which loops back
            // through EndWriteCallback to another read. "[BEGIN][TestResult] OK[END]" strips to
            // "[TestResult] OK" and succeeds; any other text is thrown and reported. Zero bytes
            // counts as no answer, and a disconnected client reports nothing.
            StateObject state = (StateObject)ar.AsyncState;
            TcpClient client = state.Client;
            NetworkStream stream = null;

            try
            {
                if (client.Connected)
                {
                    stream = client.GetStream();
                    int bytes = stream.EndRead(ar);
                    if (bytes > 0)
                    {
                        state.ReceiveMsg = System.Text.Encoding.GetEncoding("big5").GetString(state.Buffer, 0, bytes);//原始
                        if (!state.ReceiveMsg.Contains("[BEGIN]") || !state.ReceiveMsg.Contains("[END]"))
                        {
                            AsynSendMsgToServer("[BEGIN][DataLost] [END]", stream, state);
                        }
                        else
                        {
                            string myStr = state.ReceiveMsg.Replace("[BEGIN]", "").Replace("[END]", "");
                            if (myStr == "[TestResult] OK")//連接成功
                            {
                                stream.Flush();
                                stream.Close();
                                client.Close();
                                // The success text starts with "良好", the word timer2_Tick looks
                                // for in the title before launching the test.
                                DisplayResults("良好  教師端IP：(" + SysParam.sTeacherIP + ")");//從這得到回應
                            }
                            else
                                throw new Exception(myStr);
                        }
                    }
                    else
                        throw new Exception("管理端未回應");

                }
            }
            catch (Exception ex)
            {
                if (stream != null)
                {
                    stream.Flush();
                    stream.Close();
                }
                client.Close();
                DisplayResults("連線發生錯誤，" + ex.Message + "(EndReadCallback)");
            }
        }

        /// <summary>
        /// 送出狀態給伺服器
        /// </summary>
        /// <param name="str"></param>
        /// <param name="stream"></param>
        /// <param name="state"></param>
        private void AsynSendMsgToServer(string str, NetworkStream stream, StateObject state)
        {
            // Reuses the open stream, and the same callbacks read the next reply.
            state.SendMsg = str;
            byte[] dataToSend = System.Text.Encoding.GetEncoding("big5").GetBytes(str);
            stream.BeginWrite(dataToSend, 0, dataToSend.Length,
                new AsyncCallback(EndWriteCallback), state);
        }

        /// <summary>
        /// 存取連線時的資料，如發送的訊息、收到的訊息等。
        /// </summary>
        internal class StateObject
        {
            /// <summary>
            /// ping的IP位置
            /// </summary>
            public string pingIP = string.Empty;
            /// <summary>
            /// 傳送訊息
            /// </summary>
            public String SendMsg = string.Empty;//傳送的訊息
            /// <summary>
            /// 收到訊息
            /// </summary>
            public string ReceiveMsg = string.Empty;//收到的訊息
            /// <summary>
            /// client
            /// </summary>
            public readonly TcpClient Client;//連線的物件
            /// <summary>
            /// client接收buffer大小
            /// </summary>
            public readonly byte[] Buffer;
            /// <summary>
            /// client接收訊息大小
            /// </summary>
            public readonly int BufferSize = 1023;

            /// <summary>
            /// The receive buffer length comes from the client's ReceiveBufferSize, so a single
            /// read can take up to that many bytes.
            /// </summary>
            public StateObject(TcpClient client)
            {
                this.Client = client;
                this.Buffer = new byte[Client.ReceiveBufferSize];
            }
        }
        #endregion
        
        /// <summary>
        /// 註冊
        /// </summary>
        private void BELVIFENRegister()
        {
            // Registration exists only from version 3 on.
            if (Convert.ToInt32(SysParam.sVersionNo) >= 3)
            { }
            else
                return;

            try
            {
                // The registration key joins school name, version name, "V" and the version
                // string.
                string sSchoolName = string.Format("{0}{1}V{2}", SysParam.sSchoolName, SysParam.sVersionName, SysParam.sVersion);
                CAILVRegister.clsRegister objRegister = new CAILVRegister.clsRegister(Application.ProductVersion, sSchoolName);

                // A result of 2 means first registration: the dialog collects an ID, which is
                // uploaded if one was entered. A result of 3 re-uploads the stored ID. A result of
                // 1 only loads the stored ID and name. Any exception clears both values and shows
                // the message.
                switch (objRegister.NeedToUpload())
                {
                    case 2://第一次
                        SysParam.sCAILVID = "";
                        Form frm = new frmRegister();
                        subShowDialog(frm);
                        string sCAILVID = SysParam.sCAILVID;
                        if (SysParam.sCAILVID.ToString() != "")
                        {
                            objRegister.UploadClientInfo(SysParam.sCAILVID);
                            SysParam.sCAILVName = objRegister.CAILV_Name;
                            MessageBox.Show("您已成功註冊為：" + SysParam.sCAILVName, "系統訊息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;

                    case 3://需要更新
                        SysParam.sCAILVID = objRegister.CAILV_ID;
                        SysParam.sCAILVName = objRegister.CAILV_Name;
                        if (SysParam.sCAILVID.ToString() != "")
                            objRegister.UploadClientInfo(SysParam.sCAILVID);
                        break;

                    case 1://online
                        SysParam.sCAILVID = objRegister.CAILV_ID;
                        SysParam.sCAILVName = objRegister.CAILV_Name;
                        break;
                }
            }
            catch (Exception ex)
            {
                SysParam.sCAILVID = "";
                SysParam.sCAILVName = "";
                MessageBox.Show(ex.Message, "系統訊息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Writelog(ex.Message);
            }
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using CAILIB;
using Xunit;

namespace CAILV.Tests
{
    /// <summary>
    /// 每個工作一個測試：由 Program 建立的主畫面，如使用者般操作
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so this runs before each one and no test sees
        /// files left by another.
        /// </summary>
        public JobTests()
        {
            UI.Reset();
        }

        [Fact]
        public void MainWindowShowsSubjectsVersionAndClock()
        {
            UI.Run(() =>
            {
                frmMainTreeView frm = UI.Open();
                TreeView tv = UI.Get<TreeView>(frm, "tvSubject");
                Assert.Equal(new[] { "文書處理-Word 2016", "影像處理-Photoshop CS6" }, tv.Nodes[0].Nodes.Cast<TreeNode>().Select(x => x.Text));
                Assert.Equal("系統版本：V2014 校園版  延伸版本：1 ", UI.Get<ToolStripStatusLabel>(frm, "StatusLabelVersion").Text);
                Assert.Matches(@"^\d{4}/\d\d/\d\d \d\d:\d\d:\d\d$", UI.Get<ToolStripStatusLabel>(frm, "StatusLabelTime").Text);
                Assert.Equal("電腦技能基金會 校園版 使用者：預設身分 已登入 連線狀況：連線無回應，可能管理端系統未啟動", frm.Text);
                // Reset removed CAILVRegister.ini, so the one dialog expected while opening is the
                // registration window, which AnswerDialog closes because Open queued no answer.
                Assert.Equal(new[] { "系統註冊" }, UI.Seen);
            });
        }

        [Fact]
        public void CoursePracticeStartsCourseTraining()
        {
            UI.Run(() =>
            {
                frmMainTreeView frm = UI.Open();
                UI.Select(frm, "學科\\文書處理-Word 2016");
                // Row 0 is expected to be the select-all row; ticking rows 1 and 3 is what later
                // shows up as the 1,3 field of the CourseTraining argument.
                DataGridView dg = UI.Tick(frm, 1, 3);
                Assert.Equal("全選", dg.Rows[0].Cells[1].Value);
                Assert.Equal("( 1~35 )", UI.Get<Label>(frm, "labelCourseRange").Text);

                TextBox txtCount = UI.Get<TextBox>(frm, "txtCoursePracticeCount");
                KeyPressEventArgs e = new KeyPressEventArgs('a');
                // OnKeyPress is protected, so reflection raises it as if the letter a were typed;
                // Handled set to true means the count box refuses a non-digit.
                typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(txtCount, new object[] { e });
                Assert.True(e.Handled);

                // Clears Seen and the queue, so the prompt below is closed with OK and is the only
                // text recorded.
                UI.Answer();
                UI.Click(frm, "btnPractice");
                Assert.Equal(new[] { "請輸入練習題數" }, UI.Seen);
                txtCount.Text = "10";
                UI.Click(frm, "btnPractice");
                Assert.Contains("CourseTraining.exe A234567890|預設身分|TQC|2016|WD16|文書處理-Word 2016|2|1,3|10", UI.Log());
            });
        }

        [Fact]
        public void SkillPracticeCopiesExamFiles()
        {
            UI.Run(() =>
            {
                // Lay writes a file whose content is its own path, which is enough for the copy to
                // be checked.
                UI.Lay(@"CSFDATA\TQC\WORD\WD16\TQC01\DOC01\EXAM\DOC01\DOC01.docx");
                frmMainTreeView frm = UI.Open();
                UI.Click(frm, "rBtnSkillPractice");
                UI.Select(frm, "術科\\文書處理-Word 2016");
                Assert.Contains("系統會將待編修檔複製到「\\ANS.BELVIFEN」", UI.Get<TextBox>(frm, "txtNotice").Text);
                UI.Select(frm, "術科\\文書處理-Word 2016\\第一類 文件編輯");
                // Ticking row 1 and then row 0 is expected to leave row 1 unticked.
                Assert.Equal(false, UI.Tick(frm, 1, 0).Rows[1].Cells[0].Value);
                UI.Answer();
                UI.Click(frm, "btnPractice");
                Assert.Equal("待編修檔案路徑：\\ANS.BELVIFEN\\", UI.Seen[0]);
                // The Windows path \ANS.BELVIFEN lands at the file system root under Mono; Reset
                // deletes that folder again.
                Assert.True(File.Exists("/ANS.BELVIFEN/DOC01/DOC01.docx"));
            });
        }

        [Fact]
        public void SkillScoreShowsScoreTxt()
        {
            UI.Run(() =>
            {
                UI.Lay(@"CSFDATA\TQC\WORD\WD16\TQC01\DOC01\EXAM\DOC01\DOC01.docx");
                UI.Lay(@"CSFDATA\TQC\WORD\WD16\TQC01\DOC01\STD\DOC01\DOC01.docx");
                frmMainTreeView frm = UI.Open();
                UI.Click(frm, "rBtnSkillPractice");
                UI.Select(frm, "術科\\文書處理-Word 2016\\第一類 文件編輯");
                UI.Answer();
                // Nothing is ticked yet, which gives the first message; after row 0 is ticked the
                // answer folder does not exist yet, which gives the second.
                UI.Click(frm, "btnSkillScore");
                UI.Tick(frm, 0);
                UI.Click(frm, "btnSkillScore");
                Assert.Equal(new[] { "請選擇科目進行評分", "找不到作答檔來源，請確定作答檔路徑是否正確：\\ANS.BELVIFEN\\DOC01" }, UI.Seen);

                // Practice copies the exam file into the answer folder, so the next scoring run
                // finds it; with no answers queued, its dialogs close with OK.
                UI.Click(frm, "btnPractice");
                UI.Answer();
                UI.Click(frm, "btnSkillScore");
                Assert.Contains("DOC01.docx：有參考答案", UI.Seen.Last());
                Assert.True(File.Exists(Path.Combine(UI.sDir, "temp", "ANS.mdb")));
            });
        }

        [Fact]
        public void LoginChangesUser()
        {
            UI.Run(() =>
            {
                new Student { sID = "A123456789", sStuName = "王小明", sClassName = "資一甲", sClassNum = "5" }.Save();
                frmMainTreeView frm = UI.Open();
                // Three dialogs in order: the login window filled with an unknown ID, the
                // not-found message closed by default through null, then the login window again
                // with the stored ID.
                UI.Answer(UI.Fill("btnLogin", "txtID", "Z999"), null, UI.Fill("btnLogin", "txtID", "A123456789"));
                UI.Click(frm, "rBtnLoginID");
                UI.Wait(() => frm.Text.Contains("使用者：王小明 已登入") && UI.Pinged(frm));
                Assert.Equal("登入身分", UI.Seen[0]);
                Assert.StartsWith("查無此身分", UI.Seen[1]);
            });
        }

        [Fact]
        public void EditIDBecomesUser()
        {
            UI.Run(() =>
            {
                frmMainTreeView frm = UI.Open();
                // The first save leaves the name empty and draws the 請輸入姓名 message, which the null
                // answer closes; the second save completes the record.
                UI.Answer(UI.Fill("btnSave", "txtID", "B223456789", "txtName", ""), null,
                    UI.Fill("btnSave", "txtName", "李小華", "txtClassName", "資二乙", "txtClassNum", "7"));
                UI.Click(frm, "rBtnNewID");
                UI.Wait(() => frm.Text.Contains("使用者：李小華 已登入") && UI.Pinged(frm));
                Assert.Equal("請輸入姓名", UI.Seen[1]);
                Student objStudent = new Student { sID = "B223456789" };
                // Logging in with only the ID reads back the saved record, which shows that the
                // class name was stored.
                Assert.True(objStudent.Login());
                Assert.Equal("資二乙", objStudent.sClassName);
            });
        }

        [Fact]
        public void DeleteTickedScores()
        {
            UI.Run(() =>
            {
                // StoreScores gives the default identity A234567890 two course scores and one
                // skill score for Word 2016, plus one score for another ID that must not show.
                UI.StoreScores();
                frmMainTreeView frm = UI.Open();
                UI.Click(frm, "rBtnScoreManage");
                TreeView tv = UI.Get<TreeView>(frm, "tvSubject");
                // Only the default identity's scores appear: one course node and one skill node,
                // each for Word 2016.
                Assert.Equal(new[] { "學科:Word 2016", "術科:Word 2016" }, tv.Nodes.Cast<TreeNode>().SelectMany(x => x.Nodes.Cast<TreeNode>().Select(y => x.Text + ":" + y.Text)));
                Assert.Equal(2, UI.Get<DataGridView>(frm, "dgView").RowCount);

                UI.Click(frm, "btnSelectAllScore");
                UI.Answer();
                UI.Click(frm, "btnDeleteScore");
                Assert.Equal(new[] { "確定刪除勾選的成績", "成績共計刪除 2 筆" }, UI.Seen);
                Assert.Empty(tv.Nodes[0].Nodes);
                // Only the skill score of the default identity remains after both course rows are
                // deleted.
                Assert.Equal("S", new Student { sID = "A234567890" }.Scores.Single().ScoreType);

                //刪除清單中最後一個科目的全部成績：改選前一個科目
                XDocument doc = XDocument.Load(Path.Combine(UI.sDir, "CAILVData.xml"));
                // A fifth score, a skill score for Photoshop CS6, is written straight into the
                // data file so that the skill list gets a second and last subject.
                doc.Root.Add(new XElement("Score", new XAttribute("No", "5"), new XAttribute("sID", "A234567890"), new XAttribute("ScoreType", "S"), new XAttribute("AP", "Photoshop CS6")));
                doc.Save(Path.Combine(UI.sDir, "CAILVData.xml"));
                // Clicking score management again is expected to rebuild the tree, since the
                // Photoshop CS6 node must now be found.
                UI.Click(frm, "rBtnScoreManage");
                UI.Select(frm, "術科\\Photoshop CS6");
                UI.Tick(frm, 0);
                // The confirmation is closed with Yes by default, because the queue from the
                // earlier Answer is already empty.
                UI.Click(frm, "btnDeleteScore");
                Assert.Equal("Word 2016", tv.SelectedNode.Text);
            });
        }

        [Fact]
        public void ConnectionSettingReachesTeacher()
        {
            UI.Run(() =>
            {
                frmMainTreeView frm = UI.Open();
                Assert.Contains("連線狀況：連線無回應，可能管理端系統未啟動", frm.Text);
                using (new Teacher())
                {
                    UI.Answer(UI.Fill("btnSave", "txtTeacherIP", "127.0.0.1"));
                    UI.Click(frm, "rBtnSetting");
                    UI.Wait(() => frm.Text.Contains("連線狀況：良好  教師端IP：(127.0.0.1)"));
                    Assert.Equal(new[] { "連線設定" }, UI.Seen);
                }
            });
        }

        [Fact]
        public void MockExamStartsCAITestOrAsksForTeacher()
        {
            UI.Run(() =>
            {
                frmMainTreeView frm = UI.Open();
                // With no teacher listening, the error message comes first and then the connection
                // settings dialog; both are closed by default.
                UI.Answer();
                UI.Click(frm, "rBtnNetTest");
                UI.Wait(() => UI.Seen.Contains("連線設定"));
                Assert.StartsWith("無法連線至教師端", UI.Seen[0]);
                using (new Teacher())
                {
                    UI.Click(frm, "rBtnNetTest");
                    // CAITest gets its fields separated by commas, not |, and the main window is
                    // then expected to close itself.
                    UI.Wait(() => UI.Log().Contains("CAITest.exe A234567890,預設身分,TQC,2016"));
                    UI.Wait(() => frm.IsDisposed);
                }
            });
        }

        [Fact]
        public void TeacherConsoleStartsSuperVision()
        {
            UI.Run(() =>
            {
                frmMainTreeView frm = UI.Open();
                UI.Click(frm, "rBtnCollectScore");
                UI.Wait(() => UI.Log().Contains("SuperVision.exe 管理者,TQC,2016"));
                Process.Start("pkill", "-f SuperVision.exe").WaitForExit();
            });
        }

        [Fact]
        public void UpdateStartsUpdateAndCloses()
        {
            UI.Run(() =>
            {
                frmMainTreeView frm = UI.Open();
                // The confirmation below is answered Yes by default, after which Update.exe must
                // be logged and the window disposed.
                UI.Answer();
                UI.Click(frm, "rBtnUpdate");
                Assert.Equal(new[] { "即將自動關閉系統，是否開始進行線上更新?" }, UI.Seen);
                UI.Wait(() => UI.Log().Contains("Update.exe") && frm.IsDisposed);
            });
        }

        [Fact]
        public void RegisterAndModifyRegistration()
        {
            UI.Run(() =>
            {
                // The startup registration dialog gets ID CAILV-0001, and the success message
                // after it is closed by default.
                frmMainTreeView frm = UI.Open(UI.Fill("btnOK", "txtRegisterID", "CAILV-0001"));
                Assert.Equal(new[] { "系統註冊", "您已成功註冊為：電腦技能基金會校園版V2014.1" }, UI.Seen);
                // The About dialog's answer clicks btnModifyRegister, which opens the registration
                // dialog that the second answer fills; AnswerDialog runs each answer outside the
                // timer tick, so this nested dialog can still be answered.
                UI.Answer(f => UI.Click(f, "btnModifyRegister"), UI.Fill("btnOK", "txtRegisterID", "CAILV-0002"));
                UI.Click(frm, "rBtnAbout");
                Assert.Equal(new[] { "關於本系統", "系統註冊" }, UI.Seen);
                Assert.Contains("ID=CAILV-0002", File.ReadAllText(Path.Combine(UI.sDir, "CAILVRegister.ini")));
            });
        }

        [Fact]
        public void CloseLogsOutUser()
        {
            UI.Run(() =>
            {
                new Student { sID = "A123456789", sStuName = "王小明" }.Save();
                // Opening and closing under the default identity is expected to write no Record,
                // since the list below must hold exactly two.
                UI.Open().Close();
                frmMainTreeView frm = UI.Open();
                UI.Answer(UI.Fill("btnLogin", "txtID", "A123456789"));
                UI.Click(frm, "rBtnLoginID");
                frm.Close();
                // Records are compared in file order, so the login must come before the logout.
                var Records = XDocument.Load(Path.Combine(UI.sDir, "CAILVData.xml")).Root.Elements("Record")
                    .Select(x => (string)x.Attribute("sID") + " " + (string)x.Attribute("Action"));
                Assert.Equal(new[] { "A123456789 Login", "A123456789 Logout" }, Records);
            });
        }
    }
}

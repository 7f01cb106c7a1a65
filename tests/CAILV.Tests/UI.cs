/*
 * Lets the tests act as a user on the main window under Mono. Every test body goes through Run
 * onto one STA background thread fed by a BlockingCollection. Run blocks until the body ends,
 * disposes every open form and rethrows any failure. Open starts a 200 ms Forms timer whose ticks
 * call AnswerDialog, which records the topmost modal dialog's text in Seen and then applies the
 * next answer queued by Answer, or closes the dialog. Teacher plays the teacher side on loopback
 * port 890. The shared thread, statics, files and port are why parallel tests are disabled.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CAILV.Tests
{
    /// <summary>
    /// 以使用者的方式操作主畫面：按鈕、勾選；對話框由 Forms timer 依序回答並記錄文字
    /// </summary>
    static class UI
    {
        /// <summary>
        /// 程式資料夾（xunit.console.exe 在此執行，Application.StartupPath 相同）
        /// </summary>
        public static readonly string sDir = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// 出現過的對話框：MessageBox 為訊息，frmMessage 為內容，其他為標題
        /// </summary>
        public static List<string> Seen = new List<string>();

        /// <summary>
        /// Replies for the coming dialogs, used one per dialog by AnswerDialog; Answer replaces the
        /// whole queue.
        /// </summary>
        private static Queue<Action<Form>> Answers = new Queue<Action<Form>>();
        /// <summary>
        /// Set while a dequeued answer waits to run, so timer ticks in between do not record or
        /// answer the same dialog twice.
        /// </summary>
        private static bool bAnswering;

        #region 測試環境

        /// <summary>
        /// 清除上一個測試留下的資料、作答與試題檔
        /// </summary>
        public static void Reset()
        {
            // File.Delete does nothing for a missing file, so only the folders need an existence
            // check; the two root folders are where the Windows paths \ANS.BELVIFEN and
            // \STD.belvifen land under Mono.
            foreach (string sFile in new[] { "CAILVData.xml", "CAILVRegister.ini", "StandIn.log" })
                File.Delete(Path.Combine(sDir, sFile));
            foreach (string sFolder in new[] { "/ANS.BELVIFEN", "/STD.belvifen", Path.Combine(sDir, "CSFDATA", "TQC"), Path.Combine(sDir, "temp") })
                if (Directory.Exists(sFolder)) Directory.Delete(sFolder, true);
        }

        /// <summary>
        /// 在程式資料夾放一個檔案（路徑以 \ 分隔）
        /// </summary>
        public static string Lay(string sPath)
        {
            string sFile = Path.Combine(sDir, sPath.Replace('\\', '/'));
            Directory.CreateDirectory(Path.GetDirectoryName(sFile));
            // The file holds its own relative path as text, and callers get back the full path.
            File.WriteAllText(sFile, sPath);
            return sFile;
        }

        /// <summary>
        /// 替代程式的執行記錄
        /// </summary>
        public static string Log()
        {
            string sFile = Path.Combine(sDir, "StandIn.log");
            return File.Exists(sFile) ? File.ReadAllText(sFile) : "";
        }

        /// <summary>
        /// 預設身分的成績：學科兩筆、術科一筆，另一身分一筆
        /// </summary>
        public static void StoreScores()
        {
            // Four scores: three for A234567890 (two course scores and one skill score, all Word
            // 2016) and one course score for B223456789.
            File.WriteAllText(Path.Combine(sDir, "CAILVData.xml"), @"<CAILVData>
  <Score No=""1"" sID=""A234567890"" ScoreType=""C"" AP=""Word 2016"" CourseNums=""20"" CourseDis=""5"" TotalScore=""85"" Topic=""1,2"" TestDay=""2026/12/01"" />
  <Score No=""2"" sID=""A234567890"" ScoreType=""C"" AP=""Word 2016"" CourseNums=""10"" CourseDis=""10"" TotalScore=""90"" Topic=""3"" TestDay=""2026/12/02"" />
  <Score No=""3"" sID=""A234567890"" ScoreType=""S"" AP=""Word 2016"" FileNum=""101"" FinalScore=""80"" SourceScore=""100"" TotalScore=""80"" Topic=""1"" TestDay=""2026/12/03"" />
  <Score No=""4"" sID=""B223456789"" ScoreType=""C"" AP=""Word 2016"" CourseNums=""20"" CourseDis=""5"" TotalScore=""60"" Topic=""1"" TestDay=""2026/12/04"" />
</CAILVData>");
        }

        #endregion

        #region 主畫面

        /// <summary>
        /// 所有測試共用一個 UI 執行緒：Mono 的 WindowsFormsSynchronizationContext 只送到第一個建立它的執行緒
        /// </summary>
        private static BlockingCollection<Action> UIWork = StartUIThread();

        private static BlockingCollection<Action> StartUIThread()
        {
            BlockingCollection<Action> objWork = new BlockingCollection<Action>();
            // Runs queued actions one after another for the life of the process; IsBackground lets
            // the test runner exit while this thread waits, and STA is the apartment Windows Forms
            // expects.
            Thread objThread = new Thread(() => { foreach (Action act in objWork.GetConsumingEnumerable()) act(); });
            objThread.IsBackground = true;
            objThread.SetApartmentState(ApartmentState.STA);
            objThread.Start();
            return objWork;
        }

        /// <summary>
        /// 在 UI 執行緒上執行測試，結束時關閉所有視窗
        /// </summary>
        public static void Run(Action act)
        {
            Exception objError = null;
            using (ManualResetEvent objDone = new ManualResetEvent(false))
            {
                UIWork.Add(() =>
                {
                    // The failure is caught here so the forms are still disposed and the waiting
                    // thread is released; it is rethrown below on the calling thread, with the
                    // original as the inner exception.
                    try { act(); }
                    catch (Exception ex) { objError = ex; }
                    // ToList copies the list first, because disposing forms removes them from
                    // Application.OpenForms.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                    objDone.Set();
                });
                objDone.WaitOne();
            }
            if (objError != null) throw new Exception(objError.Message, objError);
        }

        /// <summary>
        /// 與 Program 相同參數開啟主畫面，等科目載入及第一次連線完成；answers 依序回答對話框
        /// </summary>
        public static frmMainTreeView Open(params Action<Form>[] answers)
        {
            // Answers are queued before the window is created, so a dialog shown while it opens,
            // such as registration, gets them.
            Answer(answers);
            System.Windows.Forms.Timer objTimer = new System.Windows.Forms.Timer();
            objTimer.Interval = 200;
            objTimer.Tick += (s, e) => AnswerDialog();
            objTimer.Start();

            frmMainTreeView frm = new frmMainTreeView("LV", "TQC", "2014.1", "2016");
            // The timer lives only as long as this window.
            frm.FormClosed += (s, e) => objTimer.Dispose();
            frm.Show();
            // Wait pumps messages, which also lets the timer answer dialogs that appear in the
            // meantime.
            Wait(() => Pinged(frm));
            return frm;
        }

        /// <summary>
        /// 標題已有連線結果
        /// </summary>
        public static bool Pinged(Form frm)
        {
            // Any of the three connection outcomes counts as done, so a failed connection also
            // ends the wait.
            return Regex.IsMatch(frm.Text, "連線狀況：(良好|連線無回應|連線發生錯誤)");
        }

        /// <summary>
        /// 處理訊息直到 bDone
        /// </summary>
        public static void Wait(Func<bool> bDone)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // This runs on the UI thread, so DoEvents must pump messages for the timer and the
            // form to move on; after 20 seconds the assertion fails and lists the dialogs seen.
            while (!bDone())
            {
                Assert.True(sw.ElapsedMilliseconds < 20000, "逾時：" + string.Join(" / ", Seen));
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static T Get<T>(object frm, string sName)
        {
            // Reads an instance field, public or not, declared on the object's own type; a name
            // that does not match gives null from GetField and a NullReferenceException here.
            return (T)frm.GetType().GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(frm);
        }

        /// <summary>
        /// 按下按鈕或功能區按鈕（按鈕取得焦點，如滑鼠點選）
        /// </summary>
        public static void Click(object frm, string sName)
        {
            object objButton = Get<object>(frm, sName);
            (objButton as Control)?.Focus();
            // PerformClick is found by reflection so that both Button and ToolStripItem work; a
            // ToolStripItem is not a Control and gets no focus.
            objButton.GetType().GetMethod("PerformClick").Invoke(objButton, null);
        }

        /// <summary>
        /// 在樹狀清單選取節點（以 \ 分隔的顯示文字）
        /// </summary>
        public static void Select(Form frm, string sPath)
        {
            TreeView tv = Get<TreeView>(frm, "tvSubject");
            TreeNodeCollection objNodes = tv.Nodes;
            TreeNode objNode = null;
            foreach (string sText in sPath.Split('\\'))
            {
                // Single throws when no node or more than one node has the text, so a wrong path
                // fails the test at once.
                objNode = objNodes.Cast<TreeNode>().Single(x => x.Text == sText);
                objNodes = objNode.Nodes;
            }
            tv.SelectedNode = objNode;
        }

        /// <summary>
        /// 以滑鼠點選表格列的勾選方塊：表格取得焦點，如 Mono 送出的一次點選，按下、放開、點選
        /// </summary>
        public static DataGridView Tick(Form frm, params int[] iRows)
        {
            DataGridView dg = Get<DataGridView>(frm, "dgView");
            dg.Focus();
            foreach (int i in iRows)
            {
                // Aims at the centre of the column 0 cell in each given row; for example,
                // Tick(frm, 1, 3) clicks row 1 and then row 3.
                System.Drawing.Rectangle rect = dg.GetCellDisplayRectangle(0, i, false);
                MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, rect.X + rect.Width / 2, rect.Y + rect.Height / 2, 0);
                // The protected handlers are raised in the order of one real click.
                foreach (string sEvent in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                    typeof(DataGridView).GetMethod(sEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dg, new object[] { e });
            }
            return dg;
        }

        #endregion

        #region 對話框

        /// <summary>
        /// 接下來的對話框依序如何回答（null：MessageBox 按「是」或「確定」，其他關閉）
        /// </summary>
        public static void Answer(params Action<Form>[] answers)
        {
            Seen.Clear();
            Answers = new Queue<Action<Form>>(answers);
        }

        /// <summary>
        /// 填入文字方塊後按下按鈕
        /// </summary>
        public static Action<Form> Fill(string sButton, params string[] sFields)
        {
            return f =>
            {
                // Arguments come in pairs of field name and text: txtID, Z999 sets txtID to Z999,
                // and the button is clicked after every box is set.
                for (int i = 0; i < sFields.Length; i += 2)
                    Get<TextBox>(f, sFields[i]).Text = sFields[i + 1];
                Click(f, sButton);
            };
        }

        /// <summary>
        /// 回答最上層的對話框：記錄文字，交給下一個回答；沒有回答時 MessageBox 按「是」或「確定」，其他關閉
        /// </summary>
        private static void AnswerDialog()
        {
            if (bAnswering) return;
            // Takes the most recently opened visible modal form other than frmMiddleLayer.
            Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && x.GetType().Name != "frmMiddleLayer");
            if (f == null) return;
            // Only a form with a private msgbox_text field is read as a MessageBox, and its
            // msgbox_buttons field decides the default reply below.
            FieldInfo fiText = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            if (fiText != null)
                Seen.Add((string)fiText.GetValue(f));
            else if (f.GetType().Name == "frmMessage")
                Seen.Add(Get<TextBox>(f, "txtMessage").Text);
            else
                Seen.Add(f.Text);

            Action<Form> objAnswer = Answers.Count > 0 ? Answers.Dequeue() : null;
            if (objAnswer != null)
            {
                //Mono 的 Timer 不會重入：回答若再開對話框，須在 Tick 之外執行
                bAnswering = true;
                // BeginInvoke posts the answer to run after this tick returns; bAnswering is
                // cleared just before it runs, so later ticks can handle a dialog that the answer
                // opens.
                f.BeginInvoke((Action)(() => { bAnswering = false; objAnswer(f); }));
            }
            else
            {
                if (fiText != null)
                    f.DialogResult = Get<MessageBoxButtons>(f, "msgbox_buttons") == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
                f.Close();
            }
        }

        #endregion
    }

    /// <summary>
    /// 教師端：在 127.0.0.1:890 回應 [BEGIN][TestResult] OK[END]
    /// </summary>
    class Teacher : IDisposable
    {
        /// <summary>
        /// Bound to loopback only.
        /// </summary>
        private TcpListener objListener = new TcpListener(IPAddress.Loopback, 890);

        public Teacher()
        {
            objListener.Start();
            // Each connection gets one read, whose content is ignored, one reply, and is then
            // closed; Stop in Dispose makes AcceptTcpClient throw SocketException, which ends the
            // thread.
            new Thread(() =>
            {
                try
                {
                    while (true)
                        using (TcpClient objClient = objListener.AcceptTcpClient())
                        {
                            NetworkStream objStream = objClient.GetStream();
                            objStream.Read(new byte[1024], 0, 1024);
                            byte[] bReply = Encoding.ASCII.GetBytes("[BEGIN][TestResult] OK[END]");
                            objStream.Write(bReply, 0, bReply.Length);
                        }
                }
                catch (SocketException) { }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            objListener.Stop();
        }
    }
}

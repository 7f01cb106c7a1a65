/*
 * Checks the rules behind the jobs: which subjects the catalogue offers for each exam, year
 * version and CAI mode, and that a score can be deleted only once. It also checks how skill
 * practice branches between a subject with no exam files, reference answers packed in STD.7z, and
 * a web exam subject. The first two tests call the library directly after UI.Reset; the third
 * drives the main window through UI.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using CAILIB;
using Xunit;

namespace CAILV.Tests
{
    /// <summary>
    /// 工作所依的規則、分支與錯誤處理
    /// </summary>
    public class RuleTests
    {
        public RuleTests()
        {
            UI.Reset();
        }

        [Fact]
        public void Catalogue_FiltersByExamYearAndMode()
        {
            // Builds a fresh Subjects for each exam, year version and mode, and keeps only the AP
            // names in catalogue order, because Assert.Equal compares order too.
            Func<string, string, string, string[]> APNames = (sExam, sYear, sMode) =>
                new Subjects { sTQCExam = sExam, sYearVersion = sYear, sCAIMode = sMode }.GetSubjects().Select(x => x.APName).ToArray();
            Assert.Equal(new[] { "Word 2016", "Python 3", "Photoshop CS6" }, APNames("TQC", "2014", "2016"));
            Assert.Equal(new[] { "Word 2010" }, APNames("TQC", "2014", "2010"));
            Assert.Equal(new[] { "Word 2016" }, APNames("TQCP", "2014", ""));
            // An unknown year version such as 2013 is expected to give an empty list, not an
            // error.
            Assert.Empty(APNames("TQC", "2013", "2016"));

            Subjects objSubjects = new Subjects { sTQCExam = "TQC", sYearVersion = "2014", sCAIMode = "2016" };
            // With argument 2, Python 3 is expected to drop out of the 2016 list.
            Assert.Equal(new[] { "Word 2016", "Photoshop CS6" }, objSubjects.GetSubjects((short)2).Select(x => x.APName));
        }

        [Fact]
        public void Scores_AreTheStudentsAndGoneAfterDelete()
        {
            UI.StoreScores();
            Student objStudent = new Student { sID = "A234567890" };
            Score objScore = objStudent.Scores.First();
            Assert.Equal(3, objStudent.Scores.Count);
            Assert.Equal(1, objScore.Delete());
            // A second Delete of the same score returns 0, so the return value counts the records
            // removed.
            Assert.Equal(0, objScore.Delete());
            Assert.Equal(2, objStudent.Scores.Count);
        }

        [Fact]
        public void SkillPractice_ReferenceAnswersAndWebExam()
        {
            UI.Run(() =>
            {
                frmMainTreeView frm = UI.Open();
                UI.Click(frm, "rBtnSkillPractice");

                //參考答案評分的科目沒有試題檔
                UI.Select(frm, "術科\\影像處理-Photoshop CS6\\第一類 影像編修");
                UI.Tick(frm, 0);
                UI.Answer();
                UI.Click(frm, "btnPractice");
                Assert.Equal(new[] { "找不到符合的術科練習檔案" }, UI.Seen);

                //有 STD.7z：以 ZIPSTD 解壓縮參考答案（路徑含空白）
                UI.Lay(@"CSFDATA\TQC\PHOTOSHOP\PS6\TQC 01\PSD01\EXAM\PSD01\PSD01.jpg");
                string sSTD = Path.GetDirectoryName(UI.Lay(@"CSFDATA\TQC\PHOTOSHOP\PS6\TQC 01\PSD01\STD\PSD01\PSD01.psd"));
                // Packs the PSD01 folder into STD\STD.7z and then deletes the folder, so the
                // reference answer exists only in the archive; the folder TQC 01 contains a space,
                // which the ZIPSTD call has to survive.
                Process.Start(new ProcessStartInfo("7z", "a -bso0 STD.7z PSD01") { WorkingDirectory = Path.GetDirectoryName(sSTD), UseShellExecute = false }).WaitForExit();
                Directory.Delete(sSTD, true);
                UI.Answer();
                UI.Click(frm, "btnPractice");
                Assert.StartsWith("待編修檔案路徑：\\ANS.BELVIFEN\\" + Environment.NewLine + "參考答案檔案路徑：\\STD.belvifen\\", UI.Seen[0]);
                Assert.True(File.Exists("/STD.belvifen/PSD01/PSD01.psd"));
                Assert.True(File.Exists("/ANS.BELVIFEN/PSD01/PSD01.jpg"));

                //網考科目：執行 SkillTraining
                UI.Select(frm, "術科\\程式設計-Python 3\\第一類 基本程式設計");
                UI.Tick(frm, 0);
                UI.Click(frm, "btnPractice");
                // Python 3 is expected to be a web exam subject, so SkillTraining is started with
                // the ticked row's fields.
                UI.Wait(() => UI.Log().Contains("SkillTraining.exe A234567890|預設身分|TQC|程式設計-Python 3|第一類 基本程式設計|101|PY3|301"));
            });
        }
    }
}

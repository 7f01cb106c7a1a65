/*
 * Starts the real CAILV.exe under mono in a fresh temp folder with logging turned on, and checks
 * from CAILV.log how far start-up gets. Start copies the program, its dlls and its data there, and
 * writes CAILV.exe.config from the test config.
 */
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace CAILV.Tests
{
    /// <summary>
    /// 以 mono 執行 CAILV.exe，由 WriteLog=Y 的記錄看啟動到哪裡
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// 在暫存資料夾以 FunctionType 啟動，記錄出現 sUntil 後再等一下便結束，傳回記錄
        /// </summary>
        private static string Start(string sFunctionType, string sUntil)
        {
            string sRun = Path.Combine(Path.GetTempPath(), "CAILVStart");
            if (Directory.Exists(sRun)) Directory.Delete(sRun, true);
            Directory.CreateDirectory(Path.Combine(sRun, "CSFDATA"));
            foreach (string sFile in Directory.GetFiles(UI.sDir, "*.dll"))
                File.Copy(sFile, Path.Combine(sRun, Path.GetFileName(sFile)));
            foreach (string sFile in new[] { "CAILV.exe", "libkernel32.so", "Version.ini", "CSFDATA/Subjects.xml" })
                File.Copy(Path.Combine(UI.sDir, sFile), Path.Combine(sRun, sFile));
            string sConfig = File.ReadAllText(Path.Combine(UI.sDir, "CAILV.Tests.dll.config"));
            // Every value="N" becomes Y and every value="LV" becomes the given FunctionType, which
            // turns logging on and sets the start mode in the copy.
            File.WriteAllText(Path.Combine(sRun, "CAILV.exe.config"), sConfig.Replace("value=\"N\"", "value=\"Y\"").Replace("value=\"LV\"", "value=\"" + sFunctionType + "\""));

            string sLog = Path.Combine(sRun, "CAILV.log");
            using (Process objProcess = Process.Start(new ProcessStartInfo("mono", "CAILV.exe") { WorkingDirectory = sRun, UseShellExecute = false }))
            {
                // Polls up to 200 times at 100 ms, about 20 seconds; the extra 1.5 seconds lets
                // later lines arrive, and the process is killed either way.
                for (int i = 0; i < 200 && !(File.Exists(sLog) && File.ReadAllText(sLog).Contains(sUntil)); i++)
                    Thread.Sleep(100);
                Thread.Sleep(1500);
                objProcess.Kill();
                objProcess.WaitForExit();
            }
            return File.ReadAllText(sLog);
        }

        [Fact]
        public void StartChecksRunParameters()
        {
            Assert.Contains("準備開啟主畫面", Start("LV", "準備開啟主畫面"));
            string sLog = Start("KeyIn", "程式啟動");
            Assert.Contains("程式啟動", sLog);
            // KeyIn starts but must stop before the main window.
            Assert.DoesNotContain("準備開啟主畫面", sLog);
        }
    }
}

/*
 * Starts the Windows Forms application. A static constructor exits if another process with the
 * same name is running. Main then turns logging on from the WriteLog setting and reads the version
 * from Version.ini beside the executable. It checks the FunctionType and ItemClass settings and
 * opens frmMainTreeView with them. Any failure on the way shows a warning box and ends the
 * process.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Windows.Forms;
using CAILV.Model;
using System.Text;
using System.Runtime.InteropServices;

using TDCFunctions;

namespace CAILV
{
    static class Program
    {
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size,string filePath);

        /// <summary>
        /// Runs before Main. The count includes the current process, so a value above 1 means
        /// another copy is already running.
        /// </summary>
        static Program()
        {
            Process RunningProc = Process.GetCurrentProcess();
            string ProcName = RunningProc.ProcessName;
            //  判斷以此名稱執行的 process 是否大於1，
            //  如果是，代表此程式已經被執行過了。
            if (Process.GetProcessesByName(ProcName).Length > 1)
            {
                System.Environment.Exit(0);
            }
        }

        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main()
        {
            SysParam.bLog = false;

            // bLog stays false unless the setting is exactly "Y"; an absent key or "y" leaves
            // logging off.
            if (ConfigurationManager.AppSettings["WriteLog"] != null)
            {
                if (ConfigurationManager.AppSettings["WriteLog"] == "Y")
                {
                    SysParam.bLog = true;
                    LOG myLog = new LOG();
                    myLog.WriteLog("");
                    myLog.WriteLog("程式啟動");
                }
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            string Version = "";
            try
            {
                StringBuilder vStr = new StringBuilder(255);
                // The empty default means a missing file, section or key yields "". That empty
                // value is then thrown, so the catch shows the update message and exits.
                GetPrivateProfileString("information", "version", "", vStr, 255, Application.StartupPath + "\\Version.ini");
                Version = vStr.ToString();
                if(Version=="")throw new Exception("Error in Version.ini");
            }
            catch
            {
                MessageBox.Show("系統偵測到版本資訊錯誤，請使用線上更新將系統更新為最新版本", "系統訊息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                System.Environment.Exit(0);
            }
            try
            {
                string sFunctionType = ConfigurationManager.AppSettings["FunctionType"];
                string sItemClass = ConfigurationManager.AppSettings["ItemClass"];
                string sCAIMode = ConfigurationManager.AppSettings["CAIMode"];

                bool bInvalid;
                // Only LV or SV combined with TQC, TQCP, EEC or ITE is accepted. For example,
                // FunctionType KeyIn is rejected even though the enum defines it. CAIMode is not
                // checked and may be null.
                if (sFunctionType == FunctionType.LV.ToString() || sFunctionType == FunctionType.SV.ToString())
                    bInvalid = sItemClass != "TQC" && sItemClass != "TQCP" && sItemClass != "EEC" && sItemClass != "ITE";
                else
                    bInvalid = true;

                if (bInvalid)
                        throw new Exception("執行參數錯誤，無法正確執行。");

                if (SysParam.bLog)
                {
                    LOG myLog = new LOG();
                    myLog.WriteLog("準備開啟主畫面");
                }
                Application.Run(new frmMainTreeView(sFunctionType, sItemClass, Version, sCAIMode));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系統訊息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                System.Environment.Exit(0);
            }
        }

    }
}

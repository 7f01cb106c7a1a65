/*
 * Appends one line per call to CAILV.log in the program folder. Each line is prefixed with the
 * local time, and the file is created on the first write.
 */
using System;
using System.IO;

namespace TDCFunctions
{
    /// <summary>
    /// 執行記錄：寫入程式資料夾的 CAILV.log
    /// </summary>
    public class LOG
    {
        public void WriteLog(string sLog)
        {
            string sLogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CAILV.log");
            File.AppendAllText(sLogFile, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss ") + sLog + Environment.NewLine);
        }
    }
}

// 替身 Stand-in for the product's other programs that CAILV starts from its own folder:
// CourseTraining.exe, SkillTraining.exe, CAITest.exe, Update.exe (練習、網考、更新),
// BELVIFEN2016.exe, CSFLO.exe (術科評分), ZIPSTD.exe (解壓縮參考答案), SuperVision.exe (教師端).
// 同一個程式以各個檔名複製，依自己的檔名動作。
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;

namespace CAILVStub
{
    class Program
    {
        static int Main(string[] args)
        {
            string sExePath = Assembly.GetEntryAssembly().Location;
            string sName = Path.GetFileName(sExePath);
            string sFolder = Path.GetDirectoryName(sExePath);

            //呼叫端以 Process.Start(檔名, 參數字串) 執行，含空白的參數會被拆開，先接回原字串
            string sArgument = string.Join(" ", args);
            WriteLog(sFolder, sArgument == "" ? sName : sName + " " + sArgument);

            switch (sName.ToUpper())
            {
                case "BELVIFEN2016.EXE":
                case "CSFLO.EXE":
                    return DoScore(sArgument);
                case "ZIPSTD.EXE":
                    return DoUnzip(args);
                case "SUPERVISION.EXE":
                    return DoSuperVision();
                default:
                    //CourseTraining、SkillTraining、CAITest、Update 及其他：只記錄
                    return 0;
            }
        }

        #region 記錄
        /// <summary>
        /// 在程式資料夾的 StandIn.log 加一行，並寫到標準輸出
        /// </summary>
        private static void WriteLog(string sFolder, string sLine)
        {
            Console.WriteLine(sLine);
            try
            {
                File.AppendAllText(Path.Combine(sFolder, "StandIn.log"), sLine + Environment.NewLine, new UTF8Encoding(false));
            }
            catch (Exception ex)
            {
                Console.WriteLine("無法寫入 StandIn.log：" + ex.Message);
            }
        }
        #endregion

        #region 術科評分
        /// <summary>
        /// 參數：N|學號|姓名|AP|類別|檔號|參考答案資料夾|作答資料夾|檔名|類別名稱|
        /// 在作答資料夾寫 Score.txt：每個作答檔是否有同名的參考答案
        /// </summary>
        private static int DoScore(string sArgument)
        {
            string[] sFields = sArgument.Split('|');
            //Windows 路徑換成本機路徑（Mono 的 MONO_IOMAP 只換 \，不處理磁碟代號）
            string sSTDDir = ToLocalPath(GetField(sFields, 6)).TrimEnd('/');
            string sANSDir = ToLocalPath(GetField(sFields, 7)).TrimEnd('/');
            string sFileName = GetField(sFields, 8);
            string sKindName = GetField(sFields, 9);

            if (sANSDir == "" || !Directory.Exists(sANSDir))
            {
                Console.WriteLine("找不到作答資料夾：" + sANSDir);
                return 1;
            }

            StringBuilder sbScore = new StringBuilder();
            sbScore.AppendLine("術科評分（替身）：" + sFileName + " " + sKindName);

            int iFileCount = 0;
            int iSTDCount = 0;
            bool bHasSTD = sSTDDir != "" && Directory.Exists(sSTDDir);
            FileInfo[] objFiles = new DirectoryInfo(sANSDir).GetFiles();
            Array.Sort(objFiles, (a, b) => string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase));
            foreach (FileInfo objFile in objFiles)
            {
                if (objFile.Name.Equals("Score.txt", StringComparison.OrdinalIgnoreCase))
                    continue;
                iFileCount++;
                bool bFound = bHasSTD && File.Exists(Path.Combine(sSTDDir, objFile.Name));
                if (bFound)
                    iSTDCount++;
                sbScore.AppendLine(objFile.Name + "：" + (bFound ? "有參考答案" : "無參考答案"));
            }
            sbScore.AppendLine("合計：" + iFileCount + " 個作答檔，" + iSTDCount + " 個有參考答案");

            File.WriteAllText(Path.Combine(sANSDir, "Score.txt"), sbScore.ToString(), Encoding.Default);
            return 0;
        }

        private static string GetField(string[] sFields, int iIndex)
        {
            return iIndex < sFields.Length ? sFields[iIndex].Trim() : "";
        }
        #endregion

        #region 解壓縮
        /// <summary>
        /// 參數：e 7z檔 目的資料夾，交給 Debian 的 7z
        /// </summary>
        private static int DoUnzip(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("用法：ZIPSTD.exe e 7z檔 目的資料夾");
                return 1;
            }

            string sZipFile = args[1];
            string sTarget = args[2];

            //7z 不在 Mono 之下，要換成本機路徑；參考答案在 7z 裡的子資料夾要保留，所以用 x
            Process objProcess = new Process();
            objProcess.StartInfo.FileName = "7z";
            objProcess.StartInfo.Arguments = "x \"" + ToLocalPath(sZipFile) + "\" \"-o" + ToLocalPath(sTarget) + "\" -y -bso0";
            objProcess.StartInfo.UseShellExecute = false;
            objProcess.Start();
            objProcess.WaitForExit();
            int iExitCode = objProcess.ExitCode;
            objProcess.Close();
            return iExitCode;
        }

        /// <summary>
        /// Windows 路徑轉本機路徑：\ 換成 /，去掉開頭的磁碟代號（C:）；空字串不變
        /// </summary>
        private static string ToLocalPath(string sPath)
        {
            string sLocal = sPath.Trim().Replace('\\', '/');
            if (sLocal.Length >= 2 && char.IsLetter(sLocal[0]) && sLocal[1] == ':')
                sLocal = sLocal.Substring(2);
            return sLocal;
        }
        #endregion

        #region 教師端
        /// <summary>
        /// 在 port 890 等學生端連線，每個要求都回覆 [BEGIN][TestResult] OK[END]（big5），直到程式被結束
        /// </summary>
        private static int DoSuperVision()
        {
            Encoding objBig5 = Encoding.GetEncoding("big5");
            byte[] byteReply = objBig5.GetBytes("[BEGIN][TestResult] OK[END]");
            TcpListener objListener = new TcpListener(IPAddress.Any, 890);
            objListener.Start();
            Console.WriteLine("SuperVision 等待連線：port 890");

            byte[] byteBuffer = new byte[1024];
            while (true)
            {
                using (TcpClient objClient = objListener.AcceptTcpClient())
                {
                    try
                    {
                        NetworkStream objStream = objClient.GetStream();
                        objStream.ReadTimeout = 30000;
                        //讀到一個要求（[PING]、[DataLost]…）就回覆，直到學生端關閉
                        int iBytes;
                        while ((iBytes = objStream.Read(byteBuffer, 0, byteBuffer.Length)) > 0)
                        {
                            Console.WriteLine("收到：" + objBig5.GetString(byteBuffer, 0, iBytes));
                            objStream.Write(byteReply, 0, byteReply.Length);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("連線結束：" + ex.Message);
                    }
                }
            }
        }
        #endregion
    }
}

/*
 * Holds settings for the whole process as static members and supplies helpers for processes and
 * folders. Cmd runs one shell command through a hidden cmd.exe and waits for it. DeleteFolder uses
 * Cmd as its fallback when the managed delete throws. DoProcessWait and DoProcess launch a program
 * after passing its arguments through Big5; only DoProcessWait waits for it to finish.
 * DirectoryCopy copies a folder's files first and then, if asked, recurses into its subfolders.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.IO;


namespace CAILV.Model
{
    /// <summary>
    /// Program compares these names as strings against the FunctionType setting, and only LV and SV
    /// pass its startup check.
    /// </summary>
    public enum FunctionType
    {
        KeyIn,
        LV,
        SV
    }

    public enum SubFunction
    {
        LVTABC,
        LVTABS,
        SCORETAB
    }

    /// <summary>
    /// Every member is static, so all callers share one copy. Apart from ServerPort, nothing is
    /// initialised here, so reference properties stay null and flags stay false until set.
    /// </summary>
    class SysParam
    {
        public static CAILIB.Student LoginStudent { get; set; }
        public static int ServerPort = 890;
        public static string sFunctionType { get; set; }
        public static string sExamType { get; set; }
        public static string sVersion { get; set; }
        public static string sCAIMode { get; set; }
        public static string sTeacherIP { get; set; }
        public static string sSchoolName { get; set; }
        public static string sVersionName { get; set; }
        public static string sVersionNo { get; set; }
        public static string sCAILVID { get; set; }
        public static string sCAILVName { get; set; }
        public static bool bRegister { get; set; }
        public static bool bModifyRegister { get; set; }
        public static bool bLog { get; set; }

        /// <summary>
        /// Output and error are read asynchronously with no handler attached, so whatever the
        /// command prints is discarded. An exception from Start reaches the caller.
        /// </summary>
        public static void Cmd(string Command)
        {
            Process p = new Process();
            p.StartInfo.FileName = "cmd.exe";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;

            p.Start();
            p.BeginOutputReadLine();//讀走輸出，避免緩衝區滿時子程序停住
            p.BeginErrorReadLine();
            p.StandardInput.WriteLine(Command);
            // Sending exit ends the shell after the one command; without it the shell would wait
            // for more input and WaitForExit would not return.
            p.StandardInput.WriteLine("exit");
            p.WaitForExit();
            p.Close();
        }
        public static void DoProcessWait(string sFileName, string sArgument)
        {
            Process myPro = new Process();
            myPro.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
            myPro.StartInfo.FileName = sFileName;
            // Encoding to Big5 and decoding back turns any character that has no Big5 mapping into
            // the encoder's replacement character before the argument reaches the program.
            myPro.StartInfo.Arguments = System.Text.Encoding.GetEncoding("big5").GetString(System.Text.Encoding.GetEncoding("big5").GetBytes(sArgument));
            //Mono 在 Unix 上以 shell 規則拆解參數字串，反斜線須跳脫才能保留路徑
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                myPro.StartInfo.Arguments = myPro.StartInfo.Arguments.Replace("\\", "\\\\");
            myPro.Start();
            // Blocks the calling thread until the launched program exits.
            myPro.WaitForExit();
            myPro.Close();
        }
        public static void DoProcess(string sFileName, string sArgument)
        {
            Process myPro = new Process();
            myPro.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
            myPro.StartInfo.FileName = sFileName;
            myPro.StartInfo.Arguments = System.Text.Encoding.GetEncoding("big5").GetString(System.Text.Encoding.GetEncoding("big5").GetBytes(sArgument));
            //Mono 在 Unix 上以 shell 規則拆解參數字串，反斜線須跳脫才能保留路徑
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                myPro.StartInfo.Arguments = myPro.StartInfo.Arguments.Replace("\\", "\\\\");
            myPro.Start();
            // Close frees only this Process object's resources; the launched program keeps running
            // independently.
            myPro.Close();
        }
        public static void DeleteFolder(string sFolderPath)
        {
            try
            {
                // The true flag deletes the contents as well. Any exception, including one for a
                // folder that does not exist, falls through to the RD command.
                Directory.Delete(sFolderPath, true);
            }
            catch (Exception)
            {
                try
                {
                    // Exceptions from the fallback are swallowed, so the caller is never told
                    // whether the folder was removed.
                    Cmd("RD /S /Q \"" + sFolderPath + "\"");
                }
                catch (Exception) { }
            }
        }

        public static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);

            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: "
                    + sourceDirName);
            }

            // Get the subdirectories for the specified directory.
            DirectoryInfo[] dirs = dir.GetDirectories();

            //// If the destination directory doesn't exist, create it. 
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            //// Get the files in the directory and copy them to the new location.
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                string temppath = Path.Combine(destDirName, file.Name);
                // Overwrite is false, so a file with the same name already at the destination
                // throws IOException and leaves the copy half done.
                file.CopyTo(temppath, false);
            }

            // If copying subdirectories, copy them and their contents to new location.
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string temppath = Path.Combine(destDirName, subdir.Name);
                    // Passes copySubDirs down, which is always true at this point, so the whole
                    // tree below is copied.
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                }
            }
        }
    }
}

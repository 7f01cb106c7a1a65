/*
 * Reads and writes the program's appSettings. The teacher IP goes through a Configuration object
 * opened from the running program's config file on each call, so a value written by SetTeacherIP
 * is what the next GetTeacherIP returns. The version fields are read through the process-wide
 * ConfigurationManager.AppSettings view instead.
 */
using System;
using System.Configuration;

namespace CAILIB
{
    /// <summary>
    /// 共用設定：App.config 的 appSettings
    /// </summary>
    public class Common
    {
        /// <summary>
        /// 教師端IP
        /// </summary>
        public string GetTeacherIP()
        {
            // If the TeacherIP key is absent, the indexer returns null and .Value throws
            // NullReferenceException. SetTeacherIP below behaves the same way, because it only
            // updates an existing key.
            return OpenConfig().AppSettings.Settings["TeacherIP"].Value;
        }

        /// <summary>
        /// 儲存教師端IP
        /// </summary>
        public void SetTeacherIP(string sTeacherIP)
        {
            Configuration objConfig = OpenConfig();
            objConfig.AppSettings.Settings["TeacherIP"].Value = sTeacherIP;
            objConfig.Save();
        }

        /// <summary>
        /// 開啟程式的設定檔（每次重新讀取，儲存後立即生效）
        /// </summary>
        private Configuration OpenConfig()
        {
            ExeConfigurationFileMap objMap = new ExeConfigurationFileMap();
            objMap.ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            return ConfigurationManager.OpenMappedExeConfiguration(objMap, ConfigurationUserLevel.None);
        }

        /// <summary>
        /// 版本資訊：{ 版本編號, 版本名稱, 學校名稱 }
        /// </summary>
        public string[] GetVersionInfo()
        {
            // ConfigurationManager.AppSettings is cached for the process, so these three values do
            // not see a Save made through OpenConfig. A missing key leaves null in its slot rather
            // than throwing.
            return new string[] {
                ConfigurationManager.AppSettings["VersionNo"],
                ConfigurationManager.AppSettings["VersionName"],
                ConfigurationManager.AppSettings["SchoolName"] };
        }
    }
}

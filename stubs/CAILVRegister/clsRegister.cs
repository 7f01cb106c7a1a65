// 替身 Stand-in for CAILVRegister.dll, the client of the product's online registration service.
// 不連線：註冊資料只存在程式資料夾的 CAILVRegister.ini（純文字，每行 鍵=值）。
using System;
using System.IO;
using System.Text;

namespace CAILVRegister
{
    /// <summary>
    /// 註冊：記錄本機的 CAILV 編號、產品版本與學校名稱
    /// </summary>
    public class clsRegister
    {
        #region 欄位
        private const string sRegisterFileName = "CAILVRegister.ini";

        private readonly string _sProductVersion;
        private readonly string _sSchoolName;

        //目前存檔的內容（沒有註冊時為空字串）
        private string _sStoredID = "";
        private string _sStoredVersion = "";
        private string _sStoredSchool = "";
        #endregion

        #region 建構
        public clsRegister(string sProductVersion, string sSchoolName)
        {
            _sProductVersion = sProductVersion ?? "";
            _sSchoolName = sSchoolName ?? "";
            ReadRegisterFile();
        }
        #endregion

        #region 屬性
        /// <summary>已註冊的編號；未註冊為空字串</summary>
        public string CAILV_ID
        {
            get { return _sStoredID; }
        }

        /// <summary>已註冊的名稱（註冊時的學校名稱）；未註冊為空字串</summary>
        public string CAILV_Name
        {
            get { return _sStoredID == "" ? "" : _sStoredSchool; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 是否需要上傳：2 = 尚未註冊，3 = 版本或學校不同需要更新，1 = 已註冊
        /// </summary>
        public int NeedToUpload()
        {
            if (_sStoredID == "")
                return 2;
            if (_sStoredVersion != _sProductVersion || _sStoredSchool != _sSchoolName)
                return 3;
            return 1;
        }

        /// <summary>
        /// 以此編號及建構時的版本、學校註冊，取代原有的註冊資料
        /// </summary>
        public void UploadClientInfo(string sID)
        {
            string[] sLines = new string[]
            {
                "ID=" + (sID ?? ""),
                "Version=" + _sProductVersion,
                "School=" + _sSchoolName
            };
            File.WriteAllLines(GetRegisterFile(), sLines, new UTF8Encoding(false));
            ReadRegisterFile();
        }
        #endregion

        #region 註冊檔
        private static string GetRegisterFile()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sRegisterFileName);
        }

        private void ReadRegisterFile()
        {
            _sStoredID = "";
            _sStoredVersion = "";
            _sStoredSchool = "";

            string sFileName = GetRegisterFile();
            if (!File.Exists(sFileName))
                return;

            foreach (string sLine in File.ReadAllLines(sFileName, Encoding.UTF8))
            {
                int iPos = sLine.IndexOf('=');
                if (iPos < 0)
                    continue;
                string sKey = sLine.Substring(0, iPos).Trim().ToUpper();
                string sValue = sLine.Substring(iPos + 1).Trim();
                if (sKey == "ID")
                    _sStoredID = sValue;
                else if (sKey == "VERSION")
                    _sStoredVersion = sValue;
                else if (sKey == "SCHOOL")
                    _sStoredSchool = sValue;
            }
        }
        #endregion
    }
}

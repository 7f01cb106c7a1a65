/*
 * Stores the entered registration serial in SysParam. When the about box requested a modification,
 * the serial is also uploaded and the registered name is read back.
 */
using System;
using System.Windows.Forms;
using CAILV.Model;

namespace CAILV
{
    public partial class frmRegister : Form
    {
        public frmRegister()
        {
            InitializeComponent();
        }

        #region 表單元件事件

        /// <summary>
        /// 註冊：修改註冊時直接上傳新的註冊序號
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            SysParam.sCAILVID = txtRegisterID.Text.Trim();
            if (SysParam.bModifyRegister)
            {
                // The second argument joins school name, version name, "V" and version; for
                // example, "A", "B" and "1.0" give "ABV1.0".
                CAILVRegister.clsRegister objRegister = new CAILVRegister.clsRegister(Application.ProductVersion, string.Format("{0}{1}V{2}", SysParam.sSchoolName, SysParam.sVersionName, SysParam.sVersion));
                objRegister.UploadClientInfo(SysParam.sCAILVID);
                // Only in the modify path is sCAILVName refreshed; a plain registration leaves it
                // as it was.
                SysParam.sCAILVName = objRegister.CAILV_Name;
            }
            this.Close();
        }

        #endregion
    }
}

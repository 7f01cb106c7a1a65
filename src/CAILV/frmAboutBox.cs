/*
 * Shows product, version, school and registration details from SysParam. The constructor clears
 * SysParam.bRegister and bModifyRegister, and each register button sets one of them before
 * closing. Whoever opened the box learns the choice from these flags, and frmRegister reads
 * bModifyRegister to decide whether to upload the new serial.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using CAILV.Model;

namespace CAILV
{
    public partial class frmAboutBox : Form
    {
        #region 版面資源檔

        /// <summary>
        /// Reads strings from the CAILV.LanguagePack resources embedded in this assembly.
        /// </summary>
        private ResourceManager LocRM = new ResourceManager("CAILV.LanguagePack", typeof(frmAboutBox).Assembly);

        #endregion

        public frmAboutBox()
        {
            InitializeComponent();
            // The flags are cleared on each construction, so a choice from an earlier showing does
            // not carry over. Closing with OK or the window's close box leaves both false.
            SysParam.bRegister = false;
            SysParam.bModifyRegister = false;
        }

        #region 表單事件

        private void frmAboutBox_Load(object sender, EventArgs e)
        {
            lblProductName.Text = LocRM.GetString("CSFNAME");
            // With sVersion "3.0" and sVersionName "Pro", the label reads 版本：V3.0 Pro.
            lblVersion.Text = string.Format("版本：V{0} {1}", SysParam.sVersion, SysParam.sVersionName);
            lblSchool.Text = "學校：" + SysParam.sSchoolName;
            lblRegisterID.Text = "註冊序號：" + SysParam.sCAILVID;
            lblRegisterName.Text = "註冊名稱：" + SysParam.sCAILVName;
        }

        #endregion

        #region 表單元件事件

        /// <summary>
        /// 註冊
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            SysParam.bRegister = true;
            this.Close();
        }

        /// <summary>
        /// 修改註冊
        /// </summary>
        private void btnModifyRegister_Click(object sender, EventArgs e)
        {
            SysParam.bModifyRegister = true;
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}

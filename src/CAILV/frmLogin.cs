/*
 * Logs in by ID only. On success SysParam.LoginStudent is replaced and the form closes; on failure
 * it stays open with focus back on the ID box.
 */
using System;
using System.Windows.Forms;
using CAILV.Model;

using CAILIB;

namespace CAILV
{
    public partial class frmLogin : Form
    {
        public frmLogin(bool bCanCancel)
        {
            InitializeComponent();
            // When cancelling is not allowed, the button is hidden.
            btnCancel.Visible = bCanCancel;
        }

        #region 表單元件事件

        /// <summary>
        /// 登入
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            string sID = txtID.Text.Trim();
            if (sID == "")
            {
                MessageBox.Show("請輸入身分證字號", "系統訊息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtID.Focus();
                return;
            }

            Student objStudent = new Student { sID = sID };
            // Login fills the name and class from the data file and appends a Login record. An
            // unknown ID leaves SysParam.LoginStudent unchanged.
            if (!objStudent.Login())
            {
                MessageBox.Show("查無此身分，請先使用編輯身分建立", "系統訊息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtID.Focus();
                return;
            }

            SysParam.LoginStudent = objStudent;
            this.Close();
        }

        #endregion
    }
}

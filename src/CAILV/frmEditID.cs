/*
 * Edits the identity of the logged-in student. The form is prefilled from SysParam.LoginStudent.
 * On save it requires an ID and name, writes a Student element, logs in as that identity, and
 * replaces SysParam.LoginStudent with the new object.
 */
using System;
using System.Windows.Forms;
using CAILV.Model;

using CAILIB;

namespace CAILV
{
    public partial class frmEditID : Form
    {
        public frmEditID()
        {
            InitializeComponent();
        }

        #region 表單事件

        private void frmEditID_Load(object sender, EventArgs e)
        {
            // SysParam.LoginStudent must be set before this form loads, otherwise a
            // NullReferenceException is thrown here.
            txtID.Text = SysParam.LoginStudent.sID;
            txtName.Text = SysParam.LoginStudent.sStuName;
            txtClassName.Text = SysParam.LoginStudent.sClassName;
            txtClassNum.Text = SysParam.LoginStudent.sClassNum;
        }

        #endregion

        #region 表單元件事件

        /// <summary>
        /// 儲存身分並以此身分登入
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only the ID and name are required. An empty class name or number is stored as an
            // empty attribute value.
            if (txtID.Text.Trim() == "")
            {
                MessageBox.Show("請輸入身分證字號", "系統訊息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtID.Focus();
                return;
            }
            if (txtName.Text.Trim() == "")
            {
                MessageBox.Show("請輸入姓名", "系統訊息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtName.Focus();
                return;
            }

            Student objStudent = new Student();
            objStudent.sID = txtID.Text.Trim();
            objStudent.sStuName = txtName.Text.Trim();
            objStudent.sClassName = txtClassName.Text.Trim();
            objStudent.sClassNum = txtClassNum.Text.Trim();
            // Save comes first so that Login finds the element. Login then writes a Login record
            // and its return value is not checked. Entering a different ID creates a new Student
            // element and leaves the old one in the file.
            objStudent.Save();
            objStudent.Login();
            SysParam.LoginStudent = objStudent;
            this.Close();
        }

        #endregion
    }
}

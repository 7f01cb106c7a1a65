/*
 * Lets the user view and change the teacher IP stored in appSettings through CAILIB.Common. A red
 * pin plus a warning marks a failed connection, and a green pin marks a plain check. Saving writes
 * the trimmed IP to the config file and closes the form.
 */
using System;
using System.Windows.Forms;

namespace CAILV
{
    public partial class frmNetTest : Form
    {
        #region {宣告}

        /// <summary>
        /// 是否因連線失敗而開啟
        /// </summary>
        private bool _bConnectFailed;

        CAILIB.Common objCommonFunction = new CAILIB.Common();

        #endregion

        public frmNetTest(bool bConnectFailed)
        {
            InitializeComponent();
            _bConnectFailed = bConnectFailed;
            // The pin image is chosen once here from the constructor argument.
            if (bConnectFailed)
                pictureBox1.Image = global::CAILV.Properties.Resources.Pin_red;
            else
                pictureBox1.Image = global::CAILV.Properties.Resources.Pin_green;
        }

        #region 表單事件

        private void frmNetTest_Load(object sender, EventArgs e)
        {
            txtTeacherIP.Text = objCommonFunction.GetTeacherIP();
        }

        /// <summary>
        /// The warning is shown from Shown rather than Load, so it appears over the already visible
        /// form.
        /// </summary>
        private void frmNetTest_Shown(object sender, EventArgs e)
        {
            if (_bConnectFailed)
                MessageBox.Show("無法連線至教師端，請確認管理端系統已啟動及教師端IP設定是否正確", "系統訊息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        #endregion

        #region 表單元件事件

        /// <summary>
        /// 儲存教師端IP
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The trimmed text is written unchecked, so an empty box stores an empty IP that
            // GetTeacherIP will return afterwards.
            objCommonFunction.SetTeacherIP(txtTeacherIP.Text.Trim());
            this.Close();
        }

        #endregion
    }
}

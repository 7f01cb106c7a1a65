/*
 * Acts as an overlay. When it is first shown, it opens the wrapped form modally with itself as
 * owner, disposes that form once the dialog returns, and then closes itself.
 */
using System;
using System.Windows.Forms;

namespace CAILV
{
    public partial class frmMiddleLayer : Form
    {
        #region {宣告}

        /// <summary>
        /// 顯示於遮罩上的表單
        /// </summary>
        private Form _objForm;

        #endregion

        public frmMiddleLayer(Form objForm)
        {
            InitializeComponent();
            _objForm = objForm;
        }

        #region 表單事件

        private void frmMiddleLayer_Shown(object sender, EventArgs e)
        {
            _objForm.ShowDialog(this);
            // The wrapped form is disposed here, so it cannot be shown again after this overlay
            // has been used.
            _objForm.Dispose();
            this.Close();
        }

        #endregion
    }
}

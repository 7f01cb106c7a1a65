/*
 * Shows a message in a text box under the given window title; the OK button closes it.
 */
using System;
using System.Windows.Forms;

namespace CAILV
{
    public partial class frmMessage : Form
    {
        public frmMessage(string sMessage, string sTitle)
        {
            InitializeComponent();
            this.Text = sTitle;
            txtMessage.Text = sMessage;
        }

        #region 表單元件事件

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}

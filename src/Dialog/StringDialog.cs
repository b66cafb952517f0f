using System;
using System.Windows.Forms;

namespace RegPro.Dialog
{
    /// <summary>
    /// 文字列値 (REG_SZ) を編集するダイアログ
    /// </summary>
    public partial class StringDialog : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StringDialog()
        {
            InitializeComponent();
        }
    }
}

using System;
using System.Windows.Forms;

namespace RegPro.Dialog
{
    /// <summary>
    /// 展開可能な文字列値 (REG_EXPAND_SZ) を編集するダイアログ
    /// </summary>
    public partial class ExpandStrDialog : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExpandStrDialog()
        {
            InitializeComponent();
        }
    }
}

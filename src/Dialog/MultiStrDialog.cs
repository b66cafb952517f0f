using System;
using System.Windows.Forms;

namespace RegPro.Dialog
{
    /// <summary>
    /// 複数行文字列値 (REG_MULTI_SZ) を編集するダイアログ
    /// </summary>
    public partial class MultiStrDialog : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MultiStrDialog()
        {
            InitializeComponent();
        }
    }
}

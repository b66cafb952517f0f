using System;
using System.Windows.Forms;

namespace RegPro.Dialog
{
    /// <summary>
    /// バイナリ値 (REG_BINARY) を編集するダイアログ
    /// </summary>
    public partial class BinaryDialog : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BinaryDialog()
        {
            InitializeComponent();
        }
    }
}

using System;
using System.Windows.Forms;

namespace RegPro.Dialog
{
    /// <summary>
    /// 新しいキーの名前を入力するダイアログ
    /// </summary>
    public partial class NewKeyDialog : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NewKeyDialog()
        {
            InitializeComponent();
        }
    }
}

using System;
using System.Windows.Forms;

namespace RegPro.Dialog
{
    /// <summary>
    /// お気に入りの名前とキーを編集するダイアログ
    /// </summary>
    public partial class EditKeyShortCutDialog : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EditKeyShortCutDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表示時: 選択中のキーが無ければ button3 を無効にします。
        /// </summary>
        private void EditKeyShortCutDialog_Load(object sender, EventArgs e)
        {
            button3.Enabled = (button3.Tag != null);
        }

        /// <summary>
        /// 選択中のキー: Tag のキーをキーの欄に入れます。
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (button3.Tag != null)
            {
                textBox2.Text = (string)button3.Tag;
            }
        }
    }
}

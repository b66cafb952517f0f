/*
 * Collects a name for a new key, keeping the OK button disabled while the public name box is
 * empty.
 */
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
            // Starts disabled because the designer gives the name box no initial text, so
            // TextChanged has not run yet.
            button1.Enabled = false;
        }

        /// <summary>
        /// 名前が入力されているときだけ OK ボタンを有効にします。
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            button1.Enabled = textBox1.Text.Length > 0;
        }
    }
}

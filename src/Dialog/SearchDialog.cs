/*
 * Collects search text, up to three search targets and a range for the caller. Text edits and each
 * target checkbox all call one check that enables OK. A button adds the path held in its Tag to
 * the range list and selects it.
 */
using System;
using System.Windows.Forms;

namespace RegPro.Dialog
{
    /// <summary>
    /// 検索する値と対象を指定するダイアログ
    /// </summary>
    public partial class SearchDialog : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SearchDialog()
        {
            InitializeComponent();
            // Runs once so OK matches the starting state: all three targets are checked but the
            // text is empty, so OK starts disabled.
            UpdateOkButton();
        }

        /// <summary>
        /// 検索する値があり、検索対象が 1 つ以上選ばれているときだけ OK ボタンを有効にします。
        /// </summary>
        private void UpdateOkButton()
        {
            button1.Enabled = textBox1.Text.Length > 0
                && (checkBox1.Checked || checkBox2.Checked || checkBox3.Checked);
        }

        /// <summary>
        /// 検索する値の変更
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            UpdateOkButton();
        }

        /// <summary>
        /// 検索対象 (キー・値・データ) の変更
        /// </summary>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            UpdateOkButton();
        }

        /// <summary>
        /// 選択中のキー: Tag のキーを検索範囲に加えて選択します。
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (button3.Tag == null)
            {
                return;
            }
            string keyPath = (string)button3.Tag;
            // Repeated clicks only select the existing entry instead of adding a duplicate.
            if (!comboBox1.Items.Contains(keyPath))
            {
                comboBox1.Items.Add(keyPath);
            }
            comboBox1.SelectedItem = keyPath;
        }
    }
}

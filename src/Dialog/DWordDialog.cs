using System;
using System.Globalization;
using System.Windows.Forms;

namespace RegPro.Dialog
{
    /// <summary>
    /// DWORD (32 ビット) 値を編集するダイアログ
    /// </summary>
    public partial class DWordDialog : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DWordDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OK ボタン: 入力値を 32 ビットのビットパターン (16 進) にして textBox3 に書き込みます。
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string hex = ToHexPattern(textBox2.Text.Trim(), radioButton1.Checked);
            if (hex == null)
            {
                // 32 ビットの数値でなければダイアログを閉じない
                MessageBox.Show("32 ビットの数値を入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            textBox3.Text = hex;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 文字列を 32 ビットのビットパターンを表す 16 進文字列 (小文字) に変換します。
        /// </summary>
        /// <param name="text">入力された文字列</param>
        /// <param name="isHex">16 進表記なら true、10 進表記なら false</param>
        /// <returns>16 進文字列。32 ビットの数値でないときは null</returns>
        private static string ToHexPattern(string text, bool isHex)
        {
            if (isHex)
            {
                // 16 進は 1～8 桁
                uint hexValue;
                if (text.Length < 1 || text.Length > 8)
                {
                    return null;
                }
                if (!uint.TryParse(text, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out hexValue))
                {
                    return null;
                }
                return hexValue.ToString("x", CultureInfo.InvariantCulture);
            }

            // 10 進は Int32 または UInt32 の範囲
            int intValue;
            if (int.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out intValue))
            {
                return intValue.ToString("x", CultureInfo.InvariantCulture);
            }
            uint uintValue;
            if (uint.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out uintValue))
            {
                return uintValue.ToString("x", CultureInfo.InvariantCulture);
            }
            return null;
        }
    }
}

using System;
using System.Globalization;
using System.Windows.Forms;

namespace RegPro.Dialog
{
    /// <summary>
    /// QWORD (64 ビット) 値を編集するダイアログ
    /// </summary>
    public partial class QWordDialog : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public QWordDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OK ボタン: 入力値を 64 ビットのビットパターン (16 進) にして textBox3 に書き込みます。
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string hex = ToHexPattern(textBox2.Text.Trim(), radioButton1.Checked);
            if (hex == null)
            {
                // 64 ビットの数値でなければダイアログを閉じない
                MessageBox.Show("64 ビットの数値を入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            textBox3.Text = hex;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 文字列を 64 ビットのビットパターンを表す 16 進文字列 (小文字) に変換します。
        /// </summary>
        /// <param name="text">入力された文字列</param>
        /// <param name="isHex">16 進表記なら true、10 進表記なら false</param>
        /// <returns>16 進文字列。64 ビットの数値でないときは null</returns>
        private static string ToHexPattern(string text, bool isHex)
        {
            if (isHex)
            {
                // 16 進は 1～16 桁
                ulong hexValue;
                if (text.Length < 1 || text.Length > 16)
                {
                    return null;
                }
                if (!ulong.TryParse(text, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out hexValue))
                {
                    return null;
                }
                return hexValue.ToString("x", CultureInfo.InvariantCulture);
            }

            // 10 進は Int64 または UInt64 の範囲
            long longValue;
            if (long.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out longValue))
            {
                return longValue.ToString("x", CultureInfo.InvariantCulture);
            }
            ulong ulongValue;
            if (ulong.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out ulongValue))
            {
                return ulongValue.ToString("x", CultureInfo.InvariantCulture);
            }
            return null;
        }
    }
}

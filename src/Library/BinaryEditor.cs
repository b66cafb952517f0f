/*
 * A multiline, monospaced TextBox edits binary data as hex text. Key presses are limited to hex
 * digits, spaces and control keys, and letters are shown upper case. getBytes strips whitespace
 * and reads the remaining characters in pairs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RegPro.Library
{
    /// <summary>
    /// バイナリ値を 16 進数のテキスト ("0A FF 10" の形式) で編集するコントロール
    /// </summary>
    public class BinaryEditor : TextBox
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BinaryEditor()
        {
            this.Multiline = true;
            this.ScrollBars = ScrollBars.Vertical;
            this.CharacterCasing = CharacterCasing.Upper;
            this.Font = new Font(FontFamily.GenericMonospace, 9F);
        }

        /// <summary>
        /// バイト列を設定します。
        /// </summary>
        /// <param name="text">空白 1 つで区切った 16 進数 2 桁の並び (例: "0A FF 10")</param>
        public void setBytes(string text)
        {
            // A null value clears the editor instead of failing.
            this.Text = (text == null) ? "" : text.ToUpperInvariant();
        }

        /// <summary>
        /// 現在の内容をバイト列として取得します。空白は無視し、2 桁ずつ読めるところまで読みます。
        /// </summary>
        /// <returns>バイト列 (空のときは長さ 0 の配列)</returns>
        public byte[] getBytes()
        {
            // 空白を取り除く
            List<char> digits = new List<char>();
            foreach (char c in this.Text)
            {
                if (!char.IsWhiteSpace(c))
                {
                    digits.Add(c);
                }
            }

            // 2 桁ずつバイトにする (読めない所で終わり)
            List<byte> bytes = new List<byte>();
            // Parsing stops at the first pair that is not hex, and an odd last digit is dropped.
            // For example, "0A F" gives digits 0AF, so the result is {0x0A}, and "0A ZZ 10" also
            // gives {0x0A}.
            for (int i = 0; i + 1 < digits.Count; i += 2)
            {
                if (!Uri.IsHexDigit(digits[i]) || !Uri.IsHexDigit(digits[i + 1]))
                {
                    break;
                }
                // Uri.FromHex accepts both cases, e.g. 'F','F' gives 15*16+15 = 255.
                bytes.Add((byte)(Uri.FromHex(digits[i]) * 16 + Uri.FromHex(digits[i + 1])));
            }
            return bytes.ToArray();
        }

        /// <summary>
        /// 16 進数字、空白、制御文字 (BackSpace など) 以外の入力を受け付けません。
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            // Setting Handled drops the character, but pasted text is not filtered here.
            if (!Uri.IsHexDigit(c) && c != ' ' && !char.IsControl(c))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }
}

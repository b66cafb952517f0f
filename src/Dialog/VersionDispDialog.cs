/*
 * Shows the program name and assembly version in two labels filled at construction; the OK button
 * closes the form.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace RegPro.Dialog
{
    /// <summary>
    /// バージョン情報を表示するダイアログ (モードレス)
    /// </summary>
    public partial class VersionDispDialog : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VersionDispDialog()
        {
            InitializeComponent();

            // プログラムの名前とバージョン
            AssemblyName name = typeof(VersionDispDialog).Assembly.GetName();
            // Reads the name of the assembly that defines this dialog, replacing the designer's
            // placeholder label texts.
            label1.Text = name.Name;
            label2.Text = "バージョン " + name.Version.ToString();
        }

        /// <summary>
        /// OK ボタン: 閉じます。
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

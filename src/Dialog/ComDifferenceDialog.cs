/*
 * Lists save points for the user to pick one. The caller must put a folder path in comboBox1.Tag
 * before showing the dialog. On load, GetSavePoints turns the subfolder names that parse as
 * yyyyMMddHHmmss into times, newest first, and the combo box shows them in DisplayFormat. If none
 * are found, DialogResult is set to Ignore. CreateFileName maps the chosen display text back to
 * its folder name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace RegPro.Dialog
{
    /// <summary>
    /// 比較するセーブポイントを選択するダイアログ
    /// </summary>
    public partial class ComDifferenceDialog : Form
    {
        /// <summary>
        /// セーブポイントのフォルダ名の書式
        /// </summary>
        private const string FolderNameFormat = "yyyyMMddHHmmss";

        /// <summary>
        /// 一覧に表示する日時の書式
        /// </summary>
        private const string DisplayFormat = "yyyy/MM/dd HH:mm:ss";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ComDifferenceDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表示時: comboBox1.Tag のフォルダからセーブポイントを新しい順に並べます。
        /// セーブポイントが無いときは DialogResult.Ignore ですぐに閉じます。
        /// </summary>
        private void ComDifferenceDialog_Load(object sender, EventArgs e)
        {
            comboBox1.Items.Clear();
            // The "as" cast gives null for a missing or non-string Tag, and GetSavePoints then
            // returns an empty list.
            foreach (DateTime time in GetSavePoints(comboBox1.Tag as string))
            {
                comboBox1.Items.Add(time.ToString(DisplayFormat, CultureInfo.InvariantCulture));
            }

            if (comboBox1.Items.Count == 0)
            {
                // セーブポイントが無い
                this.DialogResult = DialogResult.Ignore;
                return;
            }
            // Index 0 is the newest save point because GetSavePoints returns them newest first.
            comboBox1.SelectedIndex = 0;
        }

        /// <summary>
        /// フォルダ内のセーブポイント (yyyyMMddHHmmss という名前のサブフォルダ) の日時を新しい順に返します。
        /// </summary>
        /// <param name="dirPath">セーブポイントのフォルダ</param>
        /// <returns>日時の一覧 (フォルダが無いときは空)</returns>
        private static List<DateTime> GetSavePoints(string dirPath)
        {
            List<DateTime> times = new List<DateTime>();
            if (string.IsNullOrEmpty(dirPath) || !Directory.Exists(dirPath))
            {
                return times;
            }

            foreach (string subDir in Directory.GetDirectories(dirPath))
            {
                string name = Path.GetFileName(subDir);
                DateTime time;
                // Names of another length, or ones that are not real dates such as
                // "20261332000000", are skipped.
                if (name.Length == FolderNameFormat.Length
                    && DateTime.TryParseExact(name, FolderNameFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
                {
                    times.Add(time);
                }
            }

            // 新しい順
            times.Sort();
            // Sort puts the times in ascending order, so Reverse puts 2026/12/13 ahead of
            // 2026/12/01.
            times.Reverse();
            return times;
        }

        /// <summary>
        /// 一覧に表示した日時をセーブポイントのフォルダ名に戻します。
        /// </summary>
        /// <param name="text">"yyyy/MM/dd HH:mm:ss" 形式の日時 (例: "2026/12/13 10:27:37")</param>
        /// <returns>フォルダ名 (例: "20261213102737")</returns>
        public string CreateFileName(string text)
        {
            // ParseExact throws FormatException unless text matches DisplayFormat exactly, so pass
            // an item taken from comboBox1.
            DateTime time = DateTime.ParseExact(text, DisplayFormat, CultureInfo.InvariantCulture);
            return time.ToString(FolderNameFormat, CultureInfo.InvariantCulture);
        }
    }
}

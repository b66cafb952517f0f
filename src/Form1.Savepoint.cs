/*
 * Creates and restores registry savepoints by running reg.exe through RunRegCMD. MakeSavePoint
 * exports either the five root keys or the selected key into a new timestamped folder under
 * tool\Savepoint, one .reg file per key. RollBackFromSavepoint imports every file in a folder
 * picked in a dialog, then reloads the tree and list views. A nonzero reg.exe exit code is raised
 * as an IOException, so one catch handles both failed commands and file errors.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using RegPro.Dialog;
using RegPro.Library;

namespace RegPro
{
    public partial class Form1 : Form
    {
        #region セーブポイント
        /// <summary>
        /// セーブポイントを作成する
        /// <para>真：選択中のキー、偽：コンピュータ全体（5 つのルートキー）</para>
        /// </summary>
        private void MakeSavePoint(bool isSelectedKey)
        {
            // 作成日時の名前のフォルダに、キーごとに 1 ファイルをエクスポートする
            string savePointPath = _APPLICATION_ROOT + "\\tool\\Savepoint\\" + DateTime.Now.ToString("yyyyMMddHHmmss");
            // This default covers the whole computer; it is replaced only when a real key, not the
            // computer root node, is selected.
            string[] regKeys = new string[] { _HKEY_CLASSES_ROOT, _HKEY_CURRENT_USER, _HKEY_LOCAL_MACHINE, _HKEY_USERS, _HKEY_CURRENT_CONFIG };
            if (isSelectedKey && treeView1.SelectedNode != null && !treeView1.SelectedNode.FullPath.Equals(_MY_COMPUTER_STR))
            {
                regKeys = new string[] { GetWithOutMyCom(treeView1.SelectedNode.FullPath) };
            }

            // The folder is created outside the try so that it exists when the catch deletes it
            // recursively.
            Directory.CreateDirectory(savePointPath);
            try
            {
                foreach (string regKey in regKeys)
                {
                    // Backslashes become underscores so a subkey path gives one flat file name,
                    // e.g. HKEY_CURRENT_USER\Software gives HKEY_CURRENT_USER_Software.reg.
                    string filePath = savePointPath + "\\" + regKey.Replace("\\", "_") + ".reg";
                    if (RunRegCMD("export " + QuoteCommandArgument(regKey) + " " + QuoteCommandArgument(filePath)) != 0)
                    {
                        // Exports that already finished are lost along with the folder.
                        throw new IOException(regKey);
                    }
                }
            }
            catch (Exception)
            {
                // 作りかけのセーブポイントは残さない
                Directory.Delete(savePointPath, true);
                MessageBox.Show(Properties.Resources.ERR_MSG_J_012 + "　　", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The resource holds a caption and a message separated by a comma, used as title and
            // text.
            string[] words = Properties.Resources.CFM_MSG_J_008.Split(',');
            MessageBox.Show(words[1] + "　　", words[0], MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 選択したセーブポイントからレジストリを復元する
        /// </summary>
        private void RollBackFromSavepoint()
        {
            string saveDirPath = _APPLICATION_ROOT + "\\tool\\Savepoint";

            // セーブポイント選択ダイアログ
            ComDifferenceDialog dialog = new ComDifferenceDialog();
            dialog.Icon = GetIconFromDLL(_SYSTEM_ROOT + "\\shell32.dll", 146, true);
            // The savepoint folder reaches the dialog through the combo box's Tag.
            dialog.comboBox1.Tag = saveDirPath;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                if (MessageBox.Show("「" + dialog.comboBox1.Text + "」のセーブポイントからレジストリを復元しますか？　　", "復元", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // The dialog's CreateFileName turns the selected entry text back into a folder
                    // name.
                    string savePointPath = saveDirPath + "\\" + dialog.CreateFileName(dialog.comboBox1.Text);
                    bool restored = true;
                    try
                    {
                        // セーブポイントのファイルを 1 つずつインポート（できないファイルがあればエラー）
                        foreach (string filePath in Directory.GetFiles(savePointPath))
                        {
                            if (RunRegCMD("import " + QuoteCommandArgument(filePath)) != 0)
                            {
                                // Import stops at the first failure, but files imported before it
                                // stay applied.
                                throw new IOException(filePath);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        restored = false;
                        MessageBox.Show(Properties.Resources.ERR_MSG_J_005 + "　　", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // ツリーとリストビューを読み込み直す
                    UpdateTreeView((TreeNodeEx)treeView1.Nodes[0]);
                    if (treeView1.SelectedNode != null)
                    {
                        LoadToListView((TreeNodeEx)treeView1.SelectedNode);
                    }
                    // This flag only decides whether the completion message is shown. The reload
                    // above runs either way, because earlier files may already be imported.
                    if (restored)
                    {
                        MessageBox.Show("セーブポイントからの復元が完了しました。　　", "復元", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else if (dialog.DialogResult == DialogResult.Ignore)
            {
                MessageBox.Show(Properties.Resources.ERR_MSG_J_010 + "　　", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The dialog is disposed whether it was confirmed, cancelled or ignored.
            dialog.Dispose();
        }

        /// <summary>
        /// reg.exe を実行して終わるのを待ち、終了コードを返す
        /// </summary>
        private int RunRegCMD(string arg)
        {
            Process p = Process.Start(ExecuteRegCMD(arg));
            p.WaitForExit();
            // ExitCode is read before Close because the process details are released afterwards.
            // The wait blocks the UI thread until reg.exe exits.
            int exitCode = p.ExitCode;
            p.Close();
            p.Dispose();
            return exitCode;
        }
        #endregion
    }
}

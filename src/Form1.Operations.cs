/*
 * Holds the form's registry operations: restoring the saved window layout and last key from the
 * ini file, turning tree node paths into a hive name plus subkey path, filling tree nodes with
 * subkeys, formatting .reg-style value text for display, and running import, export and copy
 * through the reg command helpers. Most editing methods share one flow. They read
 * treeView1.SelectedNode.FullPath and pass it through SplitRegRootPath. They open a RegMTN on the
 * hive, kept in the shared RegObj field for writes, then check for duplicate names and act.
 * Afterwards they close the key and refresh through LoadToListView or CheckAddedDeletedKeyExists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Microsoft.Win32;

using RegPro.Dialog;
using RegPro.Library;

namespace RegPro
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// 外観の設定
        /// </summary>
        private void SetSettings()
        {
            // 前回サイズと座標の設定
            if(!GetStringFromIni("settings", "lastFormSize").Equals("") && !GetStringFromIni("settings", "lastFormLocation").Equals(""))
            {
                // The size is stored as "WIDTHxHEIGHT", so "800x600" splits into {"800","600"}; a
                // value without the separator or with non-digits throws from Split indexing or
                // Convert, and nothing in this method catches it.
                string[] strSize = GetStringFromIni("settings", "lastFormSize").Split('x');
                int formWidth = Convert.ToInt32(strSize[0]);
                int formHeight = Convert.ToInt32(strSize[1]);
                string[] strLocation = GetStringFromIni("settings", "lastFormLocation").Split('x');
                int x = Convert.ToInt32(strLocation[0]);
                int y = Convert.ToInt32(strLocation[1]);

                // 画面座標内に収めるための処理
                Rectangle screenRect = Screen.PrimaryScreen.Bounds;
                // Only the position is pulled back onto the primary screen; the saved width and
                // height are used as stored. For example, x = 2500 on a screen 1920 wide is reset
                // to screenRect.Left.
                if(x < screenRect.Left || x > screenRect.Width)
                {
                    x = screenRect.Left;
                }
                if(y < screenRect.Top || y > screenRect.Height)
                {
                    y = screenRect.Top;
                }

                // Position and size are applied together in one call, before the maximized state
                // is considered below.
                this.SetBounds(x, y, formWidth, formHeight);
            }
            // 最大化の設定
            string winMaxim = GetStringFromIni("settings", "maximForm");            
            // Only the exact text "On" maximizes; any other value, including an empty one, leaves
            // the window in the normal state set by SetBounds.
            if(winMaxim.Equals("On"))
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            }
			// ノードとリストビューのフォーカス
			if(!GetStringFromIni("settings", "lastRegKey").Equals(""))
			{
				// The value read here is the "HIVE\path" string that TreeViewNodeClicked writes
				// under the same ini key, so the last selected key is reopened at startup.
				FocusParticularKey(GetStringFromIni("settings", "lastRegKey"), true);
			}
        }

        /// <summary>
        /// 分割したフルビューパスを返す
        /// </summary>
        /// <param name="nodePath"></param>
        /// <returns></returns>
        private string[] SplitRegRootPath(string nodePath)
        {
            // Slot 0 receives the hive name and slot 1 the path below it. Both stay "" when no
            // hive prefix matches, and callers treat that as a node that is not a registry key.
            string[] splitArray = new string[2];
            splitArray[0] = "";
            splitArray[1] = "";
            string RegKeyForStr = "";
            string RegKeyFullPath = "";
            string nodePathSub = GetWithOutMyCom(nodePath);

            // The hive tests are separate ifs rather than else-ifs, so a later match would
            // overwrite an earlier one. For a path equal to _HKEY_CURRENT_USER + "\Software\App",
            // the result is {_HKEY_CURRENT_USER, "Software\App"} after the leading separator is
            // dropped below.
            if (nodePathSub.StartsWith(_HKEY_CLASSES_ROOT))
            {
                RegKeyForStr = _HKEY_CLASSES_ROOT;
                RegKeyFullPath = nodePathSub.Replace(_HKEY_CLASSES_ROOT,"");
            }

            if (nodePathSub.StartsWith(_HKEY_CURRENT_USER))
            {
                RegKeyForStr = _HKEY_CURRENT_USER;
                RegKeyFullPath = nodePathSub.Replace(_HKEY_CURRENT_USER,"");
            }
            if (nodePathSub.StartsWith(_HKEY_LOCAL_MACHINE))
            {
                RegKeyForStr = _HKEY_LOCAL_MACHINE;
                RegKeyFullPath = nodePathSub.Replace(_HKEY_LOCAL_MACHINE,"");
            }
            if (nodePathSub.StartsWith(_HKEY_USERS))
            {
                RegKeyForStr = _HKEY_USERS;
                RegKeyFullPath = nodePathSub.Replace(_HKEY_USERS,"");
            }
            if (nodePathSub.StartsWith(_HKEY_CURRENT_CONFIG))
            {
                RegKeyForStr = _HKEY_CURRENT_CONFIG;
                RegKeyFullPath = nodePathSub.Replace(_HKEY_CURRENT_CONFIG,"");
            }
            // Removing the hive leaves the separator in front of the rest; a bare hive node ends
            // up with "" here, which callers use to mean the hive root itself.
            if(RegKeyFullPath.StartsWith("\\"))
            {
                RegKeyFullPath = RegKeyFullPath.Substring(1);
            }
            splitArray[0] = RegKeyForStr;
            splitArray[1] = RegKeyFullPath;
            return splitArray;
        }
    
        /// <summary>
        /// バイナリ文分のエンコード
        /// </summary>
        /// <param name="strBase"></param>
        /// <returns></returns>
        private string ToUnicode(string strBase)
        {
            // The "Unicode" encoding is UTF-16 little-endian, so each character becomes two bytes.
            // For "AB", BitConverter gives "41-00-42-00", and the replacement turns it into the
            // comma-separated form "41,00,42,00".
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Unicode");
            byte[] ba = enc.GetBytes(strBase);
            return BitConverter.ToString(ba).Replace("-", ",");
        }

        /// <summary>
        /// コマンド引数を引用符で囲む
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string QuoteCommandArgument(string value)
        {
            // Builds one argument in the Windows command-line quoting convention, where
            // backslashes are literal unless they come before a quote. The counter holds back a
            // run of backslashes until the next character decides how many to write.
            StringBuilder sb = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value ?? "")
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (c == '"')
                {
                    // Before a quote the held backslashes are doubled, and one more escapes the
                    // quote itself. Input a\"b gives the run count 1, so three backslashes are
                    // written and the output is "a\\\"b", which parses back to a\"b.
                    sb.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    // Backslashes followed by any other character are literal and are written
                    // unchanged.
                    sb.Append('\\', backslashes);
                }
                sb.Append(c);
                backslashes = 0;
            }
            // A trailing run is doubled because the closing quote follows it: C:\dir\ becomes
            // "C:\dir\\". A null or empty value yields just the two quote characters.
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }

        /***********************************************************************/
        /** 操作 **/
        /***********************************************************************/
        #region 操作
        /// <summary>
        /// TreeViewをフォルダを表示するノードを追加
        /// </summary>
        /// <param name="node"></param>
        private void TreeViewAddNodes(TreeNodeEx node)
        {
            // For a node with more than 30 children, each child receives at most its first subkey.
            // This gives the child an expand glyph without listing every subkey of every child;
            // the AppStarting cursor is shown while this runs.
            if (node.Nodes.Count > 30)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
                foreach (TreeNodeEx tns in node.Nodes)
                {
                    // 子フォルダの取得が済んでいない場合は...
                    if (!tns.SubFoldersAdded)
                    {
                        // The child's own path is split, so each child gets its own registry read
                        // one level ahead of the node being expanded.
                        string[] splitStr = SplitRegRootPath(tns.FullPath);
                        // カスタムキーチェック
                        if (!splitStr[0].Equals("") || !splitStr[1].Equals(""))
                        {
                            // A new RegMTN is opened and closed for each child rather than shared
                            // across the loop.
                            RegMTN subKeyReg = new RegMTN(splitStr[0], false);
                            string[] subreg = subKeyReg.GetListSubKeyNames(splitStr[1]);
                            
                            if (subreg != null && subreg.Length > 0)
                            {
                                // This loop runs exactly once, so only subreg[0] is added.
                                for (int i = 0; i < 1; i++)
                                {
                                    tns.Nodes.Add(new TreeNodeEx(subreg[i]));
                                }
                            }
                            // The child is marked as processed even though it holds a single
                            // entry, so later passes over this node skip it.
                            tns.SubFoldersAdded = true;
                            subKeyReg.Close();
                        }
                    }
                }
                // Returning here skips the CheckAddedDeletedKeyExists call at the end of the
                // method for this node.
                return;
            }
            else
            {
                // With 30 or fewer children, every subkey name of each unprocessed child is added
                // under that child.
                foreach (TreeNodeEx tns in node.Nodes)
                {
                    // 子フォルダの取得が済んでいない場合は...
                    if (!tns.SubFoldersAdded)
                    {
                        string[] splitStr = SplitRegRootPath(tns.FullPath);
                        // カスタムキーチェック
                        if (!splitStr[0].Equals("") || !splitStr[1].Equals(""))
                        {
                            RegMTN subKeyReg = new RegMTN(splitStr[0], false);
                            string[] subreg = subKeyReg.GetListSubKeyNames(splitStr[1]);
                            // A null name list leaves the child empty, but the child is still
                            // marked processed below.
                            if (subreg != null)
                            {
                                foreach (string s in subreg)
                                {
                                    tns.Nodes.Add(new TreeNodeEx(s));
                                }
                            }
                            tns.SubFoldersAdded = true;
                            subKeyReg.Close();
                        }
                    }
                }
            }

            // Reconciliation with the registry runs only for a node that was filled before and is
            // not the computer root node.
            if (node.SubFoldersAdded && !node.Text.Equals(_MY_COMPUTER_STR))
            {
                CheckAddedDeletedKeyExists(node);
            }
        }

        /// <summary>
        /// TreeViewをフォルダを表示するノードを追加(バックグラウンド用)
        /// </summary>
        /// <param name="node"></param>
        private void TreeViewAddNodesForBackground(TreeNodeEx node, string key)
        {
            // Adds one named child directly; no registry read and no SubFoldersAdded flag is
            // involved.
            node.Nodes.Add(new TreeNodeEx(key));
        }

        /// <summary>
        /// ノードを展開（DoubleClickイベント）
        /// </summary>
        /// <param name="tNode"></param>
        private void TreeViewNodeClicked(TreeNodeEx tNode)
        {
            if (tNode != null)
            {
                // Most of the work below is skipped for the computer root node, but the menus and
                // the list view are still refreshed for it.
                string fullPath = tNode.FullPath;
                // マイコンピュータではない場合
                if (!fullPath.Equals(_MY_COMPUTER_STR))
                {
                    // 選択キーを表示
                    tss_キー名.Text = tNode.FullPath;
                    // The combo text is "HIVE" for a hive root or "HIVE\subpath" otherwise, so it
                    // matches the string later passed to FocusParticularKey at startup.
                    string[] splitArray = SplitRegRootPath(tNode.FullPath);
                    string comboBoxStr = splitArray[0];
                    if(!splitArray[1].Equals(""))
                    {
                        comboBoxStr += "\\" + splitArray[1];
                    }
                    // 重複チェック
                    bool flg = true;
                    // The duplicate test uses an exact, case-sensitive string comparison, so the
                    // same key typed in different case can appear twice in the combo history.
                    foreach(Object o in tsCombo_キー.Items)
                    {
                        if(o.ToString().Equals(comboBoxStr))
                        {
                            flg = false;
                            break;
                        }
                    }
                    if (flg)
                    {
                        tsCombo_キー.Items.Add(comboBoxStr);
                    }
                    tsCombo_キー.Text = comboBoxStr;

                    // The ini file is written on every selection, so the saved last key always
                    // follows the most recent click.
                    WritePrivateProfileString("settings", "lastRegKey", comboBoxStr, _INI_FILE_PATH);

                    // Only the node's own label goes into the window title, not its full path.
                    this.Text = "RegPro - [" + tNode.Text + "]";
                }
                                    
                // メニュー表示の開閉
                OpenMenuStrip_File();
                // All six menus are refreshed in sequence before the list view is loaded for the
                // node.
                OpenMenuStrip_Edit();
                OpenMenuStrip_Display();
                OpenMenuStrip_Favorite();
                OpenMenuStrip_Tool();
                OpenMenuStrip_Help();
                LoadToListView(tNode);
            }
            // This runs even when tNode is null.
            OffSetControl();            
        }

        /// <summary>
        /// バイナリ値の書式変更
        /// BLOCKBRACKET削除
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string  TrimBlockBracket(string value)
        {
            // Every trailing ']' and every leading '[' is removed, so "[[01]]" becomes "01".
            return value.TrimEnd(']').TrimStart('[');
        }

        /// <summary>
        /// 文字列配列のEnd文字削除
        /// </summary>
        /// <param name="strs"></param>
        /// <returns></returns>
        private string[] TrimEndStrArray(string[] strs)
        {            
            // Drops trailing empty strings while keeping empty strings that sit between or before
            // non-empty ones. Empties are counted and written out only once a non-empty element
            // follows them. {"a","","b","",""} gives {"a","","b"}, {"","a"} is kept as it is, and
            // an all-empty array gives a zero-length array.
            ArrayList arrayList = new ArrayList();

            int arrayCount = 0;
            foreach (string s in strs)
            {
                // 空要素作成
                if (s.Equals(""))
                {
                    arrayCount++;
                }
                else
                {
                    for (int i = 0; i < arrayCount; i++)
                    {
                        arrayList.Add("");
                    }
                    // 空要素書き込み
                    arrayList.Add(s);
                    arrayCount = 0;
                }
            }
            string[] str = new string[arrayList.Count];
            for (int i = 0; i < arrayList.Count; i++)
            {
                str[i] = (string)arrayList[i];
            }
            return str;
        }

        /// <summary>
        /// ツリービューのノード更新
        /// </summary>
        /// <param name="node"></param>
        private void UpdateTreeView(TreeNodeEx node)
        {
            // Only expanded children are reconciled and descended into, so collapsed subtrees keep
            // their current nodes.
            foreach (TreeNodeEx tns in node.Nodes)
            {
                // 展開済みの場合は再読込
                if (tns.IsExpanded)
                {
                    CheckAddedDeletedKeyExists(tns);
                    UpdateTreeView(tns);
                }
            }
        }

        /// <summary>
        /// 書式を表示可能な文字列に変換する
        /// </summary>
        /// <param name="entryDataStr"></param>
        /// <returns></returns>
        private string  ValueFormat(string entryDataStr)
        {
            // The prefix decides the data type of a .reg-style value string. Any parse failure
            // falls to the empty catch, and the input comes back unchanged.
            try
            {
                // マルチ文字列
                if (entryDataStr.StartsWith("hex(9):") || entryDataStr.StartsWith("hex(a):"))
                {
                    // Both prefixes are seven characters long; the hex bytes stay as hex with
                    // spaces in place of commas.
                    return entryDataStr.Substring(7).Replace(",", " ");
                }
                // 文字列型
                else if (entryDataStr.StartsWith("\""))
                {
                    // Trim removes every leading and trailing double quote, not just one pair.
                    return entryDataStr.Trim('\"');
                }
                // バイナリ値型
                else if (entryDataStr.StartsWith("hex:"))
                {
                    // Every "hex:" occurrence is removed, then the commas become spaces.
                    return entryDataStr.Replace("hex:", "").Replace(",", " ");
                }
                // DWORD型
                else if (entryDataStr.StartsWith("dword:"))
                {
                    // The hex digits after the prefix are shown as stored, with no conversion to
                    // decimal.
                    return entryDataStr.Replace("dword:", "");
                }
                // QWORD型
                else if(entryDataStr.StartsWith("hex(b):"))
                {
                    // The eight QWORD bytes are stored low byte first, and inserting each byte at
                    // the front reverses them. "hex(b):01,02,00,00,00,00,00,00" becomes
                    // "0000000000000201".
                    string[] strs = entryDataStr.Replace("hex(b):", "").Split(',');
                    string str = "";
                    for (int i = 0; i < strs.Length; i++)
                    {
                        str = str.Insert(0, strs[i]);
                    }
                    return str;
                }
                // 拡張文字列型
                else if (entryDataStr.StartsWith("hex(2):") || entryDataStr.StartsWith("hex(7):"))
                {
                    // Bytes are read in pairs as UTF-16 little-endian code units, and i advances
                    // twice per pass. "41,00,42,00,00,00" gives "AB " because a 00,00 pair becomes
                    // a space. An odd byte count throws on the second index and ends in the catch.
                    string[] strs = entryDataStr.Substring(7).Split(',');
                    string str = "";
                    for (int i = 0; i < strs.Length; i++)
                    {
                        byte[] charBytes = new byte[2];
                        charBytes[0] = Convert.ToByte(strs[i++], 16);
                        charBytes[1] = Convert.ToByte(strs[i], 16);

                        if(charBytes[0] == 0 && charBytes[1] == 0){
                            str += " ";
                        } else {
                            str += System.Text.Encoding.GetEncoding("Unicode").GetString(charBytes);
                        }
                    }
                    return str;
                }
            }
            catch (Exception) { }
            // Reached for unknown prefixes and after any exception above.
            return entryDataStr;
        }

        /// <summary>
        /// インポート
        /// </summary>
        private void ImportRegistry()
        {
            // The file path is quoted with QuoteCommandArgument, so spaces and quotes in the
            // chosen file name reach the reg command as one argument.
            string regKey = "import " + QuoteCommandArgument(openFileDialog1.FileName);
            try
            {
                // A file that reg cannot import (not a registry file, or unreadable) reaches the
                // catch below.
                if (RunRegCMD(regKey) != 0)
                {
                    throw new IOException(openFileDialog1.FileName);
                }
                // Resource messages hold "caption,text"; message[0] is the caption and message[1]
                // the body. A comma inside the body text would split it further.
                string[] message = RegPro.Properties.Resources.CFM_MSG_J_005.Split(',');
                MessageBox.Show(openFileDialog1.FileName + " " + message[1] + "　　", message[0], MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Reloads the list for the current selection so values changed by the import are
                // shown.
                LoadToListView((TreeNodeEx)treeView1.SelectedNode);
            }
            catch (Exception)
            {
                // Both a failure to run the command and a nonzero exit code end in this same
                // message.
                MessageBox.Show(RegPro.Properties.Resources.ERR_MSG_J_005 + "　　", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// エクスポート
        /// </summary>
        private void ExportRegistry()
        {
            // The computer root node is skipped because it has no registry path to export.
            if (!treeView1.SelectedNode.FullPath.Equals(_MY_COMPUTER_STR))
            {
                // The path is taken from the hive name on by cutting off the computer node text,
                // and the separator that follows it is removed next.
                string regKeyPath = treeView1.SelectedNode.FullPath.Substring(_MY_COMPUTER_STR.Length);
                if (regKeyPath.StartsWith("\\")) regKeyPath = regKeyPath.Substring(1);
                string regKey = "export " + QuoteCommandArgument(regKeyPath) + " " + QuoteCommandArgument(saveFileDialog1.FileName);
                
                try
                {
                    // The command string comes from ExecuteRegCMD, and the UI thread waits for the
                    // process to finish. The exit code is not read here, so only a failure to
                    // start or wait reaches the catch.
                    Process p = Process.Start(ExecuteRegCMD(regKey));
                    p.WaitForExit();
                    p.Close();
                    p.Dispose();
                }
                catch (Exception)
                {
                    MessageBox.Show(RegPro.Properties.Resources.ERR_MSG_J_003 + "　　", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 新しいキーの作成
        /// </summary>
        private void CreateNewKey()
        {
            // RegObj is the shared field, so the catch below can close whatever key this method
            // opened.
            try
            {
                // ノードが0の場合はReturn
                if (treeView1.SelectedNode == null)
                {
                    // With nothing selected, the status bar text is replaced by the error message
                    // and nothing is created.
                    this.tss_キー名.Text = RegPro.Properties.Resources.ERR_MSG_J_000;
                    return;
                }
                string fullPath = treeView1.SelectedNode.FullPath;
                // マイコンピュータではない場合
                if (!fullPath.Equals(_MY_COMPUTER_STR))
                {
                    // The existing subkey names are read before the dialog opens and are used only
                    // for the duplicate check.
                    string[] splitArray = SplitRegRootPath(fullPath);
                    // カスタムキーチェック
                    if (!splitArray[0].Equals("") || !splitArray[1].Equals(""))
                    {
                        // サブキー取得
                        RegObj = new RegMTN(splitArray[0], true);
                        string[] subNames = RegObj.GetListSubKeyNames(splitArray[1]);
                        NewKeyDialog newKeyDialog = new NewKeyDialog();
                        if (newKeyDialog.ShowDialog() == DialogResult.OK)
                        {
                            // ダイアログから取得
                            string newKeyStr = newKeyDialog.textBox1.Text;
                            
                            // 名前の重複チェック
                            bool flg = true;
                            // The comparison lowercases both sides, so "Foo" and "foo" count as
                            // the same name, in line with the registry's case-insensitive key
                            // names. The loop does not stop at the first match.
                            foreach (string s in subNames)
                            {
                                if (newKeyStr.ToLower().Equals(s.ToLower()))
                                {
                                    flg = false;
                                }
                            }
                            if (flg)
                            {
                                // 新しいサブキー作成
                                string newSubKey;
                                // An empty subpath means the selected node is a hive root, so the
                                // new key goes directly under the hive.
                                if (splitArray[1].Equals(""))
                                {
                                    newSubKey = newKeyStr;
                                }
                                else
                                {
                                    newSubKey = splitArray[1] + "\\" + newKeyStr;
                                }
                                // The registry key is created first; the tree node is added only
                                // after CreateNewSubKey returns without throwing.
                                RegObj.CreateNewSubKey(newSubKey);
                                TreeNodeEx parentNode = (TreeNodeEx)treeView1.SelectedNode;
                                // 左ペインにノード追加
                                parentNode.Nodes.Add(new TreeNodeEx(newKeyStr));
                                parentNode.Expand();

                            }
                            else
                            {
                                MessageBox.Show("「" + newKeyStr + "」 " + RegPro.Properties.Resources.ERR_MSG_J_001 + "　　", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        // The dialog is disposed whether it was confirmed or cancelled. An
                        // exception before this line leaves that to the catch, which closes only
                        // RegObj.
                        newKeyDialog.Dispose();
                        RegObj.Close();
                    }
                }
            }
            catch (Exception)
            {
                // The key opened above is closed on this path too.
                if (RegObj != null)
                {
                    RegObj.Close();
                }
                // Same "caption,text" resource layout as the other messages.
                string[] message = RegPro.Properties.Resources.ERR_MSG_J_006.Split(',');
                MessageBox.Show(message[1] + "　　", message[0], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 編集後の表示アイテム処理
        /// </summary>
        /// <param name="e"></param>
        private void AfterEditTreeViewItem(NodeLabelEditEventArgs e)
        {
            // A null label means the edit ended without a change, so nothing is done.
            if (treeView1.SelectedNode != null && e.Label != null)
            {
                string fullPath = treeView1.SelectedNode.FullPath;
                string[] splitArray = SplitRegRootPath(fullPath);

                //変更前ノード名と変更後の退避
                string oldLabelName = treeView1.SelectedNode.Text;
                string newLabelName = e.Label;

                // A backslash would be read as a path separator, so such names are refused and the
                // old label is restored.
                if (newLabelName.Contains("\\"))
                {
                    // キャンセル
                    e.CancelEdit = true;
                    string[] messageStr = RegPro.Properties.Resources.ERR_MSG_J_014.Split(',');
                    MessageBox.Show(oldLabelName + messageStr[1] + "　　", messageStr[0], MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Any one non-empty part is enough to proceed.
                if (!splitArray[0].Equals("") || !splitArray[1].Equals("") || !oldLabelName.Equals("") || !newLabelName.Equals(""))
                {

                    // 同じ名前（大文字小文字の違いだけのものも）はコピー先が元のキーと同じになるので、変更しない
                    if (newLabelName.ToLower().Equals(oldLabelName.ToLower()))
                    {
                        // Cancelling here restores the old label, so a case-only change is never
                        // applied.
                        e.CancelEdit = true;
                        return;
                    }

                    // 同じファイルブランチフルパスまで取得。それ以降は削除する
                    // The reg tool takes the path from the hive name on, without the separator
                    // that follows the computer node text.
                    string oldFullPath = Path.GetDirectoryName(GetWithOutMyCom(fullPath));

                    // For a full path ending in "HKEY_CURRENT_USER\Software\Old" and the new label
                    // "New", this gives "HKEY_CURRENT_USER\Software\Old" and
                    // "HKEY_CURRENT_USER\Software\New".
                    string oldRegKeyPath = oldFullPath + "\\" + oldLabelName;
                    string newRegKeyPath = oldFullPath + "\\" + newLabelName;

                    // 名前の重複チェック（コピーが同じ名前のキーの値を上書きするため）
                    RegMTN parentReg = new RegMTN(splitArray[0], false);
                    // The existence test is relative to the hive. For a top-level key,
                    // GetDirectoryName returns "", and TrimStart turns "\New" into "New".
                    bool exists = parentReg.ExistsRegKey((Path.GetDirectoryName(splitArray[1]) + "\\" + newLabelName).TrimStart('\\'));
                    parentReg.Close();
                    if (exists)
                    {
                        e.CancelEdit = true;
                        MessageBox.Show("「" + newLabelName + "」 " + RegPro.Properties.Resources.ERR_MSG_J_001 + "　　", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // キーを別名でコピーして、元ノードの削除
                    // The original key is deleted only after the copy has succeeded.
                    string regKey = "copy " + QuoteCommandArgument(oldRegKeyPath) + " " + QuoteCommandArgument(newRegKeyPath) + " /s";
                    try
                    {
                        // A nonzero exit code is turned into an exception so it takes the same
                        // cancel-and-report path as a failed start.
                        if (RunRegCMD(regKey) != 0)
                        {
                            throw new IOException(newRegKeyPath);
                        }
                    }
                    catch (Exception)
                    {
                        e.CancelEdit = true;
                        MessageBox.Show(oldLabelName + " の名前を変更できませんでした。　　", "名前の変更エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // The parent subpath is "" for a key directly under a hive, and DeleteSubKey
                    // receives it with the old name.
                    string parentPath = Path.GetDirectoryName(splitArray[1]);
                    RegObj = new RegMTN(splitArray[0], true);
                    RegObj.DeleteSubKey(parentPath, oldLabelName);
                    // The parent node is reconciled with the registry so the tree matches the new
                    // key set. The edit is not cancelled, so the node keeps the new label.
                    this.CheckAddedDeletedKeyExists((TreeNodeEx)treeView1.SelectedNode.Parent);
                    RegObj.Close();
                }
            }
        }

        /// <summary>
        /// キーの削除
        /// </summary>
        private void DeleteKey()
        {
            // Nothing happens without a selection or on the computer root node.
            if (treeView1.SelectedNode != null)
            {
                // マイコンピュータではない場合
                string fullPath = treeView1.SelectedNode.FullPath;
                if (!fullPath.Equals(_MY_COMPUTER_STR))
                {
                    string[] splitArray = SplitRegRootPath(fullPath);
                    // カスタムキーチェック
                    string selectNodeName = treeView1.SelectedNode.Text;
                    // The selected node's own text also allows the delete to go ahead, even when
                    // both split parts are empty.
                    if (!splitArray[0].Equals("") || !splitArray[1].Equals("") || !selectNodeName.Equals(""))
                    {
                        string[] messageStr = RegPro.Properties.Resources.CFM_MSG_J_000.Split(',');
                        // The key is deleted only when the user answers Yes.
                        if (MessageBox.Show(messageStr[1] + "　　", messageStr[0], MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            // For the subpath "Software\App", the parent is "Software" and the
                            // name deleted is the node text, "App".
                            string parentPath = Path.GetDirectoryName(splitArray[1]);
                            RegObj = new RegMTN(splitArray[0], true);
                            RegObj.DeleteSubKey(parentPath, selectNodeName);
                            RegObj.Close();
                            // The parent is shown first, while the deleted node is still selected,
                            // so the list view switches to the parent; Remove then takes the node
                            // out of the tree.
                            TreeViewNodeClicked((TreeNodeEx)treeView1.SelectedNode.Parent);
                            treeView1.SelectedNode.Remove();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 文字列の新規作成
        /// </summary>
        private void CreateStringValue()
        {
            try
            {
                // A missing selection returns at once without a message, unlike CreateNewKey.
                if (treeView1.SelectedNode == null) return;
                string fullPath = treeView1.SelectedNode.FullPath;
                // マイコンピュータではない場合
                if (!fullPath.Equals(_MY_COMPUTER_STR))
                {
                    string[] splitArray = SplitRegRootPath(fullPath);
                    // カスタムキーチェック
                    if (!splitArray[0].Equals("") || !splitArray[1].Equals(""))
                    {
                        // サブキー取得
                        RegObj = new RegMTN(splitArray[0], true);
                        // The value names are read once, before the dialog opens, and only for the
                        // duplicate test.
                        string[] valueNames = RegObj.GetListSubValueNames(splitArray[1]);
                        StringDialog newEditStrDialog = new StringDialog();
                        // Focus starts on the name box when the dialog opens.
                        newEditStrDialog.ActiveControl = newEditStrDialog.textBox1;
                        if (newEditStrDialog.ShowDialog() == DialogResult.OK)
                        {
                            // ダイアログから取得
                            string valueName = newEditStrDialog.textBox1.Text;
                            string value = newEditStrDialog.textBox2.Text;

                            // 名前の重複チェック
                            bool flg = true;
                            // The duplicate test is case-insensitive, matching registry value
                            // names. A match shows an error and writes nothing.
                            foreach (string s in valueNames)
                            {
                                if (valueName.ToLower().Equals(s.ToLower()))
                                {
                                    flg = false;
                                }
                            }
                            if (flg)
                            {
                                // 新しいキー作成
                                RegObj.CreateNewSubValue(splitArray[1], valueName, value, RegistryValueKind.String);
                                // The list view is reloaded so the new value appears.
                                this.LoadToListView((TreeNodeEx)treeView1.SelectedNode);
                            }
                            else
                            {
                                MessageBox.Show("「" + valueName + "」 " + RegPro.Properties.Resources.ERR_MSG_J_001 + "　　", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        // Disposal and Close run after both OK and Cancel. On an exception they
                        // are skipped, and only the message is shown.
                        newEditStrDialog.Dispose();
                        RegObj.Close();
                    }
                }
            }
            catch (Exception)
            {
                // All value-creation methods share this resource message.
                string[] message = RegPro.Properties.Resources.ERR_MSG_J_007.Split(',');
                MessageBox.Show(message[1] + "　　", message[0], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// バイナリ値の新規作成
        /// </summary>
        private void CreateBinaryValue()
        {
            try
            {
                // Same selection and root checks as the other create methods.
                if (treeView1.SelectedNode == null) return;
                string fullPath = treeView1.SelectedNode.FullPath;
                // マイコンピュータではない場合
                if (!fullPath.Equals(_MY_COMPUTER_STR))
                {
                    string[] splitArray = SplitRegRootPath(fullPath);
                    // カスタムキーチェック
                    if (!splitArray[0].Equals("") || !splitArray[1].Equals(""))
                    {
                        // サブキー取得
                        RegObj = new RegMTN(splitArray[0], true);
                        string[] valueNames = RegObj.GetListSubValueNames(splitArray[1]);
                        BinaryDialog newEditStrDialog = new BinaryDialog();
                        // Focus starts in the byte editor rather than the name box.
                        newEditStrDialog.ActiveControl = newEditStrDialog.binaryEditor1;
                        if (newEditStrDialog.ShowDialog() == DialogResult.OK)
                        {
                            // ダイアログから取得
                            string valueName = newEditStrDialog.textBox1.Text;
                            // The bytes come straight from the editor and are written as a Binary
                            // value without further conversion.
                            byte[] value = newEditStrDialog.binaryEditor1.getBytes();

                            // 名前の重複チェック
                            bool flg = true;
                            foreach (string s in valueNames)
                            {
                                if (valueName.ToLower().Equals(s.ToLower()))
                                {
                                    flg = false;
                                }
                            }
                            // Only a name not found in the earlier list is written.
                            if (flg)
                            {
                                // 新しいキー作成
                                RegObj.CreateNewSubValue(splitArray[1], valueName, value, RegistryValueKind.Binary);
                                this.LoadToListView((TreeNodeEx)treeView1.SelectedNode);
                            }
                            else
                            {
                                MessageBox.Show("「" + valueName + "」 " + RegPro.Properties.Resources.ERR_MSG_J_001 + "　　", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        // The dialog and the key are released the same way as in
                        // CreateStringValue.
                        newEditStrDialog.Dispose();
                        RegObj.Close();
                    }
                }
            }
            catch (Exception)
            {
                string[] message = RegPro.Properties.Resources.ERR_MSG_J_007.Split(',');
                MessageBox.Show(message[1] + "　　", message[0], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 拡張文字列値の新規作成
        /// </summary>
        private void CreateExpandStrValue()
        {
            try
            {
                // Same selection and root checks as the other create methods.
                if (treeView1.SelectedNode == null) return;
                string fullPath = treeView1.SelectedNode.FullPath;
                // マイコンピュータではない場合
                if (!fullPath.Equals(_MY_COMPUTER_STR))
                {
                    string[] splitArray = SplitRegRootPath(fullPath);
                    // カスタムキーチェック
                    if (!splitArray[0].Equals("") || !splitArray[1].Equals(""))
                    {
                        // サブキー取得
                        RegObj = new RegMTN(splitArray[0], true);
                        // Value names are read before the dialog opens for the duplicate test.
                        string[] valueNames = RegObj.GetListSubValueNames(splitArray[1]);
                        ExpandStrDialog newEditStrDialog = new ExpandStrDialog();
                        newEditStrDialog.ActiveControl = newEditStrDialog.textBox1;
                        if (newEditStrDialog.ShowDialog() == DialogResult.OK)
                        {
                            // ダイアログから取得
                            string valueName = newEditStrDialog.textBox1.Text;
                            // The text is stored as typed; the ExpandString kind only marks it so
                            // that readers may expand environment references.
                            string value = newEditStrDialog.textBox2.Text;

                            // 名前の重複チェック
                            bool flg = true;
                            foreach (string s in valueNames)
                            {
                                if (valueName.ToLower().Equals(s.ToLower()))
                                {
                                    flg = false;
                                }
                            }
                            if (flg)
                            {
                                // 新しいキー作成
                                RegObj.CreateNewSubValue(splitArray[1], valueName, value, RegistryValueKind.ExpandString);
                                // Refreshes the list after a successful write.
                                this.LoadToListView((TreeNodeEx)treeView1.SelectedNode);
                            }
                            else
                            {
                                MessageBox.Show("「" + valueName + "」 " + RegPro.Properties.Resources.ERR_MSG_J_001 + "　　", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        // Released after OK or Cancel, as in the other create methods.
                        newEditStrDialog.Dispose();
                        RegObj.Close();
                    }
                }
            }
            catch (Exception)
            {
                string[] message = RegPro.Properties.Resources.ERR_MSG_J_007.Split(',');
                MessageBox.Show(message[1] + "　　", message[0], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// マルチ文字列値の新規作成
        /// </summary>
        private void CreateMultiStrValue()
        {
            try
            {
                // Same selection and root checks as the other create methods.
                if (treeView1.SelectedNode == null) return;
                string fullPath = treeView1.SelectedNode.FullPath;
                // マイコンピュータではない場合
                if (!fullPath.Equals(_MY_COMPUTER_STR))
                {
                    string[] splitArray = SplitRegRootPath(fullPath);
                    // カスタムキーチェック
                    if (!splitArray[0].Equals("") || !splitArray[1].Equals(""))
                    {
                        // サブキー取得
                        RegObj = new RegMTN(splitArray[0], true);
                        string[] valueNames = RegObj.GetListSubValueNames(splitArray[1]);
                        MultiStrDialog newEditStrDialog = new MultiStrDialog();
                        newEditStrDialog.ActiveControl = newEditStrDialog.textBox1;
                        if (newEditStrDialog.ShowDialog() == DialogResult.OK)
                        {
                            // ダイアログから取得
                            string valueName = newEditStrDialog.textBox1.Text;
                            // 名前の重複チェック
                            bool flg = true;
                            // The duplicate test runs before the text is parsed, so a duplicate
                            // name is refused without looking at the lines.
                            foreach (string s in valueNames)
                            {
                                if (valueName.ToLower().Equals(s.ToLower()))
                                {
                                    flg = false;
                                }
                            }
                            if (flg)
                            {
                                // 入力値の取得
                                string value = newEditStrDialog.textBox2.Text;
                                // \r\n区切りから\n区切りへ
                                value = value.Replace("\r\n", "\n");
                                // \n区切りで保存
                                string[] strs = TrimEndStrArray(value.Split('\n'));

                                // Interior empty lines are filtered out here. For
                                // "a\r\n\r\nb\r\n", the split gives {"a","","b",""},
                                // TrimEndStrArray gives {"a","","b"}, and this loop keeps
                                // {"a","b"}.
                                ArrayList arrayList = new ArrayList();
                                // Set when an empty line was dropped, so the user is warned; the
                                // value is still saved without those lines.
                                bool isErrorFlg = false;
                                // 空（Enter改行のみ）の要素を削除
                                foreach (string s in strs)
                                {
                                    if (s.Equals(""))
                                    {
                                        isErrorFlg = true;
                                    }
                                    else
                                    {
                                        arrayList.Add(s);
                                    }
                                }

                                // The kept lines are copied into a string array for the
                                // MultiString write.
                                string[] newValue = new string[arrayList.Count];
                                for (int i = 0; i < arrayList.Count; i++)
                                {
                                    newValue[i] = (string)arrayList[i];
                                }

                                // The warning is informational; execution continues to the write
                                // either way.
                                if (isErrorFlg)
                                {
                                    // メッセージ準備
                                    string[] message = RegPro.Properties.Resources.ERR_MSG_J_002.Split(',');
                                    // This message puts message[0] in the body and message[1] on a
                                    // second line, with a fixed caption.
                                    MessageBox.Show(message[0] + "　　" + "\r\n" + message[1], "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }

                                // 新しいキー作成
                                RegObj.CreateNewSubValue(splitArray[1], valueName, newValue, RegistryValueKind.MultiString);
                                // Refreshes the list after the write.
                                this.LoadToListView((TreeNodeEx)treeView1.SelectedNode);
                            }
                            else
                            {
                                MessageBox.Show("「" + valueName + "」 " + RegPro.Properties.Resources.ERR_MSG_J_001 + "　　", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        // Released after OK or Cancel.
                        newEditStrDialog.Dispose();
                        RegObj.Close();
                    }
                }
            }
            catch (Exception)
            {
                string[] message = RegPro.Properties.Resources.ERR_MSG_J_007.Split(',');
                MessageBox.Show(message[1] + "　　", message[0], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// DWORD値の新規作成
        /// </summary>
        private void CreateDWordValue()
        {
            try
            {
                // Same selection and root checks as the other create methods.
                if (treeView1.SelectedNode == null) return;
                string fullPath = treeView1.SelectedNode.FullPath;
                // マイコンピュータではない場合
                if (!fullPath.Equals(_MY_COMPUTER_STR))
                {
                    string[] splitArray = SplitRegRootPath(fullPath);
                    // カスタムキーチェック
                    if (!splitArray[0].Equals("") || !splitArray[1].Equals(""))
                    {
                        // サブキー取得
                        RegObj = new RegMTN(splitArray[0], true);
                        string[] valueNames = RegObj.GetListSubValueNames(splitArray[1]);
                        DWordDialog newEditStrDialog = new DWordDialog();
                        // Focus starts on the name box.
                        newEditStrDialog.ActiveControl = newEditStrDialog.textBox1;

                        if (newEditStrDialog.ShowDialog() == DialogResult.OK)
                        {
                            // ダイアログから取得
                            string valueName = newEditStrDialog.textBox1.Text;
                            // The third box is parsed as hex before the duplicate check, so bad
                            // input ends in the catch even for a new name. "ff" gives 255,
                            // "FFFFFFFF" gives -1 as a 32-bit value, and more than eight digits
                            // overflow and throw.
                            int value = Convert.ToInt32(newEditStrDialog.textBox3.Text, 16);
                            // 名前の重複チェック
                            bool flg = true;
                            foreach (string s in valueNames)
                            {
                                if (valueName.ToLower().Equals(s.ToLower()))
                                {
                                    flg = false;
                                }
                            }
                            // The int is passed with the DWord kind, keeping its 32-bit pattern.
                            if (flg)
                            {
                                // 新しいキー作成
                                RegObj.CreateNewSubValue(splitArray[1], valueName, value, RegistryValueKind.DWord);
                                // Refreshes the list after the write.
                                this.LoadToListView((TreeNodeEx)treeView1.SelectedNode);
                            }
                            else
                            {
                                MessageBox.Show("「" + valueName + "」 " + RegPro.Properties.Resources.ERR_MSG_J_001 + "　　", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        // Released after OK or Cancel.
                        newEditStrDialog.Dispose();
                        RegObj.Close();
                    }
                }
            }
            catch (Exception)
            {
                string[] message = RegPro.Properties.Resources.ERR_MSG_J_007.Split(',');
                MessageBox.Show(message[1] + "　　", message[0], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// QWORD値の新規作成
        /// </summary>
        private void CreateQWordValue()
        {
            try
            {
                // Same selection and root checks as the other create methods.
                if (treeView1.SelectedNode == null) return;
                string fullPath = treeView1.SelectedNode.FullPath;
                // マイコンピュータではない場合
                if (!fullPath.Equals(_MY_COMPUTER_STR))
                {
                    string[] splitArray = SplitRegRootPath(fullPath);
                    // カスタムキーチェック
                    if (!splitArray[0].Equals("") || !splitArray[1].Equals(""))
                    {
                        // サブキー取得
                        RegObj = new RegMTN(splitArray[0], true);
                        string[] valueNames = RegObj.GetListSubValueNames(splitArray[1]);
                        QWordDialog newEditStrDialog = new QWordDialog();
                        newEditStrDialog.ActiveControl = newEditStrDialog.textBox1;
                        if (newEditStrDialog.ShowDialog() == DialogResult.OK)
                        {
                            // ダイアログから取得
                            string valueName = newEditStrDialog.textBox1.Text;
                            // Parsed as 64-bit hex. "FFFFFFFFFFFFFFFF" gives -1, and more than
                            // sixteen digits or a non-hex character throw into the catch.
                            long value = Convert.ToInt64(newEditStrDialog.textBox3.Text, 16);

                            // 名前の重複チェック
                            bool flg = true;
                            foreach (string s in valueNames)
                            {
                                if (valueName.ToLower().Equals(s.ToLower()))
                                {
                                    flg = false;
                                }
                            }
                            // Only a name not already present in the key is written.
                            if (flg)
                            {
                                // 新しいキー作成
                                RegObj.CreateNewSubValue(splitArray[1], valueName, value, RegistryValueKind.QWord);
                                // Refreshes the list after the write.
                                this.LoadToListView((TreeNodeEx)treeView1.SelectedNode);
                            }
                            else
                            {
                                MessageBox.Show("「" + valueName + "」 " + RegPro.Properties.Resources.ERR_MSG_J_001 + "　　", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        // Released after OK or Cancel.
                        newEditStrDialog.Dispose();
                        RegObj.Close();
                    }
                }
            }
            catch (Exception)
            {
                // Any exception from parsing, the dialog or the write ends in this one message.
                string[] message = RegPro.Properties.Resources.ERR_MSG_J_007.Split(',');
                MessageBox.Show(message[1] + "　　", message[0], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}

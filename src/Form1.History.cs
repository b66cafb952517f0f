/*
 * Keeps the back and forward navigation lists, and turns live registry data into tree nodes and
 * value rows. The back list is the drop-down of tsButton_戻る and the forward list the drop-down of
 * tsButton_進む, each newest first, with every item's Tag holding a key path without the
 * computer-root prefix. Navigation replays a Tag through FocusParticularKey, which reloads the
 * value list and so passes through AddHistory again. CheckAddedDeletedKeyExists reconciles a
 * node's children with the subkeys read now, and CreateLiViewItem formats one named value through
 * the RegObj handle that LoadToListView opens.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Security.Principal;
using Microsoft.Win32;
using RegPro.Library;

namespace RegPro
{
    public partial class Form1 : Form
    {
        #region 戻る・進む履歴の登録
        /// <summary>
        /// キーの戻る・進む履歴に登録する
        /// </summary>
        /// <param name="node">表示すべきキー情報を持つノード</param>
        private void AddHistory(TreeNodeEx node)
        {
            //直前に表示したキー名をパラメータに設定
            node.Tag = GetWithOutMyCom(this.treeView1.SelectedNode.FullPath);

            // Requires a selected node. node.Tag receives the selected key's path, and a new item
            // is added only if no back item's Tag already equals it, so revisiting a listed key
            // adds no second entry.
            bool isNotEqual = true;
            foreach (ToolStripItem menuItem in tsButton_戻る.DropDownItems)
            {
                if (menuItem.Tag.Equals(node.Tag))
                {
                    isNotEqual = false;
                    break;
                }
            }

            if (isNotEqual)
            {
                //履歴メニューを動的に追加
                ToolStripMenuItem historyItem = new ToolStripMenuItem();
                historyItem.Name = node.Text;
                historyItem.Tag = GetWithOutMyCom(node.FullPath);
                historyItem.Text = node.Text;
                historyItem.Click += new EventHandler(BackHistoryItemClicked);
                // Inserting at index 0 keeps the list newest first, so index 1 is the previous
                // key: BackRegHistory jumps there, and OffSetControl enables the back button only
                // when there is more than one item.
                tsButton_戻る.DropDownItems.Insert(0, historyItem);

                // The drop-down font and the size cap are set again on every insert; the 200 by
                // 400 maximum keeps a long history list from growing past that size.
                tsButton_戻る.DropDown.Font = new Font("MS UI Gothic", 9, FontStyle.Regular, GraphicsUnit.Point, (byte)128);
                tsButton_戻る.DropDown.MaximumSize = new Size(200, 400);
            }
        }
        #endregion

        #region 戻るボタンのイベント
        /// <summary>
        /// 戻るボタンクリック時のイベント
        /// </summary>
        private void BackHistoryItemClicked(object sender, System.EventArgs e)
        {
            ToolStripMenuItem tItem = (ToolStripMenuItem)sender;
            // With false, already collapsed nodes on the path stay collapsed. Because the jump
            // reloads the list, it passes through AddHistory, whose duplicate check finds this
            // item and adds nothing.
            FocusParticularKey((string)tItem.Tag, false);
        }


        /// <summary>
        /// レジストリキーの戻る履歴をブラウズする
        /// </summary>
        private void BackRegHistory()
        {
            //確認方法は下位にある2つ目の（戻る）リンク先のキーパスで
            if (tsButton_戻る.DropDownItems.Count > 1)
            {
                // Trace with back list [C, B, A] and C shown: focusing B reaches AddHistory, which
                // finds B already listed, then moving C leaves back [B, A] and forward [C].
                FocusParticularKey((string)tsButton_戻る.DropDownItems[1].Tag, false);
                // The current item moves to the head of the forward list; an item has one owner, so
                // inserting it there also takes it off the back list.
                tsButton_進む.DropDownItems.Insert(0, tsButton_戻る.DropDownItems[0]);
            }
            // Runs even when nothing moved, so the button states always match the list sizes.
            OffSetControl();
        }
        #endregion

        #region 進むボタンのイベント
        /// <summary>
        /// 進むボタンクリック時のイベント
        /// </summary>
        private void ForwardRegHistory()
        {
            //戻りがあるとき
            if (tsButton_進む.DropDownItems.Count > 0)
            {
                // Trace with forward [C] and back [B, A]: focusing C goes through AddHistory,
                // which inserts a fresh C item at the back head to give [C, B, A], and RemoveAt
                // then drops the old C from the forward list.
                FocusParticularKey((string)tsButton_進む.DropDownItems[0].Tag, false);
                tsButton_進む.DropDownItems.RemoveAt(0);
            }
            OffSetControl();
        }
        #endregion

        #region 追加・削除済みキーの情報をTreeNodeExにセット
        /// <summary>
        /// 指定ノード直下の追加・削除済みキーを判定して状態をセットし直す
        /// </summary>
        /// <param name="node">チェック対象のキー</param>
        private void CheckAddedDeletedKeyExists(TreeNodeEx node)
        {
            string[] keyRoots = SplitRegRootPath(node.FullPath);
            //Value値が取れてない状態をMyComputerとみなす
            if (!keyRoots[0].Equals("") || !keyRoots[1].Equals(""))
            {
                // The handle is closed at the end whether or not subkeys could be listed; a null
                // subkey list skips both passes and leaves the children as they are.
                RegMTN objReg = new RegMTN(keyRoots[0], false);
                //指定キー直下に存在する、レジストリキーのサブキーセットを得る
                string[] keyArray = objReg.GetListSubKeyNames(keyRoots[1]);
                if (keyArray != null)
                {
                    //得られた、キーのサブキー分ループし
                    foreach (string keyStr in keyArray)
                    {
                        // True while the subkey has no matching child node, which must then be
                        // added.
                        bool isNewSubKey = true;
                        //子ノードに当該キー名が存在するか
                        foreach (TreeNodeEx nodeEx in node.Nodes)
                        {
                            // Every child must be a TreeNodeEx, since both loops cast to it, and
                            // names are matched with ordinal, case-sensitive Equals. Example:
                            // subkeys {A, B} against children {B, C} adds A in this pass and
                            // removes C in the next.
                            if (keyStr.Equals(nodeEx.Text))
                            {
                                //存在する
                                isNewSubKey = false;
                                break;
                            }
                        }

                        //該当キー名がTreeNodeEx内に存在しなかったとき、新たに指定キー配下に追加する。
                        if (isNewSubKey)
                        {
                            TreeNodeEx newNode = new TreeNodeEx(keyStr);
                            //追加したノードの直下のサブキーを子ノードとして登録する
                            string newPath = keyRoots[1] + "\\" + keyStr;
                            // Trimming covers an empty subkey path (a key right under a hive),
                            // where the join would leave a leading backslash.
                            newPath = newPath.TrimStart('\\');
                            string[] dirs = objReg.GetListSubKeyNames(newPath);
                            // A new key that cannot be listed (dirs is null) is added without
                            // children.
                            if (dirs != null)
                            {
                                foreach (string dirName in dirs)
                                {
                                    newNode.Nodes.Add(new TreeNodeEx(dirName));
                                }
                            }
                            node.Nodes.Add(newNode);
                            // Marks the new node, whose subkeys were just added, as filled so it
                            // is not filled a second time on expand.
                            newNode.SubFoldersAdded = true;
                        }
                    }

                    //TreeViewから「HKEY_XXXX\」から始まるノードを取得しそのノードに存在する子ノードをループさせる
                    foreach (TreeNodeEx nodeEx in new ArrayList(node.Nodes))
                    {
                        // The loop walks a copy of node.Nodes, so removing a child does not change
                        // the sequence being walked; a child whose text matches no current subkey
                        // is taken out of the tree.
                        bool deletedsubkey = true;
                        //子キーセットから、削除したキーを把握する
                        foreach (string keyStr in keyArray)
                        {
                            if (keyStr.Equals(nodeEx.Text))
                            {
                                deletedsubkey = false;
                                break;
                            }
                        }
                        if (deletedsubkey)
                        {
                            nodeEx.Remove();
                        }
                    }
                }
                objReg.Close();
            }
        }
        #endregion

        #region ListViewItemをListViewに追加
        /// <summary>
        /// Fills ImageIndex, Type and Data of the passed struct for one named value, reading
        /// through the RegObj field, so it must run while LoadToListView has that handle open. A
        /// value named "" is left untouched. ImageIndex 3 marks string kinds and 4 the others,
        /// matching the two entry type icons at those positions in imageList1. A kind with no case
        /// here leaves all three fields unset.
        /// </summary>
        private void CreateLiViewItem(ref RegValue rValItem){
            RegObj.GetSubValueType(rValItem.Path, rValItem.Name);

            //キー名が空（Null）の場合は既定値なのでその取得処理を特別扱い
            if (!rValItem.Name.Equals(""))
            {
                RegistryValueKind kind = RegObj.GetSubValueType(rValItem.Path, rValItem.Name);
                string dataStr = null;
                string[] dataArray = null;
                byte[] dataByteArray = null;
                int dataInt = 0;
                string dataIntPad = null;
                string dataIntUInt = null;
                Int64 dataInt64 = 0;
                string dataInt64Pad = null;
                string dataInt64UInt = null;

                switch (kind)
                {
                        //エントリ（do namespace）で対処できないデータ型をUnknownとして扱い個別に対処する
                    case RegistryValueKind.Unknown:
                        rValItem.ImageIndex = 4;
                            //カスタムメソッド配列を分解してlistViewに代入する
                        string[] valUnknown = GetUnknownValue(rValItem.Root, rValItem.Path, rValItem.Name);
                        // When GetUnknownValue returns null, Type and Data keep what the struct
                        // held, null for a fresh struct.
                        if (valUnknown != null)
                        {
                            rValItem.Type = valUnknown[0];
                            rValItem.Data = valUnknown[1];
                        }
                        break;
                        //名前付き文値
                    case RegistryValueKind.String:
                        rValItem.ImageIndex = 3;
                        rValItem.Type = _ENTRY_TYPE_STR;
                        rValItem.Data = (string)RegObj.GetSubValueData(rValItem.Path, rValItem.Name);
                        break;
                        //バイナリデータ
                    case RegistryValueKind.Binary:
                        rValItem.ImageIndex = 4;
                        rValItem.Type = _ENTRY_TYPE_BINARY;
                        dataByteArray = (byte[])RegObj.GetSubValueData(rValItem.Path, rValItem.Name);
                        if (dataByteArray.Length == 0)
                        {
                            rValItem.Data = _ENTRY_BINARY_NONE;
                        }
                        else
                        {
                            // Example: bytes 0A FF give "0A-FF" from BitConverter, shown as "0a
                            // ff".
                            rValItem.Data = BitConverter.ToString(dataByteArray).Replace("-", " ").ToLower();
                        }
                        break;
                        //32ビットの符号なし整数型（76543210形式）
                    case RegistryValueKind.DWord:
                        rValItem.ImageIndex = 4;
                        rValItem.Type = _ENTRY_TYPE_DWORD;
                        dataInt = (int)RegObj.GetSubValueData(rValItem.Path, rValItem.Name);
                        // The hex text is reparsed as unsigned so the bit pattern shows as a
                        // positive number: -1 gives "ffffffff", then 4294967295, shown as
                        // "0xffffffff (4294967295)"; 255 shows as "0x000000ff (255)".
                        dataIntPad = dataInt.ToString("x");
                        UInt32 u = Convert.ToUInt32(dataIntPad, 16);
                        dataIntUInt = u.ToString();
                        dataStr = "0x" + string.Format("{0,0:x8}", dataInt) + " (" + dataIntUInt + ")";
                        rValItem.Data = dataStr;
                        break;
                        //64ビットの符号なし整数型（7654321076543210形式）
                    case RegistryValueKind.QWord:
                        rValItem.ImageIndex = 4;
                        rValItem.Type = _ENTRY_TYPE_QWORD;
                        dataInt64 = (Int64)RegObj.GetSubValueData(rValItem.Path, rValItem.Name);
                        // Same route at 64 bits: -1 shows as "0xffffffffffffffff
                        // (18446744073709551615)".
                        dataInt64Pad = dataInt64.ToString("x");
                        UInt64 a = Convert.ToUInt64(dataInt64Pad, 16);
                        dataInt64UInt = a.ToString();
                        dataStr = "0x" + string.Format("{0,0:x16}", dataInt64) + " (" + dataInt64UInt + ")";
                        rValItem.Data = dataStr;
                        break;
                        //マルチ文字列（改行文字で区切られた文字列配列）
                    case RegistryValueKind.MultiString:
                        rValItem.ImageIndex = 3;
                        rValItem.Type = _ENTRY_TYPE_MLTSTR;
                        dataArray = (string[])RegObj.GetSubValueData(rValItem.Path, rValItem.Name);
                        // Appending to null yields the text itself, so ["a", "b"] builds "a b "
                        // and trims to "a b"; an empty array leaves dataStr null and Data unset.
                        foreach (string val in dataArray) dataStr += val + " ";
                        if (dataStr == null) break;
                        rValItem.Data = dataStr.TrimEnd(' ');
                        break;
                        //展開可能な文字列
                    case RegistryValueKind.ExpandString:
                        rValItem.ImageIndex = 3;
                        rValItem.Type = _ENTRY_TYPE_EXPSTR;
                        dataStr = (string)RegObj.GetSubValueData(rValItem.Path, rValItem.Name);
                        rValItem.Data = dataStr;
                        break;
                }
            }
        }
        #endregion
    }
}

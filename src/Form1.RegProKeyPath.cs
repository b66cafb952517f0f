/*
 * Holds the form's shared helpers: hidden cmd and reg process settings, navigation of the tree to
 * a key path, filling of the value list, saving window placement to the INI file, and loading
 * icons into the image lists. FocusParticularKey walks existing tree nodes one segment at a time
 * and selects the deepest match. Only if that node's path equals the request does it call
 * LoadToListView, which records history and rebuilds the rows. SetImageList must fill the image
 * lists before SetControlIcon and RefreshTreeView refer to images by position, and OffSetControl
 * is the common last step that sets button states from history sizes and the selection.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Principal;
using System.Windows.Forms;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using Microsoft.Win32;
using RegPro.Library;

namespace RegPro
{
    public partial class Form1 : Form
    {
        #region CMDプロセスの設定
        /// <summary>
        /// コマンドの引数（arg）と作業ディレクトリ（dir）を指定して、コマンド（cmd）を実行するためのプロセス情報を生成する
        /// </summary>
        private ProcessStartInfo ExecuteCMD(string dir, string arg)
        {
            // Only builds the start settings; the caller starts the process. UseShellExecute is
            // false because CreateNoWindow takes effect only without the shell, so cmd runs in dir
            // with no console window.
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = "cmd";
            psi.Arguments = MonoArguments(arg);
            psi.CreateNoWindow = true;
            psi.UseShellExecute = false;
            psi.ErrorDialog = true;
            psi.ErrorDialogParentHandle = this.Handle;
            psi.Verb = "Open";
            psi.WorkingDirectory = dir;
            psi.WindowStyle = ProcessWindowStyle.Hidden;

            return psi;
        }
        #endregion

        #region REGプロセスの設定
        private ProcessStartInfo ExecuteRegCMD(string arg)
        {
            // Unlike ExecuteCMD, UseShellExecute, CreateNoWindow and WorkingDirectory are not set
            // here, so reg starts with the defaults for those.
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = "reg";
            psi.Arguments = MonoArguments(arg);
            psi.ErrorDialog = true;
            psi.ErrorDialogParentHandle = this.Handle;
            psi.WindowStyle = ProcessWindowStyle.Hidden;

            return psi;
        }
        #endregion

        #region Mono用の引数
        /// <summary>
        /// Mono は Arguments の \ を二度解釈するため、Mono 上では \ を 4 つにして 1 つを届ける（Windows ではそのまま）
        /// </summary>
        private static string MonoArguments(string arg)
        {
            // Example: an argument HKCU\Software reaches Mono with four backslashes in place of
            // the one; on other runtimes it passes through unchanged.
            return Type.GetType("Mono.Runtime") == null ? arg : arg.Replace("\\", "\\\\\\\\");
        }
        #endregion

        #region タブごと指定キーパスを表示
        /// <summary>
        /// 指定したレジストリキーパスの値の範囲内にある全ての終端（エントリ）に移動する
        /// </summary>
        /// <returns>表示に成功すれば真</returns>
        private bool FocusParticularKey(string path, bool forceExpand)
        {
            // A null path does nothing and still returns true. Example:
            // "\HKEY_CURRENT_USER\Software\" is trimmed and split into HKEY_CURRENT_USER and
            // Software, and each is looked up among the children of the node found so far,
            // starting below the computer root.
            if (path != null)
            {
                //前後の区切り文字を除いてキー名に分割する
                path = path.TrimStart('\\').TrimEnd('\\');
                string[] keys = path.Split('\\');
                //ルートノードから辿る
                TreeNodeEx tNode = (TreeNodeEx)treeView1.Nodes[0];
                foreach (string mName in keys)
                {
                    // Only nodes already in the tree are searched, with ordinal, case-sensitive
                    // Equals. A segment with no match leaves tNode where it was, so later segments
                    // are looked for under that same node and the path check below fails.
                    foreach (TreeNodeEx nNode in tNode.Nodes)
                    {
                        //選択中のノードと作成済みのノードと比較する
                        if (mName.Equals(nNode.Text))
                        {
                            // With forceExpand every node on the path is expanded; without it, a
                            // node stays expanded if it already was and is otherwise collapsed.
                            tNode = nNode;
                            //通常は、forceExpand:false
                            if (forceExpand)
                            {
                                tNode.Expand();  // 強制的に展開後、選択中ノードの子ノードを生成
                                break;
                            }
                            else
                            {
                                if (tNode.IsExpanded)
                                {
                                    tNode.Expand();  // 強制的に展開後、選択中ノードの子ノードを生成
                                    break;
                                }
                                else
                                {
                                    tNode.Collapse();   // 指定ノードを閉じる
                                    break;
                                }
                            }
                        }
                    }
                }
                //尻尾に辿り着いたら選択状態に
                treeView1.SelectedNode = tNode;
                // The selected node's path is rebuilt as hive plus subpath and compared with the
                // trimmed request. A mismatch means a segment was not found, so an error naming
                // the path is shown and false is returned, with the partly matched node left
                // selected.
                string[] pathArray = SplitRegRootPath(treeView1.SelectedNode.FullPath);
                string tPath = pathArray[0];
                if (!pathArray[1].Equals(""))
                {
                    tPath += @"\" + pathArray[1];
                }
                if (!tPath.Equals(path))
                {
                    MessageBox.Show("「" + path + "」　　\r\n" + RegPro.Properties.Resources.ERR_MSG_J_004 + "　　", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                //末端のノードをクリックしたことにして、キー名を押したときの動作に合わせる
                LoadToListView((TreeNodeEx)treeView1.SelectedNode);
            }
            return true;
        }

        /// <summary>
        /// 指定したレジストリキーのエントリを選択状態にする
        /// </summary>
        private void FocusParticularEntry(string entryName)
        {
            // The default value row has no Name, so it is found by position: LoadToListView adds
            // it before any named value for every key below the computer root. On an empty list,
            // Items[0] throws.
            if (entryName.Equals(_ENTRY_KITEI))
            {
                this.listView1.Items[0].Selected = true;
                this.listView1.Items[0].Focused = true;
                this.listView1.Items[0].EnsureVisible();
                return;
            }

            for (int i = 0; i < listView1.Items.Count; i++)
            {
                // Every row whose Name matches is selected, because the loop does not stop at the
                // first match; a name that is not present selects nothing.
                if (listView1.Items[i].Name.Equals(entryName))
                {
                    this.listView1.Items[i].Selected = true;
                    this.listView1.Items[i].Focused = true;
                    this.listView1.Items[i].EnsureVisible();
                }
            }
        }
        #endregion

        #region フォームイベント関係

        #region Form位置変更イベント
        /// <summary>
        /// RegProメインフォームの座標をINIファイルに記録する。
        /// </summary>
        private void FormLocationChanged()
        {
            // Stored as XxY text, so a form at 100,200 writes "100x200".
            WritePrivateProfileString("settings", "lastFormLocation", Location.X + "x" + Location.Y, _INI_FILE_PATH);
        }
        #endregion

        #region Form変更イベント
        /// <summary>
        /// RegProメインフォームのサイズをINIファイルに記録する
        /// </summary>
        private void FormSizeChanged()
        {
            // The key combo box is resized to the form width less 120 on every size change,
            // whatever the value of flgFormShown.
            tsCombo_キー.Size = new Size(this.Width - 120, tsCombo_キー.Height);
            // Nothing is written to the INI file while flgFormShown is false.
            if (flgFormShown)
            {
                // A maximized form records only the flag, so the last normal size stays in the
                // file; a minimized form falls to default and writes nothing.
                switch (this.WindowState)
                {
                    case FormWindowState.Maximized:
                        WritePrivateProfileString("settings", "maximForm", "On", _INI_FILE_PATH);
                        break;
                    case FormWindowState.Normal:
                        WritePrivateProfileString("settings", "maximForm", "Off", _INI_FILE_PATH);
                        WritePrivateProfileString("settings", "lastFormSize", this.Width + "x" + this.Height, _INI_FILE_PATH);
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        #endregion

        #region 下層の存在するフォルダサイズを取得
        /// <summary>
        /// 指定したフォルダのファイルサイズ（ByteSize）を取得する
        /// </summary>
        /// <param name="dirInfo">パス情報</param>
        /// <returns>ファイルサイズ（ByteSize）</returns>
        public static long GetDirectorySize(DirectoryInfo dirInfo)
        {
            //ディレクトリに含まれるファイル数分ループし、合計していく
            long intSize = 0;
            // Adds up file lengths in dirInfo and, by recursion, in every subdirectory. Example:
            // files of 100 and 200 bytes plus a subfolder holding a 50-byte file give 350. Nothing
            // is caught here, so an exception from an unreadable folder reaches the caller.
            foreach (FileInfo fInfo in dirInfo.GetFiles())
            {
                intSize += fInfo.Length;
            }

            //ディレクトリに含まれるサブディレクトリ数分ループし再帰して合計していく
            foreach (DirectoryInfo diInfo in dirInfo.GetDirectories())
            {
                intSize += GetDirectorySize(diInfo);
            }

            return intSize;
        }
        #endregion

        #region iconを取り出すメソッド
        /// <summary>
        /// DLL（dllPath）に書き込まれているアイコンデータを指定したインデックス（iconIndex）に応じて抜き出す
        /// <para>大型アイコン（true）と小型アイコン（false）</para>
        /// </summary>
        private Icon GetIconFromDLL(string dllPath, int iconIndex, bool iconSize)
        {
            try
            {
                Icon[] iconArr = new Icon[2];
                IntPtr iconHandleL = IntPtr.Zero;
                IntPtr iconHandleS = IntPtr.Zero;
                // One large and one small icon are extracted at iconIndex. Both are cloned into
                // managed Icons and the native handles are released with DestroyIcon before one is
                // returned. Any exception, as from an invalid handle, returns the packed
                // RegPro.ico instead.
                ExtractIconEx(dllPath, iconIndex, out iconHandleL, out iconHandleS, 1);
                iconArr[0] = (Icon)Icon.FromHandle(iconHandleL).Clone();
                iconArr[1] = (Icon)Icon.FromHandle(iconHandleS).Clone();
                DestroyIcon(iconHandleL);
                DestroyIcon(iconHandleS);
                if (iconSize) return iconArr[0];
                else return iconArr[1];
            }
            catch (Exception)
            {
                //パッケージ内に予め含んでいるiconをstreamで取得（このバージョンではiconファイル名が固定）
                return LoadPackedResource("RegPro.Icon.RegPro.ico");
            }
        }
        #endregion

        #region INIパス
        /// <summary>
        /// <para>INIファイルの特定セクションの指定キーの値文字列を取得する</para>
        /// INIファイルのパスはプロジェクトプロパティで決めて下さい
        /// </summary>
        private string GetStringFromIni(string section, string key)
        {
            StringBuilder sb = new StringBuilder(1024);
            // A value that does not fit the 1024-character buffer comes back cut short; with a
            // null default, a missing key gives an empty string.
            GetPrivateProfileString(section, key, null, sb, (uint)sb.Capacity, _INI_FILE_PATH);
            return sb.ToString();
        }
        #endregion

        #region マイコンピュータ以下を取得
        /// <summary>
        /// 冒頭に"マイ コンピュータ"があるパスを"マイ コンピュータ文字列"がないパスに切り取る
        /// </summary>
        /// <param name="path">パス情報</param>
        /// <returns>切り取った文字列</returns>
        private string GetWithOutMyCom(string path)
        {
            string strOutPath = string.Empty;
            // Example: the root text followed by \HKEY_CURRENT_USER\Software yields
            // HKEY_CURRENT_USER\Software, and the root alone yields an empty string. A path
            // without the root prefix also yields an empty string, not the path itself.
            if (path.StartsWith(_MY_COMPUTER_STR))
            {
                strOutPath = path.Substring(_MY_COMPUTER_STR.Length);
                if (strOutPath.StartsWith(@"\"))
                {
                    strOutPath = strOutPath.Substring(1);
                }
            }

            return strOutPath;
        }
        #endregion

        #region フォーム初期化
        /// <summary>
        /// フォームの共通設定箇所
        /// </summary>
        public void InitControl()
        {
            // VisualStylesEnabled is a static ToolStripManager setting, so it applies to every
            // tool strip in the application, not only to this form's.
            ToolStripManager.VisualStylesEnabled = false;
            dgv_検索_キー.AlternatingRowsDefaultCellStyle.BackColor = Color.Lavender;
            dgv_検索_名前.AlternatingRowsDefaultCellStyle.BackColor = Color.Lavender;
            dgv_検索_データ.AlternatingRowsDefaultCellStyle.BackColor = Color.Lavender;
            dgv_差分検出.AlternatingRowsDefaultCellStyle.BackColor = Color.Lavender;
        }
        #endregion

        #region 半角数備考変換
        /// <summary>
        /// 半角数に限っての数値参照かどうかを判定する
        /// </summary>
        public bool IsNumeric(string stTarget)
        {
            // NumberStyles.Any with a null provider follows the current culture and accepts
            // grouping separators, a currency symbol, parentheses and an exponent, so "(5)" and
            // "1e3" both count as numeric.
            Double result;
            //Unicodeや全角数字は非対応
            return Double.TryParse(stTarget, System.Globalization.NumberStyles.Any, null, out result);
        }
        #endregion

        #region お気に入りからレジストリのキーパスをクリップボードに転送
        /// <summary>
        /// 右クリックメニューから「コピー」したときのイベント
        /// </summary>
        private void KeyPathToClipBoard()
        {
            // Requires a selected node, and the computer root is never copied. Passing true keeps
            // the text on the clipboard after the application exits.
            if (!treeView1.SelectedNode.FullPath.Equals(_MY_COMPUTER_STR))
            {
                string path = GetWithOutMyCom(treeView1.SelectedNode.FullPath);
                Clipboard.SetDataObject(path, true);
            }
        }
        #endregion

        #region キー選択時にリストビュー項目を登録
        /// <summary>
        /// ツリーと左側リストビューに展開
        /// 右側詳細リストビューに読み込む
        /// </summary>
        private void LoadToListView(TreeNodeEx tNode)
        {
            // The list is cleared first, so the computer root is left with an empty list; any
            // other node is recorded in history before its values are read.
            listView1.Items.Clear();
            string nodePath = tNode.FullPath;
            if (
                !nodePath.Equals(_MY_COMPUTER_STR)
                )
            {
                //履歴保存
                AddHistory(tNode);
                //ツリーノードにディレクトリ情報と表示する名前の内容を分離
                string[] keyRoots = SplitRegRootPath(nodePath);
                //Value値が取れてない状態をMyComputerとみなす
                if (!keyRoots[0].Equals("") || !keyRoots[1].Equals(""))
                {
                    // RegObj is the handle CreateLiViewItem reads through. It is opened here and
                    // closed after the last row, so every row must be built between those two
                    // points.
                    RegObj = new RegMTN(keyRoots[0], false);
                    // The default value row is added before any named value, which
                    // FocusParticularEntry relies on to find it at index 0.
                    ListViewItem itemDefaultvalue = new ListViewItem(_ENTRY_KITEI);
                    //既定値の値を取得（データは、いずれかの型、数値）
                    object objDefaultvalue = RegObj.GetSubKeyData(keyRoots[1]);
                    if (objDefaultvalue == null)
                    {
                        //未定義（Null値）
                        itemDefaultvalue.ImageIndex = 3;
                        itemDefaultvalue.SubItems.Add(_ENTRY_TYPE_STR);
                        itemDefaultvalue.SubItems.Add(_ENTRY_NONE);
                        listView1.Items.Add(itemDefaultvalue);
                    }
                    else
                    {
                        //デフォルトエントリのタイプ文字列
                        string strK = Convert.ToString(objDefaultvalue.GetType());
                        // Only string and Int32 defaults get a type and data. Any other runtime
                        // type, such as a byte array, adds the row with no subitems and no image
                        // index set.
                        switch (strK)
                        {
                            case "System.String":
                                itemDefaultvalue.ImageIndex = 3;
                                itemDefaultvalue.SubItems.Add(_ENTRY_TYPE_STR);
                                itemDefaultvalue.SubItems.Add((String)objDefaultvalue);
                                break;
                            case "System.Int32":
                                itemDefaultvalue.ImageIndex = 4;
                                itemDefaultvalue.SubItems.Add(_ENTRY_TYPE_DWORD);
                                // Hex of the Int32 gives its unsigned digits and decimal the raw
                                // signed value, so -1 shows as "0xffffffff (-1)".
                                itemDefaultvalue.SubItems.Add("0x" + string.Format("{0,0:x8}", objDefaultvalue) + " (" + objDefaultvalue + ")");
                                break;
                            default:
                                break;
                        }
                        listView1.Items.Add(itemDefaultvalue);
                    }

                    //デフォルト項目を登録したので、名前ありエントリサブキー数ループする
                    string[] refValueArray = RegObj.GetListSubValueNames(keyRoots[1]);
                    if (refValueArray != null)
                    {
                        foreach (string strN in refValueArray)
                        {
                            //処理回避
                            if (!strN.Equals(""))
                            {
                                // Names equal to "" were skipped just above because the default
                                // value already has its own first row.
                                RegValue item = default(RegValue);
                                item.Root = keyRoots[0];
                                item.Path = keyRoots[1];
                                item.Name = strN;
                                CreateLiViewItem(ref item);
                                ListViewItem itemE = new ListViewItem(item.Name);
                                itemE.Name = item.Name;
                                itemE.ImageIndex = item.ImageIndex;
                                itemE.SubItems.Add(item.Type);
                                itemE.SubItems.Add(item.Data);
                                listView1.Items.Add(itemE);
                            }
                        }
                    }
                    //操作終了時明示的にクローズする
                    RegObj.Close();
                }
            }
            // Runs for the computer root too, so the buttons reflect that selection as well.
            OffSetControl();    //ボタンのオンオフを管理
        }
        #endregion

        #region パッケージして含んでいるファイルを参照する
        /// <summary>
        /// 指定したアイコンファイルのアイコンを取得する
        /// </summary>
        /// <param name="iconName">アイコンファイル名（拡張子：.ico 固定）</param>
        /// <returns>アイコン（Icon）</returns>
        private Icon LoadPackedResource(string iconName)
        {
            // Any failure, including a resource name that does not match exactly, falls back to
            // loading RegPro.ico from the same resources.
            try
            {
                //実行中のアセンブリ
                Assembly asm = System.Reflection.Assembly.GetEntryAssembly();
                //大文字小文字（Form1.cs[Design]の1部の文字が小文字）を判別していることを確認
                Stream st = asm.GetManifestResourceStream(iconName);
                // A missing resource makes st null, which throws and falls into the catch below.
                // The icon reads the whole stream, so the reader and stream are closed after it.
                using (System.IO.StreamReader sr = new System.IO.StreamReader(st))
                {
                    return new Icon(sr.BaseStream);
                }
            }
            catch (Exception)
            {
                //デフォルト設定で起動を試みる
                return LoadPackedResource("RegPro.Icon.RegPro.ico");
            }
        }
        #endregion

        #region コントロールの可否状態を制御する
        /// <summary>
        /// Back needs more than one item because the newest item is the key just loaded, while
        /// forward needs one. Up and New are off with no selection or at the computer root, and
        /// Delete is also off on the five hive nodes, which are matched by node text.
        /// </summary>
        private void OffSetControl()
        {
            //戻す戻されるの制御
            if (tsButton_戻る.DropDownItems.Count > 1)
            {
                tsButton_戻る.Enabled = true;
            }
            else
            {
                tsButton_戻る.Enabled = false;
            }
            if (tsButton_進む.DropDownItems.Count > 0)
            {
                tsButton_進む.Enabled = true;
            }
            else
            {
                tsButton_進む.Enabled = false;
            }

            if (treeView1.SelectedNode == null || treeView1.SelectedNode.FullPath.Equals(_MY_COMPUTER_STR))
            {
                tsButton_上へ.Enabled = false;
                tsButton_新規.Enabled = false;
            }
            else
            {
                tsButton_上へ.Enabled = true;
                tsButton_新規.Enabled = true;
            }

            if (treeView1.SelectedNode == null
                || treeView1.SelectedNode.FullPath.Equals(_MY_COMPUTER_STR)
                || treeView1.SelectedNode.Text.Equals(_HKEY_CLASSES_ROOT)
                || treeView1.SelectedNode.Text.Equals(_HKEY_CURRENT_USER)
                || treeView1.SelectedNode.Text.Equals(_HKEY_LOCAL_MACHINE)
                || treeView1.SelectedNode.Text.Equals(_HKEY_USERS)
                || treeView1.SelectedNode.Text.Equals(_HKEY_CURRENT_CONFIG))
            {
                tsButton_削除.Enabled = false;
            }
            else
            {
                tsButton_削除.Enabled = true;
            }
        }
        #endregion

        #region ListViewを描画
        /// <summary>
        /// リストビュー上でカラムを作成してgridView風に仕上げるための処理
        /// </summary>
        private void RefreshListView()
        {
            // Only items are cleared; the three 150-pixel columns are appended, so each call adds
            // another three.
            listView1.Items.Clear();
            listView1.SmallImageList = imageList1;
            listView1.Columns.Add("名前",
                150,
                HorizontalAlignment.Left);
            listView1.Columns.Add("種類",
                150,
                HorizontalAlignment.Left);
            listView1.Columns.Add("データ",
                150,
                HorizontalAlignment.Left);
        }
        #endregion

        #region 2行以上の文字列から1行目を削除する
        /// <summary>
        /// 改行で区切られた文字列から1行目を削除した文字列を返す
        /// </summary>
        private string RemoveFirstRow(string strBase)
        {
            //改行コードを統一し、改行文字で区切られた文字列を配列化する
            ArrayList lines = new ArrayList();
            // Example: "a\r\nb\nc" becomes "b\r\nc"; a single line or an empty string returns an
            // empty string.
            lines.AddRange(strBase.Replace("\r\n", "\n").Split('\n'));
            //１行目を削除する（指定した行情報をコピーしてセットしなおす）
            string[] newstr = new string[lines.Count - 1];
            lines.CopyTo(1, newstr, 0, lines.Count - 1);
            //CRLFで連結して返す
            return string.Join("\r\n", newstr);
        }
        #endregion

        #region ツリーを描画
        /// <summary>
        /// レジストリツリーの中でコンピュータ直下に存在するノードを描画する
        /// </summary>
        private void RefreshTreeView()
        {
            // Rebuilds the tree from scratch with the computer root and its five hives. Keys show
            // image 1, or 2 when selected, and the root shows image 0; all three are the shell32
            // icons loaded first into imageList1.
            treeView1.Nodes.Clear();
            treeView1.ImageList = imageList1;
            treeView1.ImageIndex = 1;
            treeView1.SelectedImageIndex = 2;
            treeView1.FullRowSelect = true;
            //選択時に末端（尻尾）を表示
            TreeNodeEx myComputerTreeNode = new TreeNodeEx(_MY_COMPUTER_STR, 0, 0);
            myComputerTreeNode.Nodes.Add(new TreeNodeEx(_HKEY_CLASSES_ROOT));
            myComputerTreeNode.Nodes.Add(new TreeNodeEx(_HKEY_CURRENT_USER));
            myComputerTreeNode.Nodes.Add(new TreeNodeEx(_HKEY_LOCAL_MACHINE));
            myComputerTreeNode.Nodes.Add(new TreeNodeEx(_HKEY_USERS));
            myComputerTreeNode.Nodes.Add(new TreeNodeEx(_HKEY_CURRENT_CONFIG));
            // The root is marked filled because its hive children were all added here.
            myComputerTreeNode.SubFoldersAdded = true;
            treeView1.Nodes.Add(myComputerTreeNode);
            // TopNode is the root just added, so the hives appear expanded under it.
            treeView1.TopNode.Expand();
        }
        #endregion

        #region コントロールのアイコンをセットする
        /// <summary>
        /// メインフォームのコントロールにアイコンをセットする
        /// </summary>
        private void SetControlIcon()
        {
            //ツールバー
            this.toolStrip2.ImageList = imageList2;
            // Indices refer to imageList2 positions in the order SetImageList adds them, so
            // SetImageList must run first: 3 is Create.ico, 4 Back.ico, 5 Forward.ico, 7 Up.ico
            // and 10 Savepoint.ico. Reordering the adds there changes every icon set here.
            this.toolStrip3.ImageList = imageList2;
            this.tsButton_移動.ImageIndex = 0;
            this.tsButton_検索.ImageIndex = 1;
            this.tsButton_削除.ImageIndex = 2;
            this.tsButton_新規.ImageIndex = 3;
            this.tsButton_戻る.ImageIndex = 4;
            this.tsButton_進む.ImageIndex = 5;
            this.tsButton_上へ.ImageIndex = 7;
            this.tsButton_セーブポイント作成.ImageIndex = 10;
            this.tsButton_差分検出.ImageIndex = 11;
            this.tsButton_復元.ImageIndex = 12;

            //メニューストリップコントロール
            this.ms_エクスポート.Image = imageList2.Images[9];
            this.cms3_tsmi_エクスポート.Image = imageList2.Images[9];
            this.cms2_tsmi_削除.Image = imageList2.Images[2];
            this.cms3_tsmi_削除.Image = imageList2.Images[2];
            this.ms_削除.Image = imageList2.Images[2];
            this.cms4_tsmi_削除.Image = imageList2.Images[2];
            this.cms1_tsmi_新規.Image = imageList2.Images[3];
            this.ms_新規.Image = imageList2.Images[3];
            this.cms3_tsmi_新規.Image = imageList2.Images[3];
            this.ms_検索.Image = imageList2.Images[1];
            this.cms3_tsmi_検索.Image = imageList2.Images[1];
            this.ms_ウィンドウ.ImageIndex = 18;
            this.ms_セーブポイント作成.Image = imageList2.Images[10];
            this.cms3_tsmi_セーブポイント作成.Image = imageList2.Images[10];
            this.ms_差分検出.Image = imageList2.Images[11];
            this.ms_復元.Image = imageList2.Images[12];
        }
        #endregion

        #region アイコンイメージを登録
        /// <summary>
        /// ツールバー用画像、エントリタイプ用画像の登録
        /// </summary>
        private void SetImageList()
        {
            //アイコンにない丸い塗りつぶし画像を背景透明に読み込ませる
            this.imageList1.TransparentColor = Color.White;

            //リストビュー用アイコン
            //システムルートのシステムディレクトリからアイコンを取り出す
            string iconDLLPath = _SYSTEM_ROOT + @"\shell32.dll";
            //キー：文字配列
            imageList1.Images.Add(GetIconFromDLL(iconDLLPath, 15, false));
            //キー：数値配列
            imageList1.Images.Add(GetIconFromDLL(iconDLLPath, 3, false));
            //ツリービュー用アイコン
            imageList1.Images.Add(GetIconFromDLL(iconDLLPath, 4, false));
            //値：文字配列
            imageList1.Images.Add(LoadPackedResource("RegPro.Icon.EntryType1.ico"));
            //値：数値配列
            imageList1.Images.Add(LoadPackedResource("RegPro.Icon.EntryType2.ico"));

            //ボタンイメージ
            imageList2.Images.Add(GetIconFromDLL(iconDLLPath, 176, false));
            // Positions in imageList2 follow the order of these adds, counting from 0 at the entry
            // above, and SetControlIcon refers to them by number; a new image belongs at the end
            // so existing indices stay valid.
            imageList2.Images.Add(GetIconFromDLL(iconDLLPath, 22, true));
            imageList2.Images.Add(GetIconFromDLL(iconDLLPath, 131, true));
            imageList2.Images.Add(LoadPackedResource("RegPro.Icon.Create.ico"));
            imageList2.Images.Add(LoadPackedResource("RegPro.Icon.Back.ico"));
            imageList2.Images.Add(LoadPackedResource("RegPro.Icon.Forward.ico"));
            imageList2.Images.Add(LoadPackedResource("RegPro.Icon.Undo.ico"));
            imageList2.Images.Add(LoadPackedResource("RegPro.Icon.Up.ico"));
            imageList2.Images.Add(LoadPackedResource("RegPro.Icon.Favorite.ico"));
            imageList2.Images.Add(GetIconFromDLL(iconDLLPath, 225, true));
            imageList2.Images.Add(LoadPackedResource("RegPro.Icon.Savepoint.ico"));
            imageList2.Images.Add(GetIconFromDLL(iconDLLPath, 171, true));
            imageList2.Images.Add(GetIconFromDLL(iconDLLPath, 146, true));
            imageList2.Images.Add(LoadPackedResource("RegPro.Icon.DifResAdd.ico"));
            imageList2.Images.Add(LoadPackedResource("RegPro.Icon.DifResCha.ico"));
            imageList2.Images.Add(LoadPackedResource("RegPro.Icon.DifResDel.ico"));
            imageList2.Images.Add(LoadPackedResource("RegPro.Icon.SpecialKey.ico"));
            imageList2.Images.Add(LoadPackedResource("RegPro.Icon.NewKey.ico"));
        }
        #endregion

    }
}

/*
 * Drives the registry editor's form through Harness.Run and the Ui helpers to check export,
 * import, key rename and search against real keys under HKEY_CURRENT_USER. Each test method passes
 * Harness.Run the names of a setup method (MakeKeys or MakeSearchKeys) and a scenario method, so
 * those static methods must keep their names. The setup clears and rebuilds the test keys. A
 * scenario starts a menu item and answers the dialog or message it opens. It then waits on the
 * returned IAsyncResult with Ui.Finish before reading the tree, list or grids. Exported and
 * imported .reg files are read and written in code page 932.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using RegPro.Dialog;
using Xunit;

namespace RegPro.Tests
{
    /// <summary>reg と cmd を使う仕事：エクスポート、インポート、キーの名前の変更、検索</summary>
    public class RegCmdTests
    {
        /// <summary>
        /// Key path relative to Registry.CurrentUser, used when writing and reading test keys
        /// directly.
        /// </summary>
        const string Base = @"Software\RegProTest";
        /// <summary>
        /// The same key in the full, lowercase form that Ui.Select takes and that export headers
        /// contain; for example BasePath + \c appears as the section
        /// [HKEY_CURRENT_USER\software\regprotest\c].
        /// </summary>
        const string BasePath = @"HKEY_CURRENT_USER\software\regprotest";

        /// <summary>
        /// Builds C with string v and DWORD d = 255, which exports as dword:000000ff. It adds an
        /// empty subkey C\Sub and a sibling Other, whose value v shows later that a clashing rename
        /// left it alone. It also creates a top-level RegProTop for the root-level rename.
        /// </summary>
        static void MakeKeys()
        {
            Harness.ClearRegistry();
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Base + @"\C"))
            {
                key.SetValue("v", "値");
                key.SetValue("d", 255, RegistryValueKind.DWord);
            }
            Registry.CurrentUser.CreateSubKey(Base + @"\C\Sub").Close();
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Base + @"\Other"))
            {
                key.SetValue("v", "他");
            }
            // The false argument makes this do nothing when RegProTop2 is absent, so the rename
            // target never exists at the start.
            Registry.CurrentUser.DeleteSubKeyTree("RegProTop2", false);
            Registry.CurrentUser.CreateSubKey("RegProTop").Close();
        }

        /// <summary>
        /// Runs an export item, gives file to the save dialog and requires the completion message.
        /// It returns the written file decoded as code page 932, so the Japanese data can be
        /// compared as text.
        /// </summary>
        static string Export(string item, string file)
        {
            Ui.StartItem(item);
            Ui.FileDialog("saveFileDialog1", file);
            Assert.Contains("エクスポートが完了しました", Ui.Message(DialogResult.OK));
            return File.ReadAllText(file, Encoding.GetEncoding(932));
        }

        /// <summary>
        /// 選んだキーのラベル編集を始め、label と打って確定する。message があれば、出たメッセージにそれがあること。
        /// 確定後のノードの名前（取り消されれば元の名前）を返す
        /// </summary>
        static string RenameKey(string label, string message = null)
        {
            TreeView tree = Ui.Get<TreeView>("treeView1");
            TreeNode node = Ui.Do(() => tree.SelectedNode);
            Ui.Do(() =>
            {
                tree.LabelEdit = true;
                node.BeginEdit();
                // Ui.Field reaches the tree's edit_text_box field to type into the label editor
                // that BeginEdit opened.
                Ui.Field<TextBox>(tree, "edit_text_box").Text = label;
            });
            // EndEdit is posted with BeginInvoke so the commit can show a message while the call
            // is still pending. Passing ar lets Ui.Message answer that message, and Ui.Finish then
            // waits for the edit to end.
            IAsyncResult ar = Ui.Form.BeginInvoke(new Action(() => node.EndEdit(false)));
            // With no message expected, nothing is answered and Ui.Finish only waits.
            if (message != null) Assert.Contains(message, Ui.Message(DialogResult.OK, ar));
            Ui.Finish(ar);
            // Read after the commit, so a refused rename returns the old name; for example,
            // renaming c2 to OTHER returns c2.
            return Ui.Do(() => node.Text);
        }

        [Fact]
        public void ExportImportAndRenameKey()
        {
            // Fresh application root; MakeKeys prepares the registry, then ExportImportRename
            // runs.
            Harness.Run(Harness.NewRoot(), GetType(), "MakeKeys", "ExportImportRename");
        }

        static void ExportImportRename()
        {
            // Files go into this run's own application root, read from the form's
            // _APPLICATION_ROOT.
            string dir = Ui.Get<string>("_APPLICATION_ROOT");
            Ui.Select(BasePath + @"\c");
            // Exporting C also writes its subkey, checked by the [..\c\sub] section below.
            string text = Export("ms_エクスポート", Path.Combine(dir, "c.reg"));
            Assert.Contains("[" + BasePath + "\\c]\r\n", text);
            Assert.Contains("\"v\"=\"値\"\r\n", text);
            Assert.Contains("\"d\"=dword:000000ff\r\n", text);
            Assert.Contains("[" + BasePath + "\\c\\sub]\r\n", text);
            Ui.Select(BasePath + @"\c\sub");
            // The context-menu export of Sub must also produce the registry file header.
            Assert.StartsWith("Windows Registry Editor Version 5.00", Export("cms3_tsmi_エクスポート", Path.Combine(dir, "sub.reg")));

            // 手で書いた .reg ファイルのインポート
            string file = Path.Combine(dir, "in.reg");
            // Covers an escaped quote and backslash plus binary, DWORD, QWORD hex(b), MULTI_SZ
            // hex(7) and EXPAND_SZ hex(2) data, with text data in UTF-16 little-endian. For
            // example, hex(b) bytes 00,00,00,00,01,00,00,00 read as 0x0000000100000000 =
            // 4294967296.
            File.WriteAllText(file, "Windows Registry Editor Version 5.00\r\n\r\n"
                + "[HKEY_CURRENT_USER\\Software\\RegProTest\\Imported]\r\n"
                + "@=\"既定\"\r\n"
                + "\"s\"=\"文字列 \\\"引用\\\" \\\\\"\r\n"
                + "\"b\"=hex:0a,ff\r\n"
                + "\"d\"=dword:000000ff\r\n"
                + "\"q\"=hex(b):00,00,00,00,01,00,00,00\r\n"
                + "\"m\"=hex(7):61,00,00,00,62,00,00,00,00,00\r\n"
                + "\"e\"=hex(2):43,00,3a,00,5c,00,00,00\r\n\r\n"
                + "[HKEY_CURRENT_USER\\Software\\RegProTest\\Imported\\Sub]\r\n\r\n", Encoding.GetEncoding(932));
            Ui.StartItem("ms_インポート");
            Ui.FileDialog("openFileDialog1", file);
            Assert.Contains("のインポートが完了しました", Ui.Message(DialogResult.OK));
            // Focuses the tree and refreshes so the tree is read again before the imported key is
            // selected.
            Ui.Do(() => Ui.Get<TreeView>("treeView1").Focus());
            Ui.Item("ms_最新の情報に更新");
            Ui.Select(BasePath + @"\imported");
            // Row 0 is the default value, shown under the name (既定).
            Assert.Equal(new[] { "(既定)", "REG_SZ", "既定" }, Ui.Rows()[0]);
            // The .reg escapes are undone: \" becomes a quote and \\ a single backslash.
            Assert.Equal("文字列 \"引用\" \\", Ui.Row("s")[2]);
            Assert.Equal("0a ff", Ui.Row("b")[2]);
            Assert.Equal("0x000000ff (255)", Ui.Row("d")[2]);
            Assert.Equal("0x0000000100000000 (4294967296)", Ui.Row("q")[2]);
            // Multi-string entries a and b are shown joined by one space.
            Assert.Equal("a b", Ui.Row("m")[2]);
            Assert.Equal("C:\\", Ui.Row("e")[2]);
            Assert.True(Ui.NodeExists(BasePath + @"\imported\sub"));
            // レジストリ ファイルでないもののインポートは失敗を知らせる
            File.WriteAllText(file, "レジストリ ファイルではありません\r\n", Encoding.GetEncoding(932));
            Ui.StartItem("ms_インポート");
            Ui.FileDialog("openFileDialog1", file);
            // A file that is not a registry file must be reported as a failure, not as completed.
            Assert.Contains("インポートに失敗しました", Ui.Message(DialogResult.OK));

            // キーの名前の変更（ラベル編集の確定）：値とサブキーは新しい名前へ、古いキーは消える
            Ui.Select(BasePath + @"\c");
            TreeView tree = Ui.Get<TreeView>("treeView1");
            // The existing comment's checks follow: the values and subkey move to C2, and C is
            // gone from both the registry and the tree.
            RenameKey("c2");
            Assert.False(Ui.KeyExists(Base + @"\C"));
            Assert.Equal("値", Ui.Value(Base + @"\C2", "v"));
            Assert.True(Ui.KeyExists(Base + @"\C2\Sub"));
            Assert.True(Ui.NodeExists(BasePath + @"\c2"));
            Assert.False(Ui.NodeExists(BasePath + @"\c"));
            // 親を閉じて開き直しても、サブキーは 1 つだけ
            Ui.Select(BasePath);
            // Collapse then Expand on the UI thread lists the parent's children again, and c2 must
            // still hold a single sub node.
            Ui.Do(() => { tree.SelectedNode.Collapse(); tree.SelectedNode.Expand(); });
            Assert.Equal(new[] { "sub" }, Ui.Do(() => tree.SelectedNode.Nodes.Cast<TreeNode>().First(n => n.Text == "c2").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));

            // 大文字小文字だけの変更、ほかのキーと同じ名前、コピーの失敗では、どのキーも失われない
            Ui.Select(BasePath + @"\c2");
            // Registry key names are case-insensitive, so C2 names the same key and the node stays
            // c2.
            Assert.Equal("c2", RenameKey("C2"));
            // Other exists under a case-insensitive comparison, so the rename is refused with this
            // message and Other's value v is checked unchanged.
            Assert.Equal("c2", RenameKey("OTHER", "「OTHER」 は既に存在します"));
            Assert.Equal("他", Ui.Value(Base + @"\Other", "v"));
            // While WithFailingTool makes the reg tool fail, the rename reports an error, the node
            // stays c2, and C2 keeps its value.
            Ui.WithFailingTool("reg", () => Assert.Equal("c2", RenameKey("c3", "の名前を変更できませんでした")));
            Assert.Equal("値", Ui.Value(Base + @"\C2", "v"));
            Assert.True(Ui.NodeExists(BasePath + @"\c2"));

            // ルートキー直下のキーの名前の変更
            Ui.Select(@"HKEY_CURRENT_USER\regprotop");
            // The renamed key's parent is the hive itself, so the new key RegProTop2 is created
            // directly under HKEY_CURRENT_USER.
            RenameKey("regprotop2");
            Assert.True(Ui.KeyExists("RegProTop2"));
            Assert.True(Ui.NodeExists(@"HKEY_CURRENT_USER\regprotop2"));
        }

        /// <summary>
        /// Places findme in each kind of hit: the key name KeyFindMe, the value name name_findme,
        /// and data in REG_SZ, REG_EXPAND_SZ and REG_MULTI_SZ values. The value n holds only
        /// digits, which is the text the digits-only search refuses.
        /// </summary>
        static void MakeSearchKeys()
        {
            Harness.ClearRegistry();
            Registry.CurrentUser.CreateSubKey(Base + @"\KeyFindMe").Close();
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Base + @"\Values"))
            {
                key.SetValue("name_findme", "x");
                key.SetValue("s", "data FindMe data");
                key.SetValue("e", "C:\\findme", RegistryValueKind.ExpandString);
                key.SetValue("m", new[] { "a", "findme" }, RegistryValueKind.MultiString);
                key.SetValue("n", "123");
            }
        }

        /// <summary>検索ダイアログに text を入れて OK。valueOnly なら「値」だけを探す</summary>
        static IAsyncResult Search(string item, string text, bool valueOnly = false)
        {
            // The returned IAsyncResult lets the caller answer the closing message and wait for
            // the search to end.
            IAsyncResult ar = Ui.StartItem(item);
            Ui.Modal<SearchDialog>(d =>
            {
                d.textBox1.Text = text;
                // With checkBox1 and checkBox3 cleared, results appear only in the names grid, as
                // the FINDME search below checks.
                if (valueOnly) { d.checkBox1.Checked = false; d.checkBox3.Checked = false; }
                d.AcceptButton.PerformClick();
            });
            return ar;
        }

        /// <summary>
        /// Reads every row of the named grid on the UI thread as arrays of the cells' string
        /// values.
        /// </summary>
        static string[][] Grid(string name)
        {
            return Ui.Do(() => Ui.Get<DataGridView>(name).Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray()).ToArray());
        }

        [Fact]
        public void SearchSortsKeysNamesAndData()
        {
            // Fresh root; MakeSearchKeys prepares the registry, then SearchAndJump runs.
            Harness.Run(Harness.NewRoot(), GetType(), "MakeSearchKeys", "SearchAndJump");
        }

        static void SearchAndJump()
        {
            Ui.Select(BasePath);
            // Lowercase findme still matches FindMe in s and KeyFindMe, so matching ignores case.
            IAsyncResult ar = Search("ms_検索", "findme");
            Assert.Contains("検索が完了しました", Ui.Message(DialogResult.OK, ar));
            Ui.Finish(ar);
            Assert.Equal(new[] { new[] { BasePath + @"\keyfindme" } }, Grid("dgv_検索_キー"));
            Assert.Equal(new[] { new[] { BasePath + @"\values", "name_findme" } }, Grid("dgv_検索_名前"));
            // Rows are sorted by the name column before comparing, so only which hits appear is
            // asserted, not their grid order.
            string[][] data = Grid("dgv_検索_データ").OrderBy(r => r[1]).ToArray();
            Assert.Equal(new[] { "e", "m", "s" }, data.Select(r => r[1]));
            // Expand and multi-string data are shown as ValueFormat renders hex(2) and hex(7):
            // each UTF-16 null becomes a space. So C:\findme gets one trailing space, and a,
            // findme gets two.
            Assert.Equal("C:\\findme ", data[0][2]);
            Assert.Equal("a findme  ", data[1][2]);
            Assert.Equal("data FindMe data", data[2][2]);

            // 結果のダブルクリックと Enter で、そのキーと値を選ぶ
            DataGridView names = Ui.Get<DataGridView>("dgv_検索_名前");
            // Calls the handler directly with a left double-click on row 0, which must select the
            // key in the tree and the value in the list.
            Ui.Call("dgv_検索_名前_CellMouseDoubleClick", names, new DataGridViewCellMouseEventArgs(0, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
            Assert.Equal(@"マイ コンピュータ\" + BasePath + @"\values", Ui.SelectedPath());
            Assert.Equal(new[] { "name_findme" }, Ui.Do(() => Ui.Get<ListView>("listView1").SelectedItems.Cast<ListViewItem>().Select(i => i.Text).ToArray()));
            DataGridView keys = Ui.Get<DataGridView>("dgv_検索_キー");
            Ui.Do(() => keys.Rows[0].Selected = true);
            // Enter on a selected key row must jump to that key in the tree.
            Ui.Call("dgv_検索_キー_KeyDown", keys, new KeyEventArgs(Keys.Return));
            Assert.Equal(@"マイ コンピュータ\" + BasePath + @"\keyfindme", Ui.SelectedPath());

            // 「値」だけ：名前のタブだけに入る（ツールバーから、コンピュータ全体）
            ar = Search("tsButton_検索", "FINDME", true);
            Assert.Contains("検索が完了しました", Ui.Message(DialogResult.OK));
            Ui.Finish(ar);
            Assert.Equal(new[] { new[] { BasePath + @"\values", "name_findme" } }, Grid("dgv_検索_名前"));
            Assert.Empty(Grid("dgv_検索_キー"));
            Assert.Empty(Grid("dgv_検索_データ"));

            ar = Search("cms3_tsmi_検索", "123");
            // A search text made only of digits is refused with a message.
            Assert.Contains("数字だけの文字列は検索できません", Ui.Message(DialogResult.OK));
            Ui.Finish(ar);
            ar = Search("ms_検索", "nowhere_text");
            // Text with no hit ends with the not-found message.
            Assert.Contains("見つかりませんでした", Ui.Message(DialogResult.OK));
            Ui.Finish(ar);

            // .reg のデータ表記の表示形式
            Assert.Equal("文字", Ui.Call("ValueFormat", "\"文字\""));
            Assert.Equal("0a ff", Ui.Call("ValueFormat", "hex:0a,ff"));
            Assert.Equal("000000ff", Ui.Call("ValueFormat", "dword:000000ff"));
            // hex(b) bytes are little-endian, so 01,02,00,... reads as 0x0000000000000201.
            Assert.Equal("0000000000000201", Ui.Call("ValueFormat", "hex(b):01,02,00,00,00,00,00,00"));
            Assert.Equal("C: ", Ui.Call("ValueFormat", "hex(2):43,00,3a,00,00,00"));
            Assert.Equal("a b  ", Ui.Call("ValueFormat", "hex(7):61,00,00,00,62,00,00,00,00,00"));
            // A hex(2) entry with a single byte comes back exactly as given.
            Assert.Equal("hex(2):43", Ui.Call("ValueFormat", "hex(2):43"));
        }
    }
}

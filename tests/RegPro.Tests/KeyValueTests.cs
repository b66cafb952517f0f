/*
 * Tests creating, editing, renaming and deleting keys and values through RegPro's menus, handlers
 * and dialogs. Each test runs MakeBase in a new program domain, which empties the test key and
 * fills Edit with one value of each kind and a Child key. The body then selects a tree node and
 * starts a menu item or handler. It answers the dialog or message box that opens, then checks the
 * list view rows and the registry. Base is the path for the registry API. BasePath is the tree
 * path, in the lower case the tree is expected to show.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using RegPro.Dialog;
using Xunit;

namespace RegPro.Tests
{
    /// <summary>キーと値の作成・編集・名前の変更・削除（画面のメニューから）</summary>
    public class KeyValueTests
    {
        const string Base = @"Software\RegProTest";
        const string BasePath = @"HKEY_CURRENT_USER\software\regprotest";

        static void MakeBase()
        {
            Harness.ClearRegistry();
            // Edit gets one value of each kind: string, binary, DWORD, QWORD, multi-string and
            // expandable string. Its default value stays unset.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Base + @"\Edit"))
            {
                key.SetValue("s", "古い");
                key.SetValue("b", new byte[] { 0x0a, 0xff }, RegistryValueKind.Binary);
                // -1 is stored as a DWORD, which gives the dialog and list views a value with the
                // top bit set.
                key.SetValue("d", -1, RegistryValueKind.DWord);
                key.SetValue("q", 1L, RegistryValueKind.QWord);
                key.SetValue("m", new[] { "a", "b" }, RegistryValueKind.MultiString);
                key.SetValue("e", "%HOME%\\e", RegistryValueKind.ExpandString);
            }
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Base + @"\Edit\Child"))
            {
                // The empty name sets Child's default value, checked at the end of EditValues.
                key.SetValue("", -1, RegistryValueKind.DWord);
            }
        }

        static void NewKey(string item, string name)
        {
            IAsyncResult ar = Ui.StartItem(item);
            // The name is typed and OK is clicked on the UI thread. Finish then waits for the menu
            // handler to finish creating the key.
            Ui.Modal<NewKeyDialog>(d => { d.textBox1.Text = name; d.AcceptButton.PerformClick(); });
            Ui.Finish(ar);
        }

        [Fact]
        public void NewKeyFromEveryMenuAndDuplicateName()
        {
            Harness.Run(Harness.NewRoot(), GetType(), "MakeBase", "NewKeys");
        }

        static void NewKeys()
        {
            Ui.Select(BasePath);
            // These four menu items all create a key under the selected node. They name them k0 to
            // k3 in order.
            string[] items = { "キーKToolStripMenuItem", "toolStripMenuItem2", "キーToolStripMenuItem", "キーToolStripMenuItem1" };
            for (int i = 0; i < items.Length; i++)
            {
                NewKey(items[i], "k" + i);
                // The item's name is the assertion message, so a failure shows which menu item did
                // not create a key.
                Assert.True(Ui.KeyExists(Base + @"\k" + i), items[i]);
            }
            string[] children = Ui.Do(() => Ui.Get<TreeView>("treeView1").SelectedNode.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            // The Edit key shows as "edit", so the tree is expected to list names in lower case.
            // The sort removes any dependence on node order.
            Assert.Equal(new[] { "edit", "k0", "k1", "k2", "k3" }, children.OrderBy(c => c));

            // 名前が空のあいだは OK できない
            IAsyncResult ar = Ui.StartItem("キーKToolStripMenuItem");
            // The OK button must follow textBox1: disabled when empty, enabled with text, and
            // disabled again when cleared.
            Ui.Modal<NewKeyDialog>(d =>
            {
                Assert.False(((Button)d.AcceptButton).Enabled);
                d.textBox1.Text = "x";
                Assert.True(((Button)d.AcceptButton).Enabled);
                d.textBox1.Text = "";
                Assert.False(((Button)d.AcceptButton).Enabled);
                d.CancelButton.PerformClick();
            });
            Ui.Finish(ar);

            ar = Ui.StartItem("キーKToolStripMenuItem");
            // "K0" differs from the existing k0 only in case, and the dialog is expected to reject
            // it as a duplicate.
            Ui.Modal<NewKeyDialog>(d => { d.textBox1.Text = "K0"; d.AcceptButton.PerformClick(); });
            Assert.Contains("「K0」 は既に存在します", Ui.Message(DialogResult.OK));
            Ui.Finish(ar);
        }

        [Fact]
        public void NewValueOfEveryKind()
        {
            Harness.Run(Harness.NewRoot(), GetType(), "MakeBase", "NewValues");
        }

        static void NewValues()
        {
            Ui.Select(BasePath);
            IAsyncResult ar = Ui.StartItem("ms_文字列値");
            Ui.Modal<StringDialog>(d => { d.textBox1.Text = "s"; d.textBox2.Text = "文字列"; d.AcceptButton.PerformClick(); });
            Ui.Finish(ar);
            ar = Ui.StartItem("tsmi_バイナリ値");
            Ui.Modal<BinaryDialog>(d => { d.textBox1.Text = "b"; d.binaryEditor1.setBytes("0a ff 10"); d.AcceptButton.PerformClick(); });
            Ui.Finish(ar);
            ar = Ui.StartItem("cms1_tsmi_新規_DWORD値");
            // radioButton1 makes textBox2 read as hexadecimal: "ff" is stored as 255, shown as
            // 0x000000ff (255) below.
            Ui.Modal<DWordDialog>(d => { d.textBox1.Text = "d"; d.radioButton1.Checked = true; d.textBox2.Text = "ff"; d.AcceptButton.PerformClick(); });
            Ui.Finish(ar);
            ar = Ui.StartItem("cms3_tsmi_新規_QWORD値");
            // 4294967296 is 2^32, one more than the DWORD maximum, so the QWORD's upper half is 1:
            // 0x0000000100000000.
            Ui.Modal<QWordDialog>(d => { d.textBox1.Text = "q"; d.textBox2.Text = "4294967296"; d.AcceptButton.PerformClick(); });
            Ui.Finish(ar);
            ar = Ui.StartItem("複数行文字列値MToolStripMenuItem");
            // The empty middle line triggers a message about empty strings, and the value is
            // stored without it as {"a", "b"}.
            Ui.Modal<MultiStrDialog>(d => { d.textBox1.Text = "m"; d.textBox2.Text = "a\r\n\r\nb\r\n"; d.AcceptButton.PerformClick(); });
            Assert.Contains("空の文字列", Ui.Message(DialogResult.OK));
            Ui.Finish(ar);
            ar = Ui.StartItem("toolStripMenuItem8");
            Ui.Modal<ExpandStrDialog>(d => { d.textBox1.Text = "e"; d.textBox2.Text = "C:\\y"; d.AcceptButton.PerformClick(); });
            Ui.Finish(ar);

            Assert.Equal(new[] { "REG_SZ", "文字列" }, Ui.Row("s").Skip(1));
            Assert.Equal(new[] { "REG_BINARY", "0a ff 10" }, Ui.Row("b").Skip(1));
            Assert.Equal(new[] { "REG_DWORD", "0x000000ff (255)" }, Ui.Row("d").Skip(1));
            Assert.Equal(new[] { "REG_QWORD", "0x0000000100000000 (4294967296)" }, Ui.Row("q").Skip(1));
            Assert.Equal(new[] { "REG_MULTI_SZ", "a b" }, Ui.Row("m").Skip(1));
            Assert.Equal(new[] { "REG_EXPAND_SZ", "C:\\y" }, Ui.Row("e").Skip(1));
            // The registry, not just the list, must hold the multi-string without the dropped
            // empty entry.
            Assert.Equal(new[] { "a", "b" }, (string[])Ui.Value(Base, "m"));

            ar = Ui.StartItem("文字列値ToolStripMenuItem");
            // "S" clashes with the existing "s" regardless of case, so the message appears and s
            // keeps 文字列.
            Ui.Modal<StringDialog>(d => { d.textBox1.Text = "S"; d.textBox2.Text = "x"; d.AcceptButton.PerformClick(); });
            Assert.Contains("「S」 は既に存在します", Ui.Message(DialogResult.OK));
            Ui.Finish(ar);
            Assert.Equal("文字列", Ui.Value(Base, "s"));
        }

        /// <summary>name の行を選んで、start（ダブルクリックや修正メニュー）で編集を始める</summary>
        static IAsyncResult Edit(string name, Func<IAsyncResult> start)
        {
            // Clearing the selection first leaves exactly one selected row, so the edit acts on
            // this value alone.
            Ui.Do(() =>
            {
                ListView list = Ui.Get<ListView>("listView1");
                list.SelectedItems.Clear();
                list.Items.Cast<ListViewItem>().First(i => i.Text == name).Selected = true;
            });
            return start();
        }

        static IAsyncResult DoubleClick()
        {
            // The handler is called directly with the list as sender, as a double-click on the
            // selected row would.
            return Ui.Start("listView1_DoubleClick", Ui.Get<ListView>("listView1"), EventArgs.Empty);
        }

        [Fact]
        public void EditDefaultAndEveryKind()
        {
            Harness.Run(Harness.NewRoot(), GetType(), "MakeBase", "EditValues");
        }

        static void EditValues()
        {
            Ui.Select(BasePath + @"\edit");
            // The default row exists even though Edit has no default value, and its dialog opens
            // with empty text.
            IAsyncResult ar = Edit("(既定)", DoubleClick);
            Ui.Modal<StringDialog>(d => { Assert.Equal("", d.textBox2.Text); d.textBox2.Text = "既定"; d.AcceptButton.PerformClick(); });
            Ui.Finish(ar);
            ar = Edit("s", () => Ui.StartItem("ms_修正"));
            Ui.Modal<StringDialog>(d => { Assert.Equal("古い", d.textBox2.Text); d.textBox2.Text = "新しい"; d.AcceptButton.PerformClick(); });
            Ui.Finish(ar);
            ar = Edit("b", () => Ui.StartItem("cms2_tsmi_修正"));
            Ui.Modal<BinaryDialog>(d => { Assert.Equal(new byte[] { 0x0a, 0xff }, d.binaryEditor1.getBytes()); d.binaryEditor1.setBytes("01 02"); d.AcceptButton.PerformClick(); });
            Ui.Finish(ar);
            ar = Edit("d", DoubleClick);
            // The dialog shows the stored -1 in signed decimal. 4294967294 is then stored as
            // 0xfffffffe, which the list shows in unsigned form.
            Ui.Modal<DWordDialog>(d => { Assert.Equal("-1", d.textBox2.Text); d.textBox2.Text = "4294967294"; d.AcceptButton.PerformClick(); });
            Ui.Finish(ar);
            ar = Edit("q", DoubleClick);
            // In hexadecimal mode, "10" means 16, shown as 0x0000000000000010 (16) below.
            Ui.Modal<QWordDialog>(d => { d.radioButton1.Checked = true; d.textBox2.Text = "10"; d.AcceptButton.PerformClick(); });
            Ui.Finish(ar);
            ar = Edit("m", DoubleClick);
            // The dialog shows each stored string followed by CRLF. The new text has no trailing
            // line break and must still split into x and y.
            Ui.Modal<MultiStrDialog>(d => { Assert.Equal("a\r\nb\r\n", d.textBox2.Text); d.textBox2.Text = "x\r\ny"; d.AcceptButton.PerformClick(); });
            Ui.Finish(ar);
            ar = Edit("e", DoubleClick);
            Ui.Modal<ExpandStrDialog>(d => { d.textBox2.Text = "D:\\z"; d.AcceptButton.PerformClick(); });
            Ui.Finish(ar);

            // The default value's row is expected first in the list, now showing REG_SZ with its
            // new data.
            Assert.Equal(new[] { "(既定)", "REG_SZ", "既定" }, Ui.Rows()[0]);
            Assert.Equal("新しい", Ui.Row("s")[2]);
            Assert.Equal("01 02", Ui.Row("b")[2]);
            Assert.Equal("0xfffffffe (4294967294)", Ui.Row("d")[2]);
            Assert.Equal("0x0000000000000010 (16)", Ui.Row("q")[2]);
            // The list joins the strings of a multi-string value with a space.
            Assert.Equal("x y", Ui.Row("m")[2]);
            Assert.Equal("D:\\z", Ui.Row("e")[2]);

            // 0x80000000 以上の DWORD の既定値
            Ui.Select(BasePath + @"\edit\child");
            // Unlike the edited d, this value, written by the registry API as -1, is expected in
            // signed form.
            Assert.Equal(new[] { "(既定)", "REG_DWORD", "0xffffffff (-1)" }, Ui.Rows()[0]);
        }

        /// <summary>name の行を選んで、ラベル編集を newName で確定する。message があれば、出たメッセージにそれがあること</summary>
        static void RenameValue(string name, string newName, string message = null)
        {
            // The list is fetched here for the label-edit arguments. Only the selection runs on
            // the UI thread.
            ListView list = Ui.Get<ListView>("listView1");
            int index = Ui.Do(() =>
            {
                list.SelectedItems.Clear();
                ListViewItem item = list.Items.Cast<ListViewItem>().First(i => i.Text == name);
                item.Selected = true;
                return item.Index;
            });
            // Calling the after-label-edit handler with the row index and new text acts as if an
            // in-place rename had just been confirmed.
            IAsyncResult ar = Ui.Start("listView1_AfterLabelEdit", list, new LabelEditEventArgs(index, newName));
            // ar is passed so that a rename ending without the expected box fails at once instead
            // of timing out.
            if (message != null) Assert.Contains(message, Ui.Message(DialogResult.OK, ar));
            Ui.Finish(ar);
        }

        [Fact]
        public void RenameAndDeleteValuesAndKeys()
        {
            Harness.Run(Harness.NewRoot(), GetType(), "MakeBase", "RenameAndDelete");
        }

        static void RenameAndDelete()
        {
            Ui.Select(BasePath + @"\edit");
            ListView list = Ui.Get<ListView>("listView1");
            // 値の名前の変更（F2 の後のラベル編集の確定）
            RenameValue("b", "b2");
            Assert.Null(Ui.Row("b"));
            Assert.Equal(new[] { "b2", "REG_BINARY", "0a ff" }, Ui.Row("b2"));
            // 展開可能な文字列は変数のまま
            RenameValue("e", "e2");
            // After the rename, the expandable string keeps its unexpanded %HOME% text and its
            // kind.
            Assert.Equal(new[] { "e2", "REG_EXPAND_SZ", "%HOME%\\e" }, Ui.Row("e2"));
            // ほかの値と同じ名前にはできない（その値は上書きされない）
            RenameValue("m", "S", "「S」 は既に存在します");
            // Both values must be unchanged after the refused rename: s is not overwritten, and m
            // keeps its name and data.
            Assert.Equal("古い", Ui.Value(Base + @"\Edit", "s"));
            Assert.Equal(new[] { "a", "b" }, (string[])Ui.Value(Base + @"\Edit", "m"));

            // 値を 1 つ削除
            IAsyncResult ar = Edit("s", () => Ui.StartItem("cms2_tsmi_削除"));
            // Deleting one value gives the singular confirmation text. The plural text for two
            // values is checked below.
            Assert.Contains("この値を削除しますか", Ui.Message(DialogResult.Yes));
            Ui.Finish(ar);
            Assert.Null(Ui.Row("s"));

            // 値を 2 つ削除（編集メニュー、リストにフォーカス）
            Ui.Do(() =>
            {
                // The list gets focus so that the Edit menu's delete acts on the selected values,
                // not on the tree's key.
                list.Focus();
                list.SelectedItems.Clear();
                foreach (ListViewItem item in list.Items) item.Selected = item.Text == "d" || item.Text == "q";
            });
            ar = Ui.StartItem("ms_削除");
            Assert.Contains("これらの値を削除しますか", Ui.Message(DialogResult.Yes));
            Ui.Finish(ar);
            Assert.Null(Ui.Row("d"));
            Assert.Null(Ui.Row("q"));
            // q must be gone from the registry as well as from the list.
            Assert.Null(Ui.Value(Base + @"\Edit", "q"));

            // ルートキーとマイ コンピュータは削除も名前の変更もできない
            foreach (string path in new[] { "マイ コンピュータ", @"マイ コンピュータ\HKEY_CURRENT_USER" })
            {
                Ui.Do(() =>
                {
                    TreeView tree = Ui.Get<TreeView>("treeView1");
                    // Nodes[0] is the root node, and its second child is expected to be
                    // HKEY_CURRENT_USER.
                    tree.SelectedNode = path.Contains("\\") ? tree.Nodes[0].Nodes[1] : tree.Nodes[0];
                    tree.Focus();
                });
                // These two handlers run when the menus open. The assertions below read the
                // Enabled states they leave.
                Ui.Call("OpenMenuStrip_Edit");
                Ui.Call("OpenMenuStrip_RegKeyRight");
                foreach (string item in new[] { "ms_削除", "ms_名前の変更", "cms3_tsmi_削除", "cms3_tsmi_名前の変更", "tsButton_削除" })
                {
                    // All five delete and rename commands must be disabled for both the root node
                    // and the hive node.
                    Assert.False(Ui.Do(() => Ui.Get<ToolStripItem>(item).Enabled), path + " " + item);
                }
            }

            // キーの削除（ツリーの右クリックメニュー）
            Ui.Select(BasePath + @"\edit");
            // The context menu's opening handler runs first, so its delete item is enabled for the
            // Edit key before it is clicked.
            Ui.Call("OpenMenuStrip_RegKeyRight");
            ar = Ui.StartItem("cms3_tsmi_削除");
            Assert.Contains("サブキーをすべて削除しますか", Ui.Message(DialogResult.Yes));
            Ui.Finish(ar);
            // Deleting Edit with its Child subkey must remove it from both the registry and the
            // tree, and leave the parent node in place.
            Assert.False(Ui.KeyExists(Base + @"\Edit"));
            Assert.False(Ui.NodeExists(BasePath + @"\edit"));
            Assert.True(Ui.NodeExists(BasePath));
        }
    }
}

/*
 * Starts the application through Harness.Run and checks the hive list, background loading under
 * HKEY_CLASSES_ROOT, how each value kind is shown, and that the last key and window bounds return
 * on the next start. WriteKinds prepares keys under HKEY_CLASSES_ROOT and HKEY_CURRENT_USER. The
 * restart test runs twice in one root, the second time with no setup, so it sees what the first
 * run left.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace RegPro.Tests
{
    public class StartTests
    {
        /// <summary>Main のとおりに起動し、ツリーと値の一覧を見る</summary>
        [Fact]
        public void StartShowsTreeAndEveryValueKind()
        {
            Harness.Run(Harness.NewRoot(), typeof(StartTests), "WriteKinds", "CheckTreeAndList");
        }

        /// <summary>終了時のキー、大きさと位置が次の起動で戻る</summary>
        [Fact]
        public void RestartRestoresLastKeySizeAndPosition()
        {
            // Both runs share root, which holds what the first run keeps when it ends.
            string root = Harness.NewRoot();
            Harness.Run(root, typeof(StartTests), "WriteKinds", "SelectAndMove");
            // A null setup keeps the keys written by the first run.
            Harness.Run(root, typeof(StartTests), null, "CheckRestored");
        }

        static void SelectAndMove()
        {
            Ui.Select(@"HKEY_CURRENT_USER\software\regprotest\kinds");
            // Set on the UI thread; the next run must restore exactly 40, 30, 700, 500.
            Ui.Do(() => Ui.Form.SetBounds(40, 30, 700, 500));
        }

        static void CheckRestored()
        {
            Assert.Equal(@"マイ コンピュータ\HKEY_CURRENT_USER\software\regprotest\kinds", Ui.SelectedPath());
            Assert.Equal("文字列", Ui.Row("str")[2]);
            Assert.Equal(new System.Drawing.Rectangle(40, 30, 700, 500), Ui.Do(() => Ui.Form.Bounds));
        }

        static void WriteKinds()
        {
            Harness.ClearRegistry();
            // ShellNew is later found without expanding, through background loading.
            Registry.ClassesRoot.CreateSubKey(@".regprotest\ShellNew").Close();
            // 1000 subkeys under .regprotestmany give the overlap check a count: each must appear
            // exactly once.
            for (int i = 0; i < 1000; i++)
            {
                Registry.ClassesRoot.CreateSubKey(@".regprotestmany\k" + i).Close();
            }
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RegProTest\Kinds"))
            {
                key.SetValue("", "既定の値");
                key.SetValue("str", "文字列", RegistryValueKind.String);
                key.SetValue("bin", new byte[] { 0x0a, 0xff }, RegistryValueKind.Binary);
                // -1 stored as a DWORD shows unsigned as 0xffffffff (4294967295).
                key.SetValue("dw", -1, RegistryValueKind.DWord);
                // 0x100000000 is 4294967296, one past the DWORD range, shown as a 16-digit hex
                // value.
                key.SetValue("qw", 0x100000000L, RegistryValueKind.QWord);
                key.SetValue("multi", new[] { "a", "b" }, RegistryValueKind.MultiString);
                key.SetValue("exp", "C:\\x", RegistryValueKind.ExpandString);
            }
        }

        static void CheckTreeAndList()
        {
            TreeView tree = Ui.Get<TreeView>("treeView1");
            string[] hives = Ui.Do(() => tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            Assert.Equal("マイ コンピュータ", Ui.Do(() => tree.Nodes[0].Text));
            Assert.Equal(new[] { "HKEY_CLASSES_ROOT", "HKEY_CURRENT_USER", "HKEY_LOCAL_MACHINE", "HKEY_USERS", "HKEY_CURRENT_CONFIG" }, hives);

            // 先読みの途中で HKEY_CLASSES_ROOT を展開しても、サブキーは 1 度ずつ並ぶ
            TreeNode many = null;
            // loaded reads the node's SubFoldersAdded field, which is true once its subkeys have
            // been filled in.
            Func<bool> loaded = () => many != null && Ui.Field<bool>(many, "SubFoldersAdded");
            Ui.WaitUntil(() => Ui.Do(() =>
            {
                TreeNode classes = tree.Nodes[0].Nodes[0];
                many = classes.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == ".regprotestmany");
                // Expands HKEY_CLASSES_ROOT once .regprotestmany has some children but is not yet
                // loaded, so the expansion overlaps the background load.
                if (many != null && many.Nodes.Count > 0 && !loaded()) classes.Expand();
                return many != null && many.Nodes.Count > 0;
            }), "HKEY_CLASSES_ROOT の先読みの始まり");
            Ui.WaitUntil(() => Ui.Do(loaded), "HKEY_CLASSES_ROOT の先読み");
            // A count of exactly 1000 means neither the expansion nor the background load added a
            // subkey twice.
            Assert.Equal(1000, Ui.Do(() => many.Nodes.Count));
            // HKEY_CLASSES_ROOT の下のキーのサブキーは、展開しなくても裏で読み込まれる
            Ui.WaitUntil(() => Ui.NodeExists(@"HKEY_CLASSES_ROOT\.regprotest\shellnew"), "HKEY_CLASSES_ROOT の先読み");

            Ui.Select(@"HKEY_CURRENT_USER\software\regprotest\kinds");
            string[][] rows = Ui.Rows();
            Assert.Equal(new[] { "(既定)", "REG_SZ", "既定の値" }, rows[0]);
            Assert.Equal(new[] { "REG_SZ", "文字列" }, Ui.Row("str").Skip(1));
            Assert.Equal(new[] { "REG_BINARY", "0a ff" }, Ui.Row("bin").Skip(1));
            Assert.Equal(new[] { "REG_DWORD", "0xffffffff (4294967295)" }, Ui.Row("dw").Skip(1));
            Assert.Equal(new[] { "REG_QWORD", "0x0000000100000000 (4294967296)" }, Ui.Row("qw").Skip(1));
            Assert.Equal(new[] { "REG_MULTI_SZ", "a b" }, Ui.Row("multi").Skip(1));
            Assert.Equal(new[] { "REG_EXPAND_SZ", "C:\\x" }, Ui.Row("exp").Skip(1));
            // The status label shows the full tree path of the selected key.
            Assert.Equal(@"マイ コンピュータ\HKEY_CURRENT_USER\software\regprotest\kinds", Ui.Do(() => Ui.Get<ToolStripStatusLabel>("tss_キー名").Text));
            // The window title ends with the selected key's last name in brackets.
            Assert.Equal("RegPro - [kinds]", Ui.Do(() => Ui.Form.Text));
        }
    }
}

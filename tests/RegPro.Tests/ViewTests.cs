/*
 * UI tests for the registry editor: key navigation and history, copying key names, refreshing,
 * toggling views, and exiting. Each public fact passes the name of a setup method and a scenario
 * method as strings to Harness.Run, so renaming MakeKeys or a scenario method needs the matching
 * string changed too. MakeKeys builds the same small tree under HKCU for every scenario. The
 * scenarios drive controls by their designer names and check the selected path, the list rows, the
 * clipboard and what is visible.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using RegPro.Dialog;
using Xunit;

namespace RegPro.Tests
{
    /// <summary>移動・履歴・キー名のコピー・最新の情報に更新・表示の切り替え・終了</summary>
    public class ViewTests
    {
        /// <summary>
        /// Lowercase on purpose: the keys are created as Software\RegProTest, and registry key
        /// names are case-insensitive, so the asserts expect the path as typed rather than as
        /// stored.
        /// </summary>
        const string BasePath = @"HKEY_CURRENT_USER\software\regprotest";

        static void MakeKeys()
        {
            // The registry is cleared first so keys left by an earlier run cannot add nodes or
            // values.
            Harness.ClearRegistry();
            Registry.CurrentUser.CreateSubKey(@"Software\RegProTest\A\B").Close();
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RegProTest\C"))
            {
                // The value on C lets Navigate check that the list shows the key's values once the
                // key is selected.
                key.SetValue("v", "値");
            }
        }

        static void Address(string path)
        {
            Ui.Do(() => Ui.Get<ToolStripComboBox>("tsCombo_キー").Text = path);
        }

        [Fact]
        public void AddressBoxAndHistory()
        {
            Harness.Run(Harness.NewRoot(), GetType(), "MakeKeys", "Navigate");
        }

        static void Navigate()
        {
            Address(BasePath + @"\a\b");
            Ui.Item("tsButton_移動");
            // The selected path carries the マイ コンピュータ root prefix, which the typed address does
            // not.
            Assert.Equal(@"マイ コンピュータ\" + BasePath + @"\a\b", Ui.SelectedPath());
            Address(BasePath + @"\c");
            // Return in the combo's KeyDown handler is expected to select the key just as the 移動
            // button does.
            Ui.Call("tsCombo_キー_KeyDown", Ui.Get<ToolStripComboBox>("tsCombo_キー"), new KeyEventArgs(Keys.Return));
            Assert.Equal(@"マイ コンピュータ\" + BasePath + @"\c", Ui.SelectedPath());
            Assert.Equal("値", Ui.Row("v")[2]);

            Ui.Item("tsButton_戻る", true);
            Assert.Equal(@"マイ コンピュータ\" + BasePath + @"\a\b", Ui.SelectedPath());
            Ui.Item("tsButton_進む", true);
            Assert.Equal(@"マイ コンピュータ\" + BasePath + @"\c", Ui.SelectedPath());
            Ui.Item("tsButton_上へ");
            // 上へ from \c selects its parent, the base key.
            Assert.Equal(@"マイ コンピュータ\" + BasePath, Ui.SelectedPath());
            // 戻るの履歴から選ぶ
            Ui.Do(() => Ui.Get<ToolStripSplitButton>("tsButton_戻る").DropDownItems.Cast<ToolStripItem>().First(i => (string)i.Tag == BasePath + @"\a\b").PerformClick());
            // The back history items hold the key path without the root prefix in their Tag.
            Assert.Equal(@"マイ コンピュータ\" + BasePath + @"\a\b", Ui.SelectedPath());

            Address(@"HKEY_CURRENT_USER\software\nothere");
            // The key does not exist, so the move is started and not waited on. The not-found
            // message must be answered with OK before Finish.
            IAsyncResult ar = Ui.StartItem("tsButton_移動");
            Assert.Contains("指定されたキーが見つかりません", Ui.Message(DialogResult.OK));
            Ui.Finish(ar);
        }

        static string ClipboardText()
        {
            return Ui.Do(() => Clipboard.GetText());
        }

        [Fact]
        public void CopyKeyNameAndRefresh()
        {
            Harness.Run(Harness.NewRoot(), GetType(), "MakeKeys", "CopyAndRefresh");
        }

        static void CopyAndRefresh()
        {
            Ui.Select(BasePath + @"\c");
            Ui.Item("ms_キー名のコピー");
            Assert.Equal(BasePath + @"\c", ClipboardText());
            Ui.Select(BasePath + @"\a");
            Ui.Item("cms3_tsmi_キー名のコピー");
            Assert.Equal(BasePath + @"\a", ClipboardText());
            // Unlike the two menu items, the status bar key name copies the path with the root
            // prefix.
            Ui.Call("statusStrip1_ItemClicked", Ui.Get<StatusStrip>("statusStrip1"), new ToolStripItemClickedEventArgs(Ui.Get<ToolStripItem>("tss_キー名")));
            Assert.Equal(@"マイ コンピュータ\" + BasePath + @"\a", ClipboardText());

            // プログラムの外で作ったキーと値が、最新の情報に更新で現れる
            Ui.Select(BasePath);
            // The key is created outside the program, so it only appears after a refresh.
            Registry.CurrentUser.CreateSubKey(@"Software\RegProTest\Outside").Close();
            Ui.Do(() => Ui.Get<TreeView>("treeView1").Focus());
            Ui.Item("ms_最新の情報に更新");
            Assert.True(Ui.NodeExists(BasePath + @"\outside"));
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\RegProTest", true))
            {
                key.SetValue("new", "新しい値");
            }
            Ui.Do(() => Ui.Get<ListView>("listView1").Focus());
            Ui.Item("ms_最新の情報に更新");
            Assert.Equal("新しい値", Ui.Row("new")[2]);
        }

        [Fact]
        public void ViewMenusVersionAndExit()
        {
            Harness.Run(Harness.NewRoot(), GetType(), "MakeKeys", "ViewsAndExit");
        }

        static void ViewsAndExit()
        {
            Assert.True(Ui.Do(() => Ui.Get<StatusStrip>("statusStrip1").Visible));
            Ui.Item("ms_ステータスバー");
            Assert.False(Ui.Do(() => Ui.Get<StatusStrip>("statusStrip1").Visible));
            Ui.Item("ms_ステータスバー");
            Assert.True(Ui.Do(() => Ui.Get<StatusStrip>("statusStrip1").Visible));
            Ui.Item("ms_ウィンドウ");
            Assert.False(Ui.Do(() => Ui.Get<Panel>("panel_under").Visible));
            Ui.Item("ms_ウィンドウ");
            Assert.True(Ui.Do(() => Ui.Get<Panel>("panel_under").Visible));

            Ui.Item("ms_バージョン情報");
            Ui.Modal<VersionDispDialog>(d =>
            {
                // The expected version text is fixed here and must follow the assembly version.
                Assert.Contains(d.Controls.Cast<Control>(), c => c.Text == "バージョン 1.0.0.0");
                d.Controls.OfType<Button>().First().PerformClick();
            });
            Ui.WaitUntil(() => !Ui.OpenForms().OfType<VersionDispDialog>().Any(), "バージョン情報が閉じること");

            // 終了すると temp フォルダが消える
            string temp = Ui.Get<string>("_APPLICATION_ROOT") + "\\temp";
            // The temp folder gets a file so the exit has to remove a non-empty folder.
            Directory.CreateDirectory(temp);
            File.WriteAllText(temp + "\\x.txt", "x");
            Ui.StartItem("regProの終了ToolStripMenuItem");
            // Exiting is expected to close every open form before the folder check.
            Ui.WaitUntil(() => Ui.OpenForms().Length == 0, "終了");
            Assert.False(Directory.Exists(temp));
        }
    }
}

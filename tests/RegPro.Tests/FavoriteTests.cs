/*
 * Tests the favorites menu over two launches of RegPro on the same folder. The first launch adds
 * favorites, opens one, retargets one, deletes one and adds folders. The second launch checks what
 * was kept. Right-clicks are sent by calling Form1's FavoriteItem_MouseDown handler directly. The
 * chosen context-menu item is then started without waiting, so the test can answer the dialog or
 * message box it opens.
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
    /// <summary>お気に入り：追加、選択、修正、削除、フォルダ、再起動後</summary>
    public class FavoriteTests
    {
        /// <summary>
        /// This is the tree path, in the lower case the tree shows. MakeKeys creates the keys under
        /// their mixed-case registry names.
        /// </summary>
        const string BasePath = @"HKEY_CURRENT_USER\software\regprotest";

        static void MakeKeys()
        {
            // This empties the test key first, so favorites keys left over from an earlier test
            // cannot appear in the tree.
            Harness.ClearRegistry();
            foreach (string name in new[] { "F1", "F2", "F3" })
            {
                Registry.CurrentUser.CreateSubKey(@"Software\RegProTest\" + name).Close();
            }
        }

        static void Add(string item, string key)
        {
            // Add needs the key selected first, because the confirmation message names the
            // selected key. For example, key "f1" gives 「f1」をお気に入りに追加しますか.
            Ui.Select(BasePath + @"\" + key);
            IAsyncResult ar = Ui.StartItem(item);
            Assert.Contains("「" + key + "」をお気に入りに追加しますか", Ui.Message(DialogResult.Yes, ar));
            Ui.Finish(ar);
        }

        /// <summary>お気に入りメニューの項目（区切りと「お気に入りに追加」を除く）</summary>
        static ToolStripMenuItem[] Favorites()
        {
            // Skip(1) assumes the add item is the first menu item left after OfType drops the
            // separators.
            return Ui.Do(() => Ui.Get<ToolStripMenuItem>("お気に入りToolStripMenuItem").DropDownItems.OfType<ToolStripMenuItem>().Skip(1).ToArray());
        }

        static ToolStripMenuItem Favorite(string text)
        {
            // First throws if no favorite has this text, so a missing favorite fails the test
            // here.
            return Favorites().First(i => i.Text == text);
        }

        /// <summary>お気に入りを右クリックして、右クリックメニューの item を選び始める</summary>
        static IAsyncResult RightClick(string text, string item)
        {
            ToolStripMenuItem favorite = Favorite(text);
            // The handler is called on the UI thread with the right button, which opens the
            // favorite's context menu for the item about to be clicked.
            Ui.Call("FavoriteItem_MouseDown", favorite, new MouseEventArgs(MouseButtons.Right, 1, 2, 2, 0));
            // StartItem returns without waiting, because these items open a modal or a message box
            // that the caller must answer.
            return Ui.StartItem(item);
        }

        static string Ini()
        {
            // The path stored in Form1 may use Windows separators, so backslashes are turned into
            // '/' before reading the file on this filesystem.
            return File.ReadAllText(Ui.Get<string>("_INI_FILE_PATH").Replace('\\', '/'));
        }

        [Fact]
        public void AddOpenEditDeleteAndFolders()
        {
            string root = Harness.NewRoot();
            // The setup step creates keys F1 to F3 before the program starts, so they are already
            // in the tree when UseFavorites runs.
            Harness.Run(root, GetType(), "MakeKeys", "UseFavorites");
            // The second launch reuses root and has no setup, so it starts from the registry and
            // app folder the first launch left behind.
            Harness.Run(root, GetType(), null, "FavoritesAfterRestart");
        }

        static void UseFavorites()
        {
            Add("ms_お気に入りに追加", "f1");
            // The three adds use two different menu items, the main menu and the tree context
            // menu, so both paths are covered.
            Add("cms3_tsmi_お気に入りに追加", "f2");
            Add("ms_お気に入りに追加", "f3");
            Assert.Equal(new[] { "f1", "f2", "f3" }, Favorites().Select(i => i.Text));
            // Each favorite is saved in the INI file as an index, a name and a key path. For
            // example, 000=f1 is followed by the f1 path.
            Assert.Contains("000=f1," + BasePath + @"\f1", Ini());

            // クリックでそのキーを選ぶ
            Ui.Select(BasePath);
            // A left click on f2 while the base key is selected must move the tree selection to
            // f2.
            Ui.Call("FavoriteItem_MouseDown", Favorite("f2"), new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
            Assert.Equal(@"マイ コンピュータ\" + BasePath + @"\f2", Ui.SelectedPath());

            // 参照先を修正：名前と、選択中のキーのボタンでパスを変える
            Ui.Select(BasePath + @"\f3");
            // f3 is selected before the edit opens. button3 fills textBox2 from the selected key,
            // so f2's target becomes f3's path.
            IAsyncResult ar = RightClick("f2", "cms4_tsmi_参照先を修正");
            Ui.Modal<EditKeyShortCutDialog>(d =>
            {
                Assert.Equal(BasePath + @"\f2", d.textBox2.Text);
                d.textBox1.Text = "二番";
                d.button3.PerformClick();
                d.AcceptButton.PerformClick();
            });
            Ui.Finish(ar);
            // Renaming f2 to 二番 and retargeting it to f3 both show up on the same menu item.
            Assert.Equal(BasePath + @"\f3", Favorite("二番").ToolTipText);

            // 1 つ削除してから追加しても、ほかのお気に入りはそのまま
            ar = RightClick("f1", "cms4_tsmi_削除");
            Assert.Contains("「f1」 をお気に入りから削除しますか", Ui.Message(DialogResult.Yes, ar));
            Ui.Finish(ar);
            Add("ms_お気に入りに追加", "f1");
            // The sort puts f1 last and f3 before it. So this checks that exactly these three
            // favorites exist, whatever order the menu lists them in.
            Assert.Equal(new[] { "二番", "f3", "f1" }, Favorites().Select(i => i.Text).OrderBy(t => t == "f1").ThenBy(t => t == "f3" ? 1 : 0));
            // After the retarget, both 二番 and f3 point at f3, and the re-added f1 points at f1.
            Assert.Equal(new[] { BasePath + @"\f3", BasePath + @"\f3", BasePath + @"\f1" }, new[] { "二番", "f3", "f1" }.Select(t => Favorite(t).ToolTipText));

            // フォルダの追加と削除
            foreach (string folder in new[] { "フォルダ", "残す" })
            {
                // Two folders are added. フォルダ is deleted below, and 残す stays so the second launch
                // can check that folders are saved.
                ar = RightClick("f3", "cms4_tsmi_フォルダを追加");
                Ui.Modal<NewKeyDialog>(d => { d.textBox1.Text = folder; d.AcceptButton.PerformClick(); });
                Ui.Finish(ar);
            }
            Assert.Equal("（なし）", Favorite("フォルダ").ToolTipText);
            // フォルダのクリックではキーは変わらない
            Ui.Call("FavoriteItem_MouseDown", Favorite("フォルダ"), new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
            // The selection is still f1 from the Add above, which shows that clicking a folder
            // does not navigate.
            Assert.Equal(@"マイ コンピュータ\" + BasePath + @"\f1", Ui.SelectedPath());
            ar = RightClick("フォルダ", "cms4_tsmi_削除");
            Assert.Contains("「フォルダ」 をお気に入りから削除しますか", Ui.Message(DialogResult.Yes, ar));
            Ui.Finish(ar);
            Assert.DoesNotContain(Favorites(), i => i.Text == "フォルダ");
            // The deleted folder must also be gone from the saved INI file, not only from the
            // menu.
            Assert.DoesNotContain("フォルダ=", Ini());
        }

        static void FavoritesAfterRestart()
        {
            // Only the set of names is checked here, sorted ordinally. It includes the folder 残す
            // and not the deleted フォルダ.
            Assert.Equal(new[] { "f1", "f3", "二番", "残す" }, Favorites().Select(i => i.Text).OrderBy(t => t, StringComparer.Ordinal));
            Ui.Call("FavoriteItem_MouseDown", Favorite("f1"), new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
            Assert.Equal(@"マイ コンピュータ\" + BasePath + @"\f1", Ui.SelectedPath());
        }
    }
}

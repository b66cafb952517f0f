/*
 * Checks savepoints: snapshots of a selected key or of the whole computer, kept under
 * tool/Savepoint in the application root, then compared with the live registry and imported back.
 * Both tests use MakeKeys, which builds SP, and Change, which alters it. Expected lists the
 * difference rows that Change must produce. A savepoint must exist before comparing or restoring.
 * Each of those operations opens a ComDifferenceDialog that is accepted, and its messages are
 * answered through the item's IAsyncResult.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using RegPro.Dialog;
using Xunit;

namespace RegPro.Tests
{
    /// <summary>セーブポイントの作成、差分検出、復元</summary>
    public class SavepointTests
    {
        const string Base = @"Software\RegProTest\SP";
        /// <summary>
        /// Base in the tree's full, lowercase form, as it appears in the key column of the
        /// difference rows.
        /// </summary>
        const string KeyPath = @"HKEY_CURRENT_USER\software\regprotest\sp";

        static void MakeKeys()
        {
            Harness.ClearRegistry();
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Base))
            {
                // The empty name sets the key's default value.
                key.SetValue("", "def");
                key.SetValue("keep", "a");
                key.SetValue("chg", "old");
                key.SetValue("del", "x");
                // Change deletes d,el, and Expected lists it as a single name with its comma.
                key.SetValue("d,el", "y");
            }
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Base + @"\Old"))
            {
                key.SetValue("", "old default");
            }
        }

        /// <summary>キー、値の追加・変更・削除、既定値の削除</summary>
        static void Change()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Base, true))
            {
                key.SetValue("add", "new");
                key.SetValue("chg", "new");
                key.DeleteValue("del");
                key.DeleteValue("d,el");
            }
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Base + @"\NewKey"))
            {
                key.SetValue("", "nk");
                key.SetValue("v", "nv");
            }
            // Bare has no values, so its default row shows (値の設定なし) as new data.
            Registry.CurrentUser.CreateSubKey(Base + @"\Bare").Close();
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Base + @"\Old", true))
            {
                // Expected gives this removed default the new data 削除されたキー.
                key.DeleteValue("");
            }
        }

        /// <summary>
        /// Starts a savepoint item, requires the creation message, then waits for the item to end.
        /// </summary>
        static void MakeSavePoint(string item)
        {
            IAsyncResult ar = Ui.StartItem(item);
            Assert.Contains("セーブポイントを作成しました", Ui.Message(DialogResult.OK, ar));
            Ui.Finish(ar);
        }

        /// <summary>差分検出の一覧（キー, 名前, 変更前, 変更後）。アイコンは画像であること</summary>
        static string[][] Compare(string item)
        {
            IAsyncResult ar = Ui.StartItem(item);
            // Accepts the savepoint dialog as it opens.
            Ui.Modal<ComDifferenceDialog>(d => d.AcceptButton.PerformClick());
            Assert.Contains("差分を検出しました", Ui.Message(DialogResult.OK, ar));
            Ui.Finish(ar);
            // Rows are sorted ordinally on key, a tab and name, so they line up with Expected
            // whatever the grid order. For example, d,el sorts before del because ',' (0x2C) is
            // below 'e', and KeyPath sorts before KeyPath\bare because it is a prefix.
            return Ui.Do(() => Ui.Get<DataGridView>("dgv_差分検出").Rows.Cast<DataGridViewRow>().Select(r =>
            {
                Assert.IsAssignableFrom<System.Drawing.Image>(r.Cells["icon4"].Value);
                return new[] { "key4", "name4", "pre_data4", "new_data4" }.Select(c => (string)r.Cells[c].Value).ToArray();
            }).OrderBy(r => r[0] + "\t" + r[1], StringComparer.Ordinal).ToArray());
        }

        /// <summary>
        /// Written in the ordinal order that Compare returns. A new key lists its default with
        /// 新しく作成されたキー as the previous data, and added or deleted values use 新しく作成された値 or 削除された値.
        /// </summary>
        static readonly string[][] Expected =
        {
            new[] { KeyPath, "add", "新しく作成された値", "new" },
            new[] { KeyPath, "chg", "old", "new" },
            new[] { KeyPath, "d,el", "y", "削除された値" },
            new[] { KeyPath, "del", "x", "削除された値" },
            new[] { KeyPath + @"\bare", "(既定)", "新しく作成されたキー", "(値の設定なし)" },
            new[] { KeyPath + @"\newkey", "(既定)", "新しく作成されたキー", "nk" },
            new[] { KeyPath + @"\newkey", "v", "新しく作成された値", "nv" },
            new[] { KeyPath + @"\old", "(既定)", "old default", "削除されたキー" },
        };

        [Fact]
        public void SavePointOfKeyDifferencesAndRestore()
        {
            // Fresh root; MakeKeys prepares the registry, then KeySavePoint runs.
            Harness.Run(Harness.NewRoot(), GetType(), "MakeKeys", "KeySavePoint");
        }

        static void KeySavePoint()
        {
            // セーブポイントがまだない
            IAsyncResult ar = Ui.StartItem("ms_差分検出");
            // With no savepoint yet, both comparing and restoring stop with the not-found message.
            Assert.Contains("セーブポイントが見つかりません", Ui.Message(DialogResult.OK, ar));
            Ui.Finish(ar);
            ar = Ui.StartItem("tsButton_復元");
            Assert.Contains("セーブポイントが見つかりません", Ui.Message(DialogResult.OK, ar));
            Ui.Finish(ar);

            Ui.Select(KeyPath);
            MakeSavePoint("cms3_tsmi_セーブポイント作成");
            // Each savepoint is a folder named by 14 digits, and a key savepoint holds exactly one
            // file.
            string[] points = Directory.GetDirectories(Ui.Get<string>("_APPLICATION_ROOT") + "/tool/Savepoint");
            Assert.Single(points);
            Assert.Matches(@"^\d{14}$", Path.GetFileName(points[0]));
            Assert.Single(Directory.GetFiles(points[0]));

            // Changes made after the savepoint are what the comparison must report.
            Change();
            Assert.Equal(Expected, Compare("ms_差分検出"));

            // 行のダブルクリックでそのキーと値を選ぶ
            DataGridView grid = Ui.Get<DataGridView>("dgv_差分検出");
            // The chg row is found by its name, not by its position in the grid.
            int row = Ui.Do(() => grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["name4"].Value == "chg").Index);
            // Double-clicks column 1 of that row; the handler must select KeyPath and the value
            // chg.
            Ui.Call("dgv_差分検出_CellMouseDoubleClick", grid, new DataGridViewCellMouseEventArgs(1, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
            Assert.Equal(@"マイ コンピュータ\" + KeyPath, Ui.SelectedPath());
            Assert.Equal(new[] { "chg" }, Ui.Do(() => Ui.Get<ListView>("listView1").SelectedItems.Cast<ListViewItem>().Select(i => i.Text).ToArray()));

            // 復元：変更・削除した値は戻り、追加したものは残る
            ar = Ui.StartItem("ms_復元");
            Ui.Modal<ComDifferenceDialog>(d => d.AcceptButton.PerformClick());
            // Restore first asks a Yes/No question; Yes must lead to the completion message.
            Assert.Contains("復元しますか", Ui.Message(DialogResult.Yes, ar));
            Assert.Contains("復元が完了しました", Ui.Message(DialogResult.OK, ar));
            Ui.Finish(ar);
            Assert.Equal("old", Ui.Value(Base, "chg"));
            Assert.Equal("x", Ui.Value(Base, "del"));
            Assert.Equal("new", Ui.Value(Base, "add"));
            Assert.Equal("old default", Ui.Value(Base + @"\Old", ""));
            // The value list shows the restored data, not the changed data.
            Assert.Equal("old", Ui.Row("chg")[2]);
            // NewKey, added after the savepoint, survives the restore.
            Assert.True(Ui.KeyExists(Base + @"\NewKey"));

            // diff が動かなければ、差分検出はそれを知らせる
            Ui.WithFailingTool("cmd", () => Assert.Contains("差分検出に失敗しました", Fail("ms_差分検出")));

            // セーブポイントを作成したキーが消えていると、差分検出はそれを知らせる
            Registry.CurrentUser.DeleteSubKeyTree(Base);
            // With SP deleted, comparing reports that the savepoint's key is missing.
            Assert.Contains("セーブポイントを作成したレジストリキーが見つかりません", Fail("ms_差分検出"));

            // インポートできないファイルのセーブポイントからの復元は、完了とは言わずに失敗を知らせる
            File.WriteAllText(Directory.GetFiles(points[0]).Single(), "壊れたファイル\r\n");
            ar = Ui.StartItem("ms_復元");
            Ui.Modal<ComDifferenceDialog>(d => d.AcceptButton.PerformClick());
            Assert.Contains("復元しますか", Ui.Message(DialogResult.Yes, ar));
            // After Yes, the import failure message must appear in place of the completion
            // message.
            Assert.Contains("インポートに失敗しました", Ui.Message(DialogResult.OK, ar));
            Ui.Finish(ar);
        }

        /// <summary>item でセーブポイントを選んで OK し、出たエラーの本文を返す</summary>
        static string Fail(string item)
        {
            IAsyncResult ar = Ui.StartItem(item);
            Ui.Modal<ComDifferenceDialog>(d => d.AcceptButton.PerformClick());
            // Taken before Ui.Finish, which waits for the item once the message is answered.
            string message = Ui.Message(DialogResult.OK, ar);
            Ui.Finish(ar);
            return message;
        }

        [Fact]
        public void SavePointOfWholeComputer()
        {
            // Fresh root; MakeKeys prepares the registry, then ComputerSavePoint runs.
            Harness.Run(Harness.NewRoot(), GetType(), "MakeKeys", "ComputerSavePoint");
        }

        static void ComputerSavePoint()
        {
            // エクスポートできないキー（外で消された）のセーブポイントは失敗を知らせ、何も残さない
            Ui.Select(KeyPath + @"\old");
            // Old stays selected in the tree but is deleted directly, so exporting it for the
            // savepoint fails.
            Registry.CurrentUser.DeleteSubKeyTree(Base + @"\Old");
            IAsyncResult ar = Ui.StartItem("ms_セーブポイント作成");
            Assert.Contains("セーブポイントの作成に失敗しました", Ui.Message(DialogResult.OK, ar));
            Ui.Finish(ar);
            // No savepoint folder may remain after the failed creation.
            Assert.Empty(Directory.GetDirectories(Ui.Get<string>("_APPLICATION_ROOT") + "/tool/Savepoint"));
            // Rebuilds the deleted Old before the whole-computer savepoint.
            MakeKeys();

            MakeSavePoint("tsButton_セーブポイント作成");
            string[] points = Directory.GetDirectories(Ui.Get<string>("_APPLICATION_ROOT") + "/tool/Savepoint");
            // A whole-computer savepoint holds five files, and comparing it after Change still
            // yields exactly the Expected rows.
            Assert.Equal(5, Directory.GetFiles(points.Single()).Length);
            Change();
            Assert.Equal(Expected, Compare("tsButton_差分検出"));
        }
    }
}

/*
 * Wires the main form's menu, toolbar, context-menu and grid events to helper methods on the same
 * partial Form1, so nearly every handler only forwards the call. The DropDownOpening and
 * context-menu Opening handlers recompute item states each time a menu opens, from whatever is
 * selected at that moment. The save point, compare and restore commands each have a toolbar entry
 * and a menu entry that reach the same helper. The compare-result grid turns a double-click or
 * Enter on a row into a jump: first to the key in its key4 column, then to the value named in its
 * name4 column.
 */
namespace RegPro
{
    using Microsoft.Win32;
    using RegPro.Library;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        #region [MenuStrip.Edit] 【Click】

        #region アイテムを追加（レジストリ：キー）のイベント
        /// <summary>
        /// 選択中のキーをお気に入りに追加する
        /// </summary>
        private void ms_お気に入りに追加_Click(object sender, EventArgs e)
        {
            AddFavorite();
        }
        #endregion

        #region アイテムを追加（レジストリ：エントリ）のイベント
        /// <summary>
        /// 選択中のキーをお気に入りに追加する
        /// </summary>
        private void cms3_tsmi_お気に入りに追加_Click(object sender, EventArgs e)
        {
            AddFavorite();
        }
        #endregion

        #region フォルダを追加（お気に入り）のイベント
        /// <summary>
        /// お気に入りにフォルダを追加する
        /// </summary>
        private void cms4_tsmi_フォルダを追加_Click(object sender, EventArgs e)
        {
            AddFavoriteFolder();
        }
        #endregion

        #region 参照先を修正のイベント
        /// <summary>
        /// 参照先を修正する
        /// </summary>
        private void cms4_tsmi_参照先を修正_Click(object sender, EventArgs e)
        {
            // The sender is the clicked favorites menu item, passed on so EditKeyShortCut acts on
            // that item; the cast throws if this handler is ever attached to something other than
            // a ToolStripMenuItem.
            EditKeyShortCut((ToolStripMenuItem)sender);
        }
        #endregion

        #region 削除（お気に入り）のイベント
        /// <summary>
        /// お気に入りから削除する
        /// </summary>
        private void cms4_tsmi_削除_Click(object sender, EventArgs e)
        {
            // Same cast as the edit handler above; the clicked item is handed to DeleteFavorite.
            DeleteFavorite((ToolStripMenuItem)sender);
        }
        #endregion
        #endregion

        #region [MenuStrip.Display] 【Click】
        #region RegPro2010_v100のバージョン情報を別フォームで表示
        /// <summary>
        /// バージョン情報を別フォームで表示
        /// </summary>
        private void ms_バージョン情報_Click(object sender, EventArgs e)
        {
            // A new dialog is created on every click and shown modeless with Show, so the main
            // form stays usable and several copies can be open at once.
            Dialog.VersionDispDialog f = new Dialog.VersionDispDialog();
            f.Show();
        }
        #endregion

        #region オンラインヘルプを表示
        /// <summary>
        /// オンラインヘルプを表示
        /// </summary>
        private void ms_RegProヘルプ_Click(object sender, EventArgs e)
        {
            // The address is read from the helpURL key of the INI settings section on each click
            // and handed to Process.Start; a missing key yields an empty string from
            // GetStringFromIni.
            System.Diagnostics.Process.Start(GetStringFromIni("settings", "helpURL"));
        }
        #endregion
        #endregion

        #region [ToolStripButton] 【ButtonClick】

        #region  戻るボタン
        /// <summary>
        /// 戻るボタンイベント
        /// </summary>
        private void tsButton_戻る_ButtonClick(object sender, EventArgs e)
        {
            // ButtonClick fires only for the button face and goes back one step; the drop-down
            // entries are separate menu items handled by BackHistoryItemClicked.
            BackRegHistory();
        }
        #endregion

        #region  進むボタン
        /// <summary>
        /// 進むボタンイベント
        /// </summary>
        private void tsButton_進む_ButtonClick(object sender, EventArgs e)
        {
            ForwardRegHistory();
        }
        #endregion
        #endregion

        #region [メニュー] 【DropDown】

        #region 「ファイル」にカーソルを合わせたときのイベント
        /// <summary>
        /// 新規（エントリ）と削除の可否状態と、削除の▲を制御する
        /// </summary>
        private void ファイルToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Each DropDownOpening handler runs every time its top-level menu is about to open, so
            // enabled states and marks follow the current selection without being kept in sync
            // anywhere else.
            OpenMenuStrip_File();
        }
        #endregion

        #region 「編集」にカーソルを合わせたときのイベント
        /// <summary>
        /// 削除（お気に入り）の▲を制御する
        /// </summary>
        private void 編集ToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            OpenMenuStrip_Edit();
        }
        #endregion

        #region 「表示」にカーソルを合わせたときの
        /// <summary>
        /// 検索ボックスの表示／非表示状態を制御する
        /// </summary>
        private void 表示ToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            OpenMenuStrip_Display();
        }
        #endregion

        #region 「お気に入り」にカーソルを合わせたときの
        /// <summary>
        /// アイテムを追加（レジストリ：キー）の可否状態と、追加（フォルダ）と削除の▲を制御する
        /// </summary>
        private void お気に入りToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            OpenMenuStrip_Favorite();
        }
        #endregion

        #region 「ツール」にカーソルを合わせた時のイベント
        /// <summary>
        /// 各メニューの可否状態を制御する
        /// </summary>
        private void ツールToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            OpenMenuStrip_Tool();
        }
        #endregion

        #region 「ヘルプ」にカーソルを合わせた時のイベント
        /// <summary>
        /// バージョン情報をポップアップ表示
        /// </summary>
        private void ヘルプToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            OpenMenuStrip_Help();
        }
        #endregion
        #endregion

        #region [ContextMenu] 【Opening】

        #region 「キー右クリック時レジストリエントリ右クリック」に対する右クリックメニュー
        /// <summary>
        /// レジストリエントリ右クリック状態の最終再確認
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // The CancelEventArgs is not passed on, so nothing here cancels the menu; the handlers
            // in this group only update the items before they appear.
            OpenMenuStrip_EntryRight();
        }
        #endregion

        #region 「レジストリエントリ領域右クリック時」に対する右クリックメニュー
        /// <summary>
        /// レジストリ「キー」領域右クリック状態の最終再確認
        /// </summary>
        private void contextMenuStrip2_Opening(object sender, CancelEventArgs e)
        {
            OpenMenuStrip_NoneRight();
        }
        #endregion

        #region 「キー右クリック時」に対する右クリックメニュー
        /// <summary>
        /// 選択ノードが、コンピュータ，以下HKEY_ か、判別する
        /// </summary>
        private void contextMenuStrip3_Opening(object sender, CancelEventArgs e)
        {
            OpenMenuStrip_RegKeyRight();
        }
        #endregion
        #endregion

        #region Event For ThisRegPro 【Click】

        #region セーブポイント作成のイベント
        /// <summary>
        /// セーブポイントを作成する
        /// </summary>
        private void tsButton_セーブポイント作成_Click(object sender, EventArgs e)
        {
            // The toolbar button always passes false, the same value the menu item below uses when
            // no key or only the computer root is selected.
            MakeSavePoint(false); //コンピューター実施
        }
        #endregion

        #region セーブポイント作成（メニューバー）のイベント
        /// <summary>
        /// セーブポイントを作成する（メニューバーから）
        /// </summary>
        private void ms_セーブポイント作成_Click(object sender, EventArgs e)
        {
            // Before the first selection SelectedNode is null, so this check has to come before
            // node.Text is read.
            if (treeView1.SelectedNode == null)
            {    //初期状態
                MakeSavePoint(false);
                return;
            }

            TreeNode node = treeView1.SelectedNode;
            // Only the computer root passes false; a hive or any deeper key passes true, matching
            // the right-click menu entry.
            if (node.Text.Equals(_MY_COMPUTER_STR))
            {
                MakeSavePoint(false);
            }
            else
            {
                MakeSavePoint(true);
            }

        }
        #endregion

        #region セーブポイント作成（右クリック）のイベント
        /// <summary>
        /// セーブポイントを作成する（右クリックから）
        /// </summary>
        private void cms3_tsmi_セーブポイント作成_Click(object sender, EventArgs e)
        {
            MakeSavePoint(true);
        }
        #endregion

        #region 差分検出のイベント
        /// <summary>
        /// 差分検出
        /// </summary>
        private void tsButton_差分検出_Click(object sender, EventArgs e)
        {
            CompareDifference();
        }
        #endregion

        #region 差分検出（メニューバー）のイベント
        /// <summary>
        /// 差分検出（メニューバーから）
        /// </summary>
        private void ms_差分検出_Click(object sender, EventArgs e)
        {
            CompareDifference();
        }
        #endregion

        #region 差分検出：ソートのイベント
        /// <summary>
        /// データグリッドビューのソートが発生した際ソート順序マークを表示するよう再描画
        /// </summary>
        private void dgv_差分検出_Sorted(object sender, EventArgs e)
        {
            dgv_差分検出.Refresh();
        }
        #endregion

        #region 差分検出：ダブルクリックのイベント
        /// <summary>
        /// 差分検出結果の任意の行にジャンプする
        /// </summary>
        private void dgv_差分検出_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex is -1 for the column header, so double-clicking a header does nothing. The
            // key jump runs first because FocusParticularKey reloads the value list that
            // FocusParticularEntry then searches.
            if (e.RowIndex > -1)
            {
                FocusParticularKey((string)this.dgv_差分検出["key4", e.RowIndex].Value, true);
                FocusParticularEntry((string)this.dgv_差分検出["name4", e.RowIndex].Value);
            }
        }
        #endregion

        #region 差分検出：セルにフォーカスのイベント
        /// <summary>
        /// 差分検出結果のセルにフォーカスがあったら選択状態にする
        /// </summary>
        private void dgv_差分検出_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Entering any cell selects its whole row, which keeps SelectedRows[0] in the KeyDown
            // handler pointing at the row of the current cell.
            this.dgv_差分検出.Rows[e.RowIndex].Selected = true;
        }
        #endregion

        #region 差分検出：Enterキーのイベント
        /// <summary>
        /// 差分検出結果で選択状態にある行にジャンプ
        /// </summary>
        private void dgv_差分検出_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // SuppressKeyPress also marks the key handled, so the grid's own Enter handling,
                // which moves to the next row, does not run before the jump.
                e.SuppressKeyPress = true;
                if (dgv_差分検出.SelectedRows.Count > 0)
                {
                    // If several rows are selected, only the first in SelectedRows is used.
                    int index = dgv_差分検出.SelectedRows[0].Index;
                    if (index > -1)
                    {
                        FocusParticularKey((string)this.dgv_差分検出["key4", index].Value, true);
                        FocusParticularEntry((string)this.dgv_差分検出["name4", index].Value);
                    }
                }
            }
        }
        #endregion

        #region 復元のイベント
        /// <summary>
        /// セーブポイントからレジストリを復元する
        /// </summary>
        private void tsButton_復元_Click(object sender, EventArgs e)
        {
            RollBackFromSavepoint();
        }
        #endregion

        #region 復元（メニューバー）のイベント
        /// <summary>
        /// セーブポイントからレジストリを復元する（メニューバーから）
        /// </summary>
        private void ms_復元_Click(object sender, EventArgs e)
        {
            RollBackFromSavepoint();
        }
        #endregion
        #endregion

        #region [ToolStripMenuItem]
        /// <summary>
        /// メニュー「ウィンドウ」をクリックしたときのイベント
        /// </summary>
        private void tsmi_ウィンドウ_CheckedChanged(object sender, EventArgs e)
        {
            // Visibility is read from ms_ウィンドウ rather than from the sender, so the panel follows
            // that item's check state whichever item raised the event.
            panel_under.Visible = ms_ウィンドウ.Checked;
        }
        #endregion

        #region debug
        private void toolStripButton11_Click(object sender, EventArgs e)
        {

        }
        #endregion

    }
}

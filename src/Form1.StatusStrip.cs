/*
 * Handles Enter in the data search grid and the status bar toggle on the main form.
 */
using Microsoft.Win32;
using System;
using System.Windows.Forms;

namespace RegPro
{
    public partial class Form1 : Form
    {
        private void dgv_検索_データ_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // Enter is marked handled so the grid does not act on it too. The first selected
                // row's column 0 key path and column 1 value name then go to the focus helpers.
                e.SuppressKeyPress = true;
                if (dgv_検索_データ.SelectedRows.Count > 0)
                {
                    int index = dgv_検索_データ.SelectedRows[0].Index;
                    if (index > -1)
                    {
                        FocusParticularKey((string)dgv_検索_データ[0, index].Value, true);
                        FocusParticularEntry((string)dgv_検索_データ[1, index].Value);
                    }
                }
            }
        }

        #region メニュー「ステータスバー」のチェック状態が変わったときのイベント
        /// <summary>
        /// ステータスバーの表示／非表示を切り替える
        /// </summary>
        private void ms_ステータスバー_CheckStateChanged(object sender, EventArgs e)
        {
            if (ms_ステータスバー.Checked)
            {
                this.statusStrip1.Visible = true;
            }
            else
            {
                this.statusStrip1.Visible = false;
            }
        }
        #endregion
    }
}

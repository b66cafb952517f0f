/*
 * Handles editing, renaming and deleting the registry values listed in listView1 for the key
 * selected in treeView1, and reads the raw bytes of value types that have no dedicated editor.
 * EditValue looks at the type column of the single selected row and hands off to a per-type
 * editor. Each operation turns the node's FullPath into a root name and subkey path with
 * SplitRegRootPath, then opens the shared RegObj field on that root. It shows a dialog, writes
 * through CreateNewSubValue or DeleteValue, reloads the list with LoadToListView and then closes
 * RegObj. Because every method reassigns RegObj, each one must open it and close it within the
 * same call.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using RegPro.Properties;

namespace RegPro
{
	/// <summary>
	/// Form1 の概要説明です。
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// ListView に表示された値を編集する。
		/// </summary>
		private void EditValue()
		{
			// Editing works on one row only: with zero or several rows selected the method falls
			// through and does nothing.
			int selectCount = this.listView1.SelectedItems.Count;
			if(selectCount == 1)
			{
				ListViewItem item = this.listView1.SelectedItems[0];
				// Row 0 is compared by reference to the first ListView item, so the default-value
				// row is recognised by its position, not by its label text.
				if(item.Equals(listView1.Items[0]))
				{
					//一行目は(既定)で名前は変更できないので編集は文字列値のみ
					EditKitei(item);
					return;
				}
				// Column 1 holds the type label that LoadToListView wrote, so dispatch relies on
				// those labels matching the _ENTRY_TYPE_* constants exactly.
				string valueType = item.SubItems[1].Text;
				string valueLabel;
				switch(valueType)
				{
					case _ENTRY_TYPE_STR:
						EditString(item);
						return;

					case _ENTRY_TYPE_BINARY:
						EditBinary(item);
						return;

					case _ENTRY_TYPE_EXPSTR:
						EditExpandStr(item);
						return;

					case _ENTRY_TYPE_MLTSTR:
						EditMultiStrValue(item);
						return;

					case _ENTRY_TYPE_DWORD:
						EditDWordValue(item);
						return;

					case _ENTRY_TYPE_QWORD:
						EditQWordValue(item);
						return;

					default:
						// Any type label without an editor ends here, and the value's name (column
						// 0) is put in front of the error text.
						valueLabel = item.SubItems[0].Text;
						MessageBox.Show(valueLabel + Resources.ERR_MSG_J_011 + "　　", "エラー",MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
				}
			}
		}

		/// <summary>
		/// (既定)の編集（文字列値の編集と同じ動き）
		/// 既定の場合だけ、値が無い時と取得できない時を判別する
		/// </summary>
		/// <param name="lvItem"></param>
		private void EditKitei(ListViewItem lvItem)
		{
			if(this.treeView1.SelectedNode == null)
			{
				return;
			}
			string key = this.treeView1.SelectedNode.FullPath;

			if(key.Equals(_MY_COMPUTER_STR))
			{
				//マイコンピュータノードは処理しない
				return;
			}
			// SplitRegRootPath yields the root name in keys[0] and the subkey path in keys[1];
			// only the case where both are empty counts as failure.
			string[] keys = SplitRegRootPath(key);

			if(keys[0].Equals("") && keys[1].Equals(""))
			{
				//キー名取得に失敗した
				return;
			}
			// Opening is done after the node checks, so returning early never leaves RegObj open.
			RegObj = new RegMTN(keys[0], true);

			Dialog.StringDialog dlg = new Dialog.StringDialog();
			
			dlg.textBox1.Text = _ENTRY_KITEI;
			// The list shows the _ENTRY_NONE placeholder when the default value has no data, and
			// that placeholder is turned into an empty box so it is not written back as real text.
			if(lvItem.SubItems[2].Text.Equals(_ENTRY_NONE))
			{
				dlg.textBox2.Text = "";
			}
			else
			{
				dlg.textBox2.Text = lvItem.SubItems[2].Text;
			}
			dlg.textBox1.ReadOnly = true;
			dlg.ActiveControl = dlg.textBox2;
			if(dlg.ShowDialog() == DialogResult.OK)
			{
				// Passing null as the value name makes the write target the key's default value
				// rather than a named one, and it is always stored as a String.
				RegObj.CreateNewSubValue(keys[1], null, dlg.textBox2.Text, RegistryValueKind.String);
				this.LoadToListView((Library.TreeNodeEx)this.treeView1.SelectedNode);
			}
			dlg.Dispose();

			RegObj.Close();
		}

		/// <summary>
		/// 文字列の編集
		/// </summary>
		/// <param name="lvItem"></param>
		private void EditString(ListViewItem lvItem)
		{
			if(this.treeView1.SelectedNode == null)
			{
				return;
			}
			string key = this.treeView1.SelectedNode.FullPath;
			
			if(key.Equals(_MY_COMPUTER_STR))
			{
				//マイコンピュータノードは処理しない
				return;
			}
			string[] keys = SplitRegRootPath(key);

			if(keys[0].Equals("") && keys[1].Equals(""))
			{
				//キー名取得に失敗した
				return;
			}
			RegObj = new RegMTN(keys[0], true);

			Dialog.StringDialog dlg = new Dialog.StringDialog();

			dlg.textBox1.Text = lvItem.SubItems[0].Text;
			dlg.textBox2.Text = lvItem.SubItems[2].Text;
			dlg.textBox1.ReadOnly = true;
			dlg.ActiveControl = dlg.textBox2;
			if(dlg.ShowDialog() == DialogResult.OK)
			{
				// The name comes from column 0 and the name box is read-only, so this rewrites the
				// same value in place with the edited text.
				RegObj.CreateNewSubValue(keys[1], lvItem.SubItems[0].Text, dlg.textBox2.Text, RegistryValueKind.String);
				this.LoadToListView((Library.TreeNodeEx)this.treeView1.SelectedNode);
			}
			dlg.Dispose();

			RegObj.Close();
		}

		/// <summary>
		/// バイナリ値の編集
		/// </summary>
		/// <param name="lvItem"></param>
		private void EditBinary(ListViewItem lvItem)
		{
			if(this.treeView1.SelectedNode == null)
			{
				return;
			}
			string key = this.treeView1.SelectedNode.FullPath;
			
			if(key.Equals(_MY_COMPUTER_STR))
			{
				//マイコンピュータノードは処理しない
				return;
			}
			string[] keys = SplitRegRootPath(key);

			if(keys[0].Equals("") && keys[1].Equals(""))
			{
				//キー名取得に失敗した
				return;
			}
			RegObj = new RegMTN(keys[0], true);

			Dialog.BinaryDialog dlg = new Dialog.BinaryDialog();

			dlg.textBox1.Text = lvItem.SubItems[0].Text;
			// _ENTRY_BINARY_NONE is the placeholder for empty binary data, and in that case the
			// editor starts empty.
			if(!lvItem.SubItems[2].Text.Equals(_ENTRY_BINARY_NONE))
			{
				//バイナリデータ変更（setBytes()で大文字にされるため最初から大文字化させとく）
				dlg.binaryEditor1.setBytes(lvItem.SubItems[2].Text.ToUpper());
			}
			dlg.textBox1.ReadOnly = true;
			dlg.ActiveControl = dlg.binaryEditor1;
			if(dlg.ShowDialog() == DialogResult.OK)
			{
				// getBytes() supplies the bytes written as Binary; the dialog's text is not parsed
				// here.
				RegObj.CreateNewSubValue(keys[1], lvItem.SubItems[0].Text, dlg.binaryEditor1.getBytes(), RegistryValueKind.Binary);
				this.LoadToListView((Library.TreeNodeEx)this.treeView1.SelectedNode);
			}
			dlg.Dispose();

			RegObj.Close();
		}

		/// <summary>
		/// 展開可能な文字列の編集
		/// </summary>
		/// <param name="lvItem"></param>
		private void EditExpandStr(ListViewItem lvItem)
		{
			if(this.treeView1.SelectedNode == null)
			{
				return;
			}
			string key = this.treeView1.SelectedNode.FullPath;
			
			if(key.Equals(_MY_COMPUTER_STR))
			{
				//マイコンピュータノードは処理しない
				return;
			}
			string[] keys = SplitRegRootPath(key);

			if(keys[0].Equals("") && keys[1].Equals(""))
			{
				//キー名取得に失敗した
				return;
			}
			RegObj = new RegMTN(keys[0], true);

			Dialog.ExpandStrDialog dlg = new Dialog.ExpandStrDialog();

			dlg.textBox1.Text = lvItem.SubItems[0].Text;
			dlg.textBox2.Text = lvItem.SubItems[2].Text;
			dlg.textBox1.ReadOnly = true;
			dlg.ActiveControl = dlg.textBox2;
			if(dlg.ShowDialog() == DialogResult.OK)
			{
				RegObj.CreateNewSubValue(keys[1], lvItem.SubItems[0].Text, dlg.textBox2.Text, RegistryValueKind.ExpandString);
				this.LoadToListView((Library.TreeNodeEx)this.treeView1.SelectedNode);
			}
			dlg.Dispose();

			RegObj.Close();
		}

		/// <summary>
		/// 複数の文字列
		/// </summary>
		/// <param name="lvItem"></param>
		private void EditMultiStrValue(ListViewItem lvItem)
		{
			if(this.treeView1.SelectedNode == null)
			{
				return;
			}
			string key = this.treeView1.SelectedNode.FullPath;
			
			if(key.Equals(_MY_COMPUTER_STR))
			{
				//マイコンピュータノードは処理しない
				return;
			}
			string[] keys = SplitRegRootPath(key);

			if(keys[0].Equals("") && keys[1].Equals(""))
			{
				//キー名取得に失敗した
				return;
			}
			RegObj = new RegMTN(keys[0], true);

			// The data is read again from the registry instead of from column 2, so that each
			// element arrives as a separate string.
			string[] values = (string[])RegObj.GetSubValueData(keys[1], lvItem.SubItems[0].Text);

			Dialog.MultiStrDialog dlg = new Dialog.MultiStrDialog();
			dlg.textBox1.Text = lvItem.SubItems[0].Text;
			dlg.textBox2.Text = "";
			// Each element becomes one line, so {"a","b"} shows as "a\r\nb\r\n".
			foreach(string val in values)
			{
				dlg.textBox2.Text += val + "\r\n";
			}
			dlg.textBox1.ReadOnly = true;
			dlg.ActiveControl = dlg.textBox2;
			if(dlg.ShowDialog() == DialogResult.OK)
			{
				string str = dlg.textBox2.Text;
				// Normalising to '\n' before splitting means that both CRLF and bare LF line
				// breaks separate the entries.
				str = str.Replace("\r\n", "\n");
				string[] strArr = TrimEndStrArray(str.Split('\n'));	//末尾の空要素は削除

				ArrayList strList = new ArrayList();
				bool warningFlg = false;

				// Empty lines inside the text are dropped and the warning flag is set: for
				// instance "a","","b" is saved as {"a","b"} and the user is told about it.
				foreach(string st in strArr)
				{
					if(st.Equals(""))
					{
						warningFlg = true;
						continue;
					}
					strList.Add(st);
				}
				string[] strData = new string[strList.Count];
				for(int i = 0; i < strList.Count; i++)
				{
					strData[i] = strList[i] as string;
				}
				if(warningFlg)
				{
					// The resource text is split on a comma into two parts, which are shown as two
					// lines of the message.
					string[] msg = Resources.ERR_MSG_J_002.Split(',');
					MessageBox.Show(msg[0] + "　　\r\n" + msg[1], "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				RegObj.CreateNewSubValue(keys[1], lvItem.SubItems[0].Text, strData, RegistryValueKind.MultiString);
				this.LoadToListView((Library.TreeNodeEx)this.treeView1.SelectedNode);
			}
			dlg.Dispose();

			RegObj.Close();
		}

		/// <summary>
		/// 32ビット符号なし整数値の編集
		/// </summary>
		/// <param name="lvItem"></param>
		private void EditDWordValue(ListViewItem lvItem)
		{
			if(this.treeView1.SelectedNode == null)
			{
				return;
			}
			string key = this.treeView1.SelectedNode.FullPath;
			
			if(key.Equals(_MY_COMPUTER_STR))
			{
				//マイコンピュータノードは処理しない
				return;
			}
			string[] keys = SplitRegRootPath(key);

			if(keys[0].Equals("") && keys[1].Equals(""))
			{
				//キー名取得に失敗した
				return;
			}
			RegObj = new RegMTN(keys[0], true);

			Dialog.DWordDialog dlg = new Dialog.DWordDialog();

			dlg.textBox1.Text = lvItem.SubItems[0].Text;
			// Convert.ToString formats the stored number for the dialog's textBox2.
			dlg.textBox2.Text = System.Convert.ToString(RegObj.GetSubValueData(keys[1], lvItem.SubItems[0].Text));
			dlg.textBox1.ReadOnly = true;
			dlg.ActiveControl = dlg.textBox2;
			if(dlg.ShowDialog() == DialogResult.OK)
			{
				// ToInt32 with base 16 accepts up to eight hex digits and reads them as a signed
				// bit pattern: "FFFFFFFF" gives -1, so every 32-bit value fits in an int.
				int res = System.Convert.ToInt32(dlg.textBox3.Text, 16);
				RegObj.CreateNewSubValue(keys[1], lvItem.SubItems[0].Text, res, RegistryValueKind.DWord);
				this.LoadToListView((Library.TreeNodeEx)this.treeView1.SelectedNode);
			}
			dlg.Dispose();

			RegObj.Close();
		}

		/// <summary>
		/// 64ビット符号なし整数値の編集
		/// </summary>
		/// <param name="lvItem"></param>
		private void EditQWordValue(ListViewItem lvItem)
		{
			if(this.treeView1.SelectedNode == null)
			{
				return;
			}
			string key = this.treeView1.SelectedNode.FullPath;
			
			if(key.Equals(_MY_COMPUTER_STR))
			{
				//マイコンピュータノードは処理しない
				return;
			}
			string[] keys = SplitRegRootPath(key);

			if(keys[0].Equals("") && keys[1].Equals(""))
			{
				//キー名取得に失敗した
				return;
			}
			RegObj = new RegMTN(keys[0], true);

			Dialog.QWordDialog dlg = new Dialog.QWordDialog();

			dlg.textBox1.Text = lvItem.SubItems[0].Text;
			dlg.textBox2.Text = System.Convert.ToString(RegObj.GetSubValueData(keys[1], lvItem.SubItems[0].Text));
			dlg.textBox1.ReadOnly = true;
			dlg.ActiveControl = dlg.textBox2;
			if(dlg.ShowDialog() == DialogResult.OK)
			{
				// The same holds for 64 bits: "FFFFFFFFFFFFFFFF" parses to -1 as a long.
				long res = System.Convert.ToInt64(dlg.textBox3.Text, 16);
				RegObj.CreateNewSubValue(keys[1], lvItem.SubItems[0].Text, res, RegistryValueKind.QWord);
				this.LoadToListView((Library.TreeNodeEx)this.treeView1.SelectedNode);
			}
			dlg.Dispose();

			RegObj.Close();
		}

		/// <summary>
		/// ListView の項目名を編集後、項目の値を引き継いで編集後の新しい項目を作る
		/// </summary>
		/// <param name="afterLabel"></param>
		private void AfterEditListViewItem(string afterLabel)
		{
			// A null label means the in-place label edit was cancelled or left unchanged, so there
			// is nothing to rename.
			if(this.treeView1.SelectedNode == null || afterLabel == null)
			{
				//ノードが何も選択されていないか、項目名が変更されていない
				return;
			}
			string key = this.treeView1.SelectedNode.FullPath;
			
			if(key.Equals(_MY_COMPUTER_STR))
			{
				//マイコンピュータノードは処理しない
				return;
			}
			string[] keys = SplitRegRootPath(key);

			if(keys[0].Equals("") && keys[1].Equals(""))
			{
				//キー名取得に失敗した
				return;
			}

			if(this.listView1.SelectedItems.Count == 1)
			{
				string oldLabel = this.listView1.SelectedItems[0].Text;
				RegObj = new RegMTN(keys[0], true);

				// 名前の重複チェック（ほかの値と同じ名前なら、その値を上書きしない）
				foreach(string s in RegObj.GetListSubValueNames(keys[1]))
				{
					// The comparison ignores case, matching how the registry treats value names,
					// and the old name itself is skipped. Renaming "Foo" to "FOO" therefore goes
					// ahead, while renaming to "bar" when "Bar" exists is rejected.
					if(!s.Equals(oldLabel) && afterLabel.ToLower().Equals(s.ToLower()))
					{
						RegObj.Close();
						MessageBox.Show("「" + afterLabel + "」 " + Resources.ERR_MSG_J_001 + "　　", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
						// Reloading the list puts the old label back on the row, since the rename
						// was refused.
						this.LoadToListView((Library.TreeNodeEx)this.treeView1.SelectedNode);
						return;
					}
				}

				// Data and type are captured before the delete, because after it the old value no
				// longer exists to read from.
				object res = RegObj.GetSubValueData(keys[1], oldLabel);
				RegistryValueKind resKind = RegObj.GetSubValueType(keys[1], oldLabel);

				// A rename is a delete followed by a create under the new name with the same data
				// and kind.
				RegObj.DeleteValue(keys[1], oldLabel);
				RegObj.CreateNewSubValue(keys[1], afterLabel, res, resKind);
				RegObj.Close();
				this.LoadToListView((Library.TreeNodeEx)this.treeView1.SelectedNode);
			}
		}

		/// <summary>
		/// ListView に表示されている値の削除
		/// </summary>
		private void DeleteValue()
		{
			if(this.treeView1.SelectedNode == null)
			{
				return;
			}
			string key = this.treeView1.SelectedNode.FullPath;

			if(key.Equals(_MY_COMPUTER_STR))
			{
				//マイコンピュータノードは処理しない
				return;
			}

			string[] msgArr;
			// The confirmation text depends on how many rows are selected: a resource holding
			// title and body separated by a comma, with msgArr[0] as the title.
			if(this.listView1.SelectedItems.Count == 1)			//一項目選択
			{
				msgArr = Resources.CFM_MSG_J_001.Split(',');
			}
			else		//複数項目選択
			{
				msgArr = Resources.CFM_MSG_J_002.Split(',');
			}
			if(MessageBox.Show(msgArr[1] + "　　", msgArr[0], MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				foreach(ListViewItem selectLvItem in this.listView1.SelectedItems)
				{
					string[] keys = SplitRegRootPath(key);
					string valueLabel = selectLvItem.SubItems[0].Text;

					if(keys[0].Equals("") && keys[1].Equals("") && valueLabel.Equals(""))
					{
						//キー名取得に失敗した
						continue;
					}
					// RegObj is opened and closed once for each selected row, and the list is
					// reloaded only after all of the deletes.
					RegObj = new RegMTN(keys[0], true);

					RegObj.DeleteValue(keys[1], valueLabel);
					RegObj.Close();
				}
				this.LoadToListView((Library.TreeNodeEx)this.treeView1.SelectedNode);
			}
		}

		/// <summary>
		/// 未知の型を取得する
		/// </summary>
		/// <param name="rootKey"></param>
		/// <param name="subKey"></param>
		/// <param name="valueName"></param>
		/// <returns></returns>
		private string[] GetUnknownValue(string rootKey, string subKey, string valueName)
		{
			// Kept outside the try block so that finally can close the handle; 0 means nothing was
			// opened.
			UInt32 hActionKey = 0;
			try
			{
				UInt32 rootKeyType = 0;

				// The constants are the predefined Win32 root-key handles. A root name that
				// matches none of the cases leaves the handle at 0.
				switch(rootKey)
				{
					case _HKEY_CLASSES_ROOT:
						rootKeyType = 0x80000000;
						break;

					case _HKEY_CURRENT_USER:
						rootKeyType = 0x80000001;
						break;

					case _HKEY_LOCAL_MACHINE:
						rootKeyType = 0x80000002;
						break;

					case _HKEY_USERS:
						rootKeyType = 0x80000003;
						break;

					case _HKEY_CURRENT_CONFIG:
						rootKeyType = 0x80000005;
						break;
				}
				// 0x01 is KEY_QUERY_VALUE, so the key is opened for reading values only. The
				// return code is ignored, so hActionKey stays 0 if the open fails.
				RegOpenKeyEx(rootKeyType, subKey, 0, 0x01, ref hActionKey);

				UInt32 valueLength = 0;
				UInt32 regType = 0;
				string[] ret = null;

				unsafe
				{  // この属性を付加して unsafe(危険なコードの意)コードを使用可能にする必要がある　このファイルではProjectのプロパティからこれを可能にしている
					// Passing a null buffer makes the API report only the size in valueLength. The
					// second call then fills a buffer of exactly that size.
					RegQueryValueEx(hActionKey, valueName, 0, out regType, (byte*)null, ref valueLength); // 最初にバッファサイズを取得
					Byte[] value = new Byte[valueLength];

					// Pinning value[0] requires at least one byte, so a value of zero length
					// throws here and the catch returns null.
					fixed(byte* buf = &( value[0]))
					{
						RegQueryValueEx(hActionKey, valueName, 0, out regType, buf, ref valueLength); // バッファへ値を取り出します
					}
					ret = new string[valueLength];
					
					for(int i = 0; i < valueLength; i++)
					{
						// Each byte becomes two lowercase hex digits, so {0x0A, 0xFF} ends up as
						// "0a ff" after the join below.
						ret[i] = value[i].ToString("X2").ToLower();
					}
				}

				//未解決のレジストリの型を取得する
				string valueStr = "";
				// Only the listed type codes get a name. Code 7 and any other code leave valueStr
				// empty, which callers receive as an empty type label.
				switch(regType)
				{
					case 0:
						valueStr = "REG_NONE";
						break;

					case 6:
						valueStr = "REG_LINK";
						break;

					case 8:
						valueStr = "REG_RESOURCE_LIST";
						break;

					case 9:
						valueStr = "REG_FULL_RESOURCE_DESCRIPTOR";
						break;

					case 10:
						valueStr = "REG_RESOURCE_REQUIREMENTS_LIST";
						break;

					case 7:
					default:
						break;
				}

				// The result is a pair: the type name in [0] and the space-separated hex bytes in
				// [1].
				return new string[] {valueStr, String.Join(" ", ret)};
			}
			catch(Exception)
			{
				// Any exception, including one from the buffer step, turns into a null result, and
				// callers need to check for that.
				return null;
			}
			finally
			{
				// 開いたキーを閉じる
				if(hActionKey != 0)
				{
					RegCloseKey(hActionKey);
				}
			}
		}

		/// <summary>
		/// 使用中のリソースを解放する
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Managed components are disposed only when called from Dispose() and not from a
			// finalizer. The base class still releases the window handle in both cases.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

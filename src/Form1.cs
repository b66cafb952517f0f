/*
 * Compares each saved registry export in a chosen savepoint folder with a fresh reg.exe export of
 * the same key, and builds and extends the favourites menu from an INI file. For the comparison,
 * both exports are rewritten to temporary files and diff.exe is run on them through cmd. Its
 * normal-format output is then parsed hunk by hunk, and the hunk line numbers are used as indexes
 * back into the two rewritten files to find each line's key and default value. Results go into the
 * dgv_差分検出 grid, which is cleared once and then filled from every file of the savepoint. The
 * favourites code reads the favorite_folder and favorite_item INI sections: folders list item ids,
 * and items hold "name,path" values. AddFavorite writes each new item under the lowest free
 * three-digit id.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.Diagnostics;
using RegPro.Properties;
using RegPro;
using RegPro.Dialog;

namespace RegPro {
	public partial class Form1 : Form {

		#region ■メソッド
		
		/// <summary>
		/// 指定したセーブポイントを比較するメソッド
		/// </summary>
		private void CompareDifference() {
			// インポート/エクスポートファイル格納ディレクトリ
			string saveDirPath = _APPLICATION_ROOT + "\\tool\\Savepoint";
			string diffPath = _APPLICATION_ROOT + "\\tool";
			
			// セーブポイント選択ダイアログ
			ComDifferenceDialog dialog = new ComDifferenceDialog();
			// The dialog icon comes from shell32.dll under the system root, and the savepoint
			// folder is handed to the dialog through the combo box's Tag.
			dialog.Icon = GetIconFromDLL(_SYSTEM_ROOT + "\\shell32.dll", 171, true);
			dialog.comboBox1.Tag = saveDirPath;

			// Only an OK result runs the comparison; an Ignore result shows an error instead, and
			// any other result just closes the dialog.
			if (dialog.ShowDialog() == DialogResult.OK) {

				// 差分一覧をクリアする
				dgv_差分検出.Rows.Clear();

				// コンボボックスから選択されたセーブポイント情報ファイルのパス
				string saveFilePath = saveDirPath + "\\" + dialog.CreateFileName(dialog.comboBox1.Text);
				
				// ファイルの配列
				string[] fileList = Directory.GetFiles(saveFilePath);
				
				// ファイルの数だけ繰り返します
				foreach (string filePath in fileList) {
					// 比較データ1
					string data1 = saveDirPath + "\\tmp_pre.txt";
					// 比較データ2
					string data2 = saveDirPath + "\\tmp_now.txt";
					// 比較結果
					string result = saveDirPath + "\\tmp_result.txt";

					// セーブポイントファイルからレジストリキーを取得
					StreamReader sr = new StreamReader(filePath, Encoding.GetEncoding(932));
					// Reads until the first line starting with '[', which is the first key of the
					// export; if no line does, listData keeps the last line read, or stays empty
					// for an empty file.
					string listData = "";
					while (sr.Peek() > -1) {
						listData = sr.ReadLine();
						if (listData.StartsWith("[")) {
							break;
						}
					}
					sr.Close();
					sr.Dispose();
					
					// キーから [] を削除
					string registryKey = listData.TrimStart('[').TrimEnd(']');
					
					// セーブポイント生成時の状態
					string preCmd = "export \"" + registryKey + "\" \"" + data2 + "\"";

					// セーブポイントを生成したキーをエクスポート
					try {
						// reg.exe exports the current state of that key into tmp_now.txt,
						// overwriting any earlier file, so it can be diffed against the snapshot.
						// A failed export (the key no longer exists) reaches the catch below.
						if (RunRegCMD(preCmd) != 0) {
							throw new IOException(registryKey);
						}
					}
					catch (Exception) {
						// A missing key ends the whole comparison at this file; rows already added
						// for earlier files stay in the grid, but the closing summary message is
						// not shown.
						MessageBox.Show(Properties.Resources.ERR_MSG_J_009 + "　　\r\nセーブポイントを作成したレジストリキーが見つかりません。　　", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
						dialog.Dispose();
						return;
					}

					// 比較データ1をtmpファィルに保存
					sr = new StreamReader(filePath, Encoding.GetEncoding(932));
					string fileData1 = sr.ReadToEnd();
					// reg.exe wraps long hex values by ending a line with a backslash and
					// indenting the next one by two spaces, and removing that sequence puts each
					// value back on one line. diff then runs on these rewritten files, so its line
					// numbers match the arrays built from them below.
					fileData1 = fileData1.Replace("\\\r\n  ", "");
					sr.Close();
					File.WriteAllText(data1, fileData1, Encoding.GetEncoding(932));

					// 比較データ2をtmpファィルに保存
					sr = new StreamReader(data2, Encoding.GetEncoding(932));
					string fileData2 = sr.ReadToEnd();
					fileData2 = fileData2.Replace("\\\r\n  ", "");
					sr.Close();
					// The fresh export is rewritten in place with the same joining, so both sides
					// are treated alike.
					File.WriteAllText(data2, fileData2, Encoding.GetEncoding(932));
					
					// diff.exeのコマンド
					string diffCmd = "/c diff.exe ";
					// The paths are relative to the tool folder, which ExecuteCMD receives as its
					// working directory, and name the same folder as saveDirPath.
					string option = "-a Savepoint\\"
					                + Path.GetFileName(data1) + " Savepoint\\"
					                + Path.GetFileName(data2) + " > Savepoint\\"
					                + Path.GetFileName(result);

					// diff.exeを実行
					try {
						// cmd /c carries out the '>' redirection, which is what writes diff's
						// output into the result file.
						Process diffProcess = Process.Start(ExecuteCMD(diffPath, diffCmd + option));
						diffProcess.WaitForExit();
						// diff exits with 0 (same) or 1 (different); anything else, such as cmd
						// not finding diff.exe, is a failure.
						int diffExitCode = diffProcess.ExitCode;
						diffProcess.Close();
						diffProcess.Dispose();
						if (diffExitCode > 1) {
							throw new IOException(result);
						}
					}
					catch (Exception) {
						// A diff failure ends the whole comparison with an error, after the
						// temporary files and the dialog are released.
						File.Delete(data1);
						File.Delete(data2);
						File.Delete(result);
						dialog.Dispose();
						MessageBox.Show(Properties.Resources.ERR_MSG_J_009 + "　　", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					// If any of the three files is missing, this savepoint file adds nothing and
					// only the cleanup after this block runs; File.Delete does not fail on a file
					// that does not exist.
					if (File.Exists(result) && File.Exists(data1) && File.Exists(data2)) {
						// 比較結果ファイルを生成できたら次の行へ
						string tmpData;
						sr = new StreamReader(result, Encoding.GetEncoding(932));
						tmpData = sr.ReadToEnd();
						sr.Close();

						// 比較結果ファイルに内容がある場合は一覧に表示する
						if (!tmpData.Equals("")) {
							// Normal diff output ends with a line break, so the last element is an
							// empty string; it falls into the header branch at the bottom of the
							// loop, which is what flushes the tables left over from the last hunk.
							string[] resData = tmpData.Replace("\r\n", "\n").Split('\n');
							sr = new StreamReader(data1, Encoding.GetEncoding(932));
							string preData = sr.ReadToEnd();
							sr.Close();
							sr = new StreamReader(data2, Encoding.GetEncoding(932));
							string nowData = sr.ReadToEnd();
							sr.Close();
							// Element k holds line k+1 of the file, so a 1-based diff line number
							// used as an index points at the line after that line, and the number
							// minus one points at the line itself.
							string[] data1_datas = preData.Replace("\r\n", "\n").Split('\n');
							string[] data2_datas = nowData.Replace("\r\n", "\n").Split('\n');
							
							// flg is the kind of the current hunk (1 add, 2 change, 3 delete, 0
							// none), diffFlg is its header line, and cnt is the position of the
							// current '<' or '>' line within its side of the hunk.
							int flg = 0;
							string diffFlg = "";
							int cnt = 0;
							// Both tables live for one change hunk: proTable maps a removed key
							// line to its old default value, and nowTable maps "key line,name" to
							// an old value. Entries still present when the hunk ends are reported
							// as deleted.
							Hashtable proTable = new Hashtable(); // 差異変更値ハッシュテーブル
							Hashtable nowTable = new Hashtable(); // 差異変更値ハッシュテーブル
							
							for (int i = 0; i < resData.Length; i++) {
								if (resData[i].StartsWith("> ")){
									// 追加
									if (flg == 1) {
										// For an add header such as "5a6,7", the part after 'a' is
										// the new-file range, so drr[0] is "6".
										string[] drr = diffFlg.Split('a')[1].Split(',');
										char[] separator = new char[] {'='};
										// With "5a6,7", the first '>' line gives num 6 and the
										// second gives 7; each is the index of the line after the
										// current one in data2_datas.
										int num = Convert.ToInt32(drr[0]) + cnt++;
										string value = resData[i].Substring(2);

										// Blank lines and a line holding only a quote are skipped,
										// though they still advance cnt.
										if (!value.Equals("") && !value.Equals("\"")) {
											
											if(value.StartsWith("[")) {

												#region キー

												// キーを追加
												
												// バックアップ値
												string orgValue = "";
												// Scans forward from the line after the key until
												// the next key line or the end, and takes the first
												// line starting with '@', the key's default value.
												// Example: a key at index 5, "\"A\"=..." at 6 and
												// "@=\"x\"" at 7 gives orgValue "@=\"x\"".
												while (true) {
													int stopNum = num++;
													if (stopNum < data2_datas.Length) {
														if (!data2_datas[stopNum].StartsWith("[")) {
															if (data2_datas[stopNum].StartsWith("@")) {
																orgValue = data2_datas[stopNum];
																break;
															}
															continue;
														}
													}
													break;
												}
												
												// When no default value is found, _ENTRY_NONE is
												// used; otherwise only the text after the first '='
												// is kept, so "@=\"x\"" becomes "\"x\"".
												if (orgValue.Equals("")) {
													orgValue = _ENTRY_NONE;
												}
												else {
													orgValue = orgValue.Split(separator, 2)[1];
												}
												
												// バックアップ値を差分一覧に追加
												dgv_差分検出.Rows.Add();
												// In this method image 13 marks added rows, 14 marks
												// changed rows and 15 marks deleted rows.
												dgv_差分検出["icon4", dgv_差分検出.Rows.Count - 1].Value = imageList2.Images[13];
												dgv_差分検出["key4", dgv_差分検出.Rows.Count - 1].Value = TrimBlockBracket(value);
												// Key rows carry _ENTRY_KITEI as their name, the
												// same name a "@" value line is given below, so the
												// duplicate check treats a key's default value and
												// the key row as one entry.
												dgv_差分検出["name4", dgv_差分検出.Rows.Count - 1].Value = _ENTRY_KITEI;
												dgv_差分検出["pre_data4", dgv_差分検出.Rows.Count - 1].Value = "新しく作成されたキー";
												dgv_差分検出["new_data4", dgv_差分検出.Rows.Count - 1].Value = ValueFormat(orgValue);
												dgv_差分検出.Rows[dgv_差分検出.Rows.Count - 1].Height = 20;

												#endregion
												
											}
											else {

												#region エントリ値

												// エントリ値を追加
												
												// キー
												string parentKey = "";
												
												// 最初に見つかった'['になるまで行を戻る
												while (true) {
													// Walks back to the nearest key line. num starts one
													// past the value line, so the first check reads the
													// value line itself and then goes on upward; if no
													// key line is found down to index 0, parentKey stays
													// empty.
													int preLine = num--;
													if (preLine > 0) {
														if (!data2_datas[num].StartsWith("[")) {
															continue;
														}
														parentKey = data2_datas[num];
														break;
													}
													break;
												}
												
												// 値データ
												string regName = "";
												string regValue = "";
												
												// 値に分解
												regName = value.Split(separator, 2)[0].Trim('"');
												if (regName.Equals("@")) {
													regName = _ENTRY_KITEI;
												}
												regValue = value.Split(separator, 2)[1];
												
												// 追加データのキーと名前が同じものが
												// 既に存在するか
												bool isNew = true;
												// Looks through every row already in the grid,
												// including rows from earlier savepoint files, for
												// the same key and name; a match means no new row is
												// added.
												for (int j = 0; j < dgv_差分検出.Rows.Count; j++) {
													if (dgv_差分検出["key4", j].Value.Equals(TrimBlockBracket(parentKey))
													    && dgv_差分検出["name4", j].Value.Equals(regName)) {
														isNew = false;
													}
												}
												
												if (isNew) {
													dgv_差分検出.Rows.Add();
													dgv_差分検出["icon4", dgv_差分検出.Rows.Count - 1].Value = imageList2.Images[13];
													dgv_差分検出["key4", dgv_差分検出.Rows.Count - 1].Value = TrimBlockBracket(parentKey);
													dgv_差分検出["name4", dgv_差分検出.Rows.Count - 1].Value = regName;
													dgv_差分検出["pre_data4", dgv_差分検出.Rows.Count - 1].Value = "新しく作成された値";
													dgv_差分検出["new_data4", dgv_差分検出.Rows.Count - 1].Value = ValueFormat(regValue);
													dgv_差分検出.Rows[dgv_差分検出.Rows.Count - 1].Height = 20;
												}

												#endregion

											}
										}

										
									}
									// 変更
									else if (flg == 2) {
										// For a change hunk such as "7,9c7,10", the part after 'c'
										// is the new-file range, so ">" lines index data2_datas.
										// The "<" lines of the hunk use the part before 'c' and
										// index data1_datas.
										string[] drr = diffFlg.Split('c')[1].Split(',');
										char[] separator = new char[] {'='};
										// cnt was reset by the "---" line, so the first '>' line
										// starts again at the first number of the new range.
										int num = Convert.ToInt32(drr[0]) + cnt++;
										string value = resData[i].Substring(2);

										if (!value.Equals("") && !value.Equals("\"")) {

											if(value.StartsWith("[")) {

												#region キー

												// キーを変更
												
												// バックアップ値
												string orgValue = "";
												while (true) {
													int stopNum = num++;
													// Same forward scan as in the add branch, giving the
													// key's current default value.
													if (stopNum < data2_datas.Length) {
														if (!data2_datas[stopNum].StartsWith("[")) {
															if (data2_datas[stopNum].StartsWith("@")) {
																orgValue = data2_datas[stopNum];
																break;
															}
															continue;
														}
													}
													break;
												}
												
												if (orgValue.Equals("")) {
													orgValue = _ENTRY_NONE;
												}
												else {
													orgValue = orgValue.Split(separator, 2)[1];
												}
												
												// バックアップ値を差分一覧に追加
												if (proTable.ContainsKey(value)) {
													string preValue = Convert.ToString(proTable[value]);
													
													// 差異があるか
													if (!preValue.Equals(orgValue)) {
														dgv_差分検出.Rows.Add();
														dgv_差分検出["icon4", dgv_差分検出.Rows.Count - 1].Value = imageList2.Images[14];
														dgv_差分検出["key4", dgv_差分検出.Rows.Count - 1].Value = TrimBlockBracket(value);
														dgv_差分検出["name4", dgv_差分検出.Rows.Count - 1].Value = _ENTRY_KITEI;
														dgv_差分検出["pre_data4", dgv_差分検出.Rows.Count - 1].Value = ValueFormat(preValue);
														dgv_差分検出["new_data4", dgv_差分検出.Rows.Count - 1].Value = ValueFormat(orgValue);
														dgv_差分検出.Rows[dgv_差分検出.Rows.Count - 1].Height = 20;
													}
													
													// Removed so that whatever is left in proTable when
													// the hunk ends is reported as a deleted key at the next
													// hunk header.
													proTable.Remove(value);
												}
												else {
													dgv_差分検出.Rows.Add();
													dgv_差分検出["icon4", dgv_差分検出.Rows.Count - 1].Value = imageList2.Images[13];
													dgv_差分検出["key4", dgv_差分検出.Rows.Count - 1].Value = TrimBlockBracket(value);
													dgv_差分検出["name4", dgv_差分検出.Rows.Count - 1].Value = _ENTRY_KITEI;
													dgv_差分検出["pre_data4", dgv_差分検出.Rows.Count - 1].Value = "新しく作成されたキー";
													dgv_差分検出["new_data4", dgv_差分検出.Rows.Count - 1].Value = ValueFormat(orgValue);
													dgv_差分検出.Rows[dgv_差分検出.Rows.Count - 1].Height = 20;
												}

												#endregion

											}
											else {

												#region エントリ値

												// エントリ値を変更
												
												// キー
												string parentKey = "";
												
												// 最初に見つかった'['になるまで行を戻る
												while (true) {
													int preLine = num--;
													if (preLine > 0) {
														if (!data2_datas[num].StartsWith("[")) {
															continue;
														}
														parentKey = data2_datas[num];
														break;
													}
													break;
												}
												
												// 値データ
												string regName = "";
												string regValue = "";
												
												// 値に分解
												regName = value.Split(separator, 2)[0].Trim('"');
												if (regName.Equals("@")) {
													regName = _ENTRY_KITEI;
												}
												regValue = value.Split(separator, 2)[1];
												
												// 比較用テーブルのキー
												string check_key = parentKey + "," + regName;
												
												// 追加データのキーと名前が同じものが
												// 既に存在するか
												bool isNew = true;
												for (int j = 0; j < dgv_差分検出.Rows.Count; j++) {
													if (dgv_差分検出["key4", j].Value.Equals(TrimBlockBracket(parentKey))
													    && dgv_差分検出["name4", j].Value.Equals(regName)) {
														isNew = false;
													}
												}
												
												if (isNew) {
													// A matching old value makes this a changed row
													// showing the old and new values, and the entry is
													// removed so it is not also listed as deleted.
													if (nowTable.ContainsKey(check_key)) {
														dgv_差分検出.Rows.Add();
														dgv_差分検出["icon4", dgv_差分検出.Rows.Count - 1].Value = imageList2.Images[14];
														dgv_差分検出["key4", dgv_差分検出.Rows.Count - 1].Value = TrimBlockBracket(parentKey);
														dgv_差分検出["name4", dgv_差分検出.Rows.Count - 1].Value = regName;
														dgv_差分検出["pre_data4", dgv_差分検出.Rows.Count - 1].Value = ValueFormat(Convert.ToString(nowTable[check_key]));
														dgv_差分検出["new_data4", dgv_差分検出.Rows.Count - 1].Value = ValueFormat(regValue);
														dgv_差分検出.Rows[dgv_差分検出.Rows.Count - 1].Height = 20;
														nowTable.Remove(check_key);
													}
													else {
														dgv_差分検出.Rows.Add();
														dgv_差分検出["icon4", dgv_差分検出.Rows.Count - 1].Value = imageList2.Images[13];
														dgv_差分検出["key4", dgv_差分検出.Rows.Count - 1].Value = TrimBlockBracket(parentKey);
														dgv_差分検出["name4", dgv_差分検出.Rows.Count - 1].Value = regName;
														dgv_差分検出["pre_data4", dgv_差分検出.Rows.Count - 1].Value = "新しく作成された値";
														dgv_差分検出["new_data4", dgv_差分検出.Rows.Count - 1].Value = ValueFormat(regValue);
														dgv_差分検出.Rows[dgv_差分検出.Rows.Count - 1].Height = 20;
													}
												}

												#endregion

											}
										}
									}
								}
								// 削除
								else if (resData[i].StartsWith("< ")) {
									// 変更
									if (flg == 2) {
										// diff prints all '<' lines of a change hunk before its
										// '>' lines, so proTable and nowTable are filled here
										// before the '>' branch above reads them.
										string[] drr = diffFlg.Split('c')[0].Split(',');
										char[] separator = new char[] {'='};
										int num = Convert.ToInt32(drr[0]) + cnt++;
										string value = resData[i].Substring(2);

										if (!value.Equals("") && !value.Equals("\"")) {
											if(value.StartsWith("[")) {
												
												#region キー

												// 変更されるキー

												// オリジナル値
												string orgValue = "";
												// Same forward scan as for added keys, but over the
												// old file, so orgValue is the key's default value
												// at savepoint time.
												while (true) {
													int stopNum = num++;
													if (stopNum < data1_datas.Length) {
														if (!data1_datas[stopNum].StartsWith("[")) {
															if (data1_datas[stopNum].StartsWith("@")) {
																orgValue = data1_datas[stopNum];
																break;
															}
															continue;
														}
													}
													break;
												}
												
												if (orgValue.Equals("")) {
													orgValue = _ENTRY_NONE;
												}
												else {
													orgValue = orgValue.Split(separator, 2)[1];
												}
												
												// オリジナル値を比較用テーブルに追加
												proTable.Add(value, orgValue);

												#endregion
												
											}
											else {

												#region エントリ値

												// エントリ値を変更
												
												// キー
												string parentKey = "";
												
												// 最初に見つかった'['になるまで行を戻る
												while (true) {
													// The backward walk to the enclosing key runs over
													// the old file here.
													int preLine = num--;
													if (preLine > 0) {
														if (!data1_datas[num].StartsWith("[")) {
															continue;
														}
														parentKey = data1_datas[num];
														break;
													}
													break;
												}
												
												// 値データ
												string regName = "";
												string regValue = "";
												
												// 値に分解
												regName = value.Split(separator, 2)[0].Trim('"');
												if (regName.Equals("@")) {
													regName = _ENTRY_KITEI;
												}
												regValue = value.Split(separator, 2)[1];
												
												// 追加データのキーと名前が同じものが
												// 既に存在するか
												bool isNew = true;
												// A value whose key and name are already in the grid
												// is not stored, so it is neither matched nor listed
												// as deleted later.
												for (int j = 0; j < dgv_差分検出.Rows.Count; j++) {
													if (dgv_差分検出["key4", j].Value.Equals(TrimBlockBracket(parentKey))
													    && dgv_差分検出["name4", j].Value.Equals(regName)) {
														isNew = false;
													}
												}
												
												// The key is built as parentKey + "," + regName and
												// split on the first comma where the deleted values
												// are listed. A comma in the
												// key path therefore shifts the split.
												if (isNew) {
													// オリジナル値を比較用テーブルに追加
													nowTable.Add(parentKey + "," + regName, regValue);
												}

												#endregion

											}
										}
									}
									// 削除
									else if (flg == 3) {
										// For a delete header such as "8,9d7", the part before 'd'
										// is the old-file range, so num starts at 8 and indexes
										// data1_datas.
										string[] drr = diffFlg.Split('d')[0].Split(',');
										char[] separator = new char[] {'='};
										int num = Convert.ToInt32(drr[0]) + cnt++;
										string value = resData[i].Substring(2);

										if (!value.Equals("") && !value.Equals("\"")) {
											if(value.StartsWith("[")) {

												#region キー

												// 削除されるキー
												
												// オリジナル値
												string orgValue = "";
												while (true) {
													int stopNum = num++;
													if (stopNum < data1_datas.Length) {
														if (!data1_datas[stopNum].StartsWith("[")) {
															if (data1_datas[stopNum].StartsWith("@")) {
																orgValue = data1_datas[stopNum];
																break;
															}
															continue;
														}
													}
													break;
												}
												
												if (orgValue.Equals("")) {
													orgValue = _ENTRY_NONE;
												}
												else {
													orgValue = orgValue.Split(separator, 2)[1];
												}
												
												// A deleted key shows its old default value on the
												// pre side.
												dgv_差分検出.Rows.Add();
												dgv_差分検出["icon4", dgv_差分検出.Rows.Count - 1].Value = imageList2.Images[15];
												dgv_差分検出["key4", dgv_差分検出.Rows.Count - 1].Value = TrimBlockBracket(value);
												dgv_差分検出["name4", dgv_差分検出.Rows.Count - 1].Value = _ENTRY_KITEI;
												dgv_差分検出["pre_data4", dgv_差分検出.Rows.Count - 1].Value = ValueFormat(orgValue);
												dgv_差分検出["new_data4", dgv_差分検出.Rows.Count - 1].Value = "削除されたキー";
												dgv_差分検出.Rows[dgv_差分検出.Rows.Count - 1].Height = 20;

												#endregion
												
											}
											else {

												#region エントリ値

												// エントリ値を削除
												
												// キー
												string parentKey = "";
												
												// 最初に見つかった'['になるまで行を戻る
												while (true) {
													int preLine = num--;
													if (preLine > 0) {
														if (!data1_datas[num].StartsWith("[")) {
															continue;
														}
														parentKey = data1_datas[num];
														break;
													}
													break;
												}
												
												// 値データ
												string regName = "";
												string regValue = "";
												
												// 値に分解
												regName = value.Split(separator, 2)[0].Trim('"');
												if (regName.Equals("@")) {
													regName = _ENTRY_KITEI;
												}
												regValue = value.Split(separator, 2)[1];
												
												// 追加データのキーと名前が同じものが
												// 既に存在するか
												bool isNew = true;
												for (int j = 0; j < dgv_差分検出.Rows.Count; j++) {
													if (dgv_差分検出["key4", j].Value.Equals(TrimBlockBracket(parentKey))
													    && dgv_差分検出["name4", j].Value.Equals(regName)) {
														isNew = false;
													}
												}
												
												// Deleted values use the same duplicate check as
												// added ones.
												if (isNew) {
													dgv_差分検出.Rows.Add();
													dgv_差分検出["icon4", dgv_差分検出.Rows.Count - 1].Value = imageList2.Images[15];
													dgv_差分検出["key4", dgv_差分検出.Rows.Count - 1].Value = TrimBlockBracket(parentKey);
													dgv_差分検出["name4", dgv_差分検出.Rows.Count - 1].Value = regName;
													dgv_差分検出["pre_data4", dgv_差分検出.Rows.Count - 1].Value = ValueFormat(regValue);
													// A deleted "@" value is labelled as a deleted key,
													// not as a deleted value.
													if(regName.Equals(_ENTRY_KITEI)) {
														dgv_差分検出["new_data4", dgv_差分検出.Rows.Count - 1].Value = "削除されたキー";
													}
													else {
														dgv_差分検出["new_data4", dgv_差分検出.Rows.Count - 1].Value = "削除された値";
													}
													dgv_差分検出.Rows[dgv_差分検出.Rows.Count - 1].Height = 20;
												}

												#endregion

											}
										}
									}
								}
								else if (resData[i].StartsWith("---")) {
									// The "---" line separates the old and new sides of a change
									// hunk; resetting cnt makes the '>' lines count from the start
									// of the new range.
									cnt = 0;
								}
								else {
									// Any other line is a hunk header or the trailing empty
									// string. Keys and values left over from the previous change
									// hunk had no '>' counterpart, so they are listed as deleted
									// before the new hunk starts.
									if (proTable != null) {
										// 削除分を追加
										foreach (DictionaryEntry de in proTable) {
											dgv_差分検出.Rows.Add();
											dgv_差分検出["icon4", dgv_差分検出.Rows.Count - 1].Value = imageList2.Images[15];
											dgv_差分検出["key4", dgv_差分検出.Rows.Count - 1].Value = TrimBlockBracket(Convert.ToString(de.Key));
											dgv_差分検出["name4", dgv_差分検出.Rows.Count - 1].Value = _ENTRY_KITEI;
											dgv_差分検出["pre_data4", dgv_差分検出.Rows.Count - 1].Value = ValueFormat(Convert.ToString(de.Value));
											dgv_差分検出["new_data4", dgv_差分検出.Rows.Count - 1].Value = "削除されたキー";
											dgv_差分検出.Rows[dgv_差分検出.Rows.Count - 1].Height = 20;
										}
									}
									if (nowTable != null) {
										// 削除分を追加
										foreach (DictionaryEntry de in nowTable) {
											string key = Convert.ToString(de.Key);
											// Splits on the first comma only, so
											// "[HKEY_CURRENT_USER\\X],Name" gives the key line and
											// "Name".
											string[] keyName = key.Split(new char[] { ',' }, 2);
											string oKey = keyName[0];
											string oName = keyName[1];
											string oValue = Convert.ToString(de.Value);
											
											dgv_差分検出.Rows.Add();
											dgv_差分検出["icon4", dgv_差分検出.Rows.Count - 1].Value = imageList2.Images[15];
											dgv_差分検出["key4", dgv_差分検出.Rows.Count - 1].Value = TrimBlockBracket(oKey);
											dgv_差分検出["name4", dgv_差分検出.Rows.Count - 1].Value = oName;
											dgv_差分検出["pre_data4", dgv_差分検出.Rows.Count - 1].Value = ValueFormat(oValue);
											dgv_差分検出["new_data4", dgv_差分検出.Rows.Count - 1].Value = "削除された値";
											dgv_差分検出.Rows[dgv_差分検出.Rows.Count - 1].Height = 20;
										}
									}
									
									// Each hunk starts with empty tables and cnt at 0.
									proTable = new Hashtable();
									nowTable = new Hashtable();
									cnt = 0;
									// 差分検出
									if (resData[i].Contains("a")) {
										flg = 1;
										diffFlg = resData[i];
									}
									else if (resData[i].Contains("c")) {
										flg = 2;
										diffFlg = resData[i];
									}
									else if (resData[i].Contains("d")) {
										flg = 3;
										diffFlg = resData[i];
									}
									else
									{
										flg = 0;
									}
								}
							}
							resData = null;
							preData = "";
							nowData = "";
							data1_datas = null;
							data2_datas = null;
						}
					}
					File.Delete(data1);
					File.Delete(data2);
					File.Delete(result);
				}
				
				// The grid holds rows from every file of the savepoint, so this count covers the
				// whole comparison. With no rows the lower panel shrinks to 25; otherwise it is
				// made at least 200 high and the difference tab is shown.
				if (dgv_差分検出.Rows.Count == 0) {
					string[] words = Properties.Resources.CFM_MSG_J_009.Split(',');
					MessageBox.Show(words[1] + "　　", words[0], MessageBoxButtons.OK, MessageBoxIcon.Information);
					panel_under.Height = 25;
				}
				else {
					ms_ウィンドウ.Checked = true;
					if (panel_under.Height < 200) {
						panel_under.Height = 200;
					}
					tabControl1.SelectedTab = tabPage_差分検出;
					string[] words = Properties.Resources.CFM_MSG_J_010.Split(',');
					MessageBox.Show(words[1] + "　　", words[0], MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			else if (dialog.DialogResult == DialogResult.Ignore) {
				MessageBox.Show(Properties.Resources.ERR_MSG_J_010 + "　　", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// Every path that reaches the end disposes the dialog here; the early error returns
			// dispose it themselves.
			dialog.Dispose();
			System.GC.Collect();
		}
		
		/// <summary>
		/// お気に入りを初期化するメソッド
		/// </summary>
		private void InitFavorite() {
			// The menu is rebuilt from scratch on each call: all entries are removed, and the add
			// command and separator are put back first.
			お気に入りToolStripMenuItem.DropDownItems.Clear();
			// お気に入りメニュー初期化
			お気に入りToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {ms_お気に入りに追加,
			                                          																								  toolStripSeparator17});
			// 生成先キーリストを作成
			ArrayList regKeys = new ArrayList();
			byte[] byteArray = new byte[1024];

			// 親階層部分
			uint favoriteRet = GetPrivateProfileStringByByteArray("favorite_folder", null, "", byteArray, (uint)byteArray.Length, _INI_FILE_PATH);
			if (favoriteRet != 0) {
				// With a null key name, GetPrivateProfileString returns every key name in the
				// section, each ended by a null character, and the count leaves out the final
				// terminator. Dropping one more character removes the null after the last name, so
				// the split has no empty trailing element.
				string tmpdata = Encoding.Default.GetString(byteArray, 0, (int)favoriteRet - 1);
				string[] dataArray = tmpdata.Split('\0');
				
				foreach (string header in dataArray) {
					// お気に入りフォルダ取得
					StringBuilder orderSb = new StringBuilder(1024);
					GetPrivateProfileString("favorite_folder", header, "", orderSb, (uint)orderSb.Capacity, _INI_FILE_PATH);
					// A folder's value is a comma list of item ids from favorite_item. Items
					// listed there are added to regKeys so the top-level loop below does not
					// add them a second time.
					string[] childKey = orderSb.ToString().Split(',');
					
					// お気に入りフォルダを追加
					ToolStripMenuItem favoriteFolder = new ToolStripMenuItem();
					// A folder with no item ids gets the "（なし）" tooltip but is still added to the
					// menu.
					if (childKey[0].Equals("")) {
						favoriteFolder.ToolTipText = "（なし）";
					}
					favoriteFolder.Name = header;
					favoriteFolder.Tag = 0;
					favoriteFolder.Text = header;
					favoriteFolder.Image = imageList1.Images[1];
					favoriteFolder.Size = new Size(154, 22);
					// マウスイベントを追加
					favoriteFolder.MouseDown += new MouseEventHandler(FavoriteItem_MouseDown);
					favoriteFolder.AllowDrop = true;
					
					// 階層
					foreach (string childHeader in childKey) {
						if (!childHeader.Equals("")) {
							// 生成先キーリストに追加
							regKeys.Add(childHeader);
							
							// 親階層の中の子階層
							StringBuilder orderSb3 = new StringBuilder(1024);
							GetPrivateProfileString("favorite_item", childHeader, "", orderSb3, (uint)orderSb3.Capacity, _INI_FILE_PATH);
							string[] childKeyData = SplitFavoriteValue(orderSb3.ToString());
							// An item value is "name,path". An id with no such item has no
							// path, and is left out of the folder.
							if (childKeyData.Length < 2) {
								continue;
							}
							string itemFullPath = childKeyData[1];
							string itemName = childKeyData[0];
							
							// 親階層にお気に入りアイテムを追加
							favoriteFolder.DropDownItems.Add(AddFavoriteItem(childHeader, itemName, itemFullPath));
						}
					}
					お気に入りToolStripMenuItem.DropDownItems.Add(favoriteFolder);
				}
			}

			// 単独部分
			byte[] byteArray2 = new byte[1024];
			// Second pass over favorite_item: items not listed in any folder are added at the top
			// level of the menu.
			uint ret2 = GetPrivateProfileStringByByteArray("favorite_item", null, "", byteArray2, (uint)byteArray2.Length, _INI_FILE_PATH);
			if (ret2 != 0) {
				string tmpdata2 = Encoding.Default.GetString(byteArray2, 0, (int)ret2 - 1);
				string[] dataArray2 = tmpdata2.Split('\0');

				foreach (string header2 in dataArray2) {
					// NotRep stays true only when the id is missing from regKeys, the ids
					// collected from all folders.
					bool NotRep = true;
					foreach (string preHed in regKeys) {
						// 生成先キーリストに存在するかを確認
						if (header2.Equals(preHed)) {
							NotRep = false;
							break;
						}
					}
					// お気に入りアイテムが存在しない場合
					if (NotRep) {
						StringBuilder orderSb2 = new StringBuilder(1024);
						GetPrivateProfileString("favorite_item", header2, "", orderSb2, (uint)orderSb2.Capacity, _INI_FILE_PATH);
						// SplitFavoriteValue is used here too, so a comma inside the item name
						// does not cut the name short.
						string[] childKeyData2 = SplitFavoriteValue(orderSb2.ToString());
						string itemFullPath = childKeyData2[1];
						string itemName = childKeyData2[0];
						// メニュー最上位階層に追加
						お気に入りToolStripMenuItem.DropDownItems.Add(AddFavoriteItem(header2, itemName, itemFullPath));
					}
				}
			}
		}
		
		/// <summary>
		/// お気に入りの値「名前,キーパス」を名前とキーパスに分ける
		/// （キーパスはルートキー名から始まるので、名前やキーパスのカンマでは分けない）
		/// </summary>
		private static string[] SplitFavoriteValue(string value) {
			// Key paths start with a root key name beginning with "HKEY_", so the first ",HKEY_"
			// marks where the name ends: "Tools,Misc,HKEY_CURRENT_USER\\Software" gives
			// "Tools,Misc" and "HKEY_CURRENT_USER\\Software".
			int index = value.IndexOf(",HKEY_");
			if (index < 0) {
				// Without that marker the value is split on every comma, which may give one part
				// or more than two.
				return value.Split(',');
			}
			return new string[] { value.Substring(0, index), value.Substring(index + 1) };
		}
		
		/// <summary>
		/// お気に入りを追加する
		/// </summary>
		private void AddFavorite() {
			// Nothing is added without a selected tree node, and the root node named
			// _MY_COMPUTER_STR is never added.
			if (treeView1.SelectedNode == null) {
				return;
			}
			string itemPath = treeView1.SelectedNode.FullPath;
			string itemName = treeView1.SelectedNode.Text;
			
			if (!itemPath.Equals(_MY_COMPUTER_STR)) {
				string[] msgArr = Properties.Resources.CFM_MSG_J_003.Split(',');
				if (MessageBox.Show("「" + itemName + "」" + msgArr[1] + "　　", msgArr[0], MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
					#region 追加処理
					
					byte[] array = new byte[1024];
					uint ret = GetPrivateProfileStringByByteArray("favorite_item", null, "", array, (uint)array.Length, _INI_FILE_PATH);
					// The new id is the lowest three-digit number not in the key list, so a
					// favourite added after a deletion never overwrites an existing one.
					string[] usedIndexes = Encoding.Default.GetString(array, 0, (int)ret).Split('\0');
					int newNumber = 0;
					// For ids "000", "001" and "003", the loop stops at 2 and the new id is "002";
					// beyond 999 the id has four digits.
					while (Array.IndexOf(usedIndexes, newNumber.ToString("D3")) >= 0) {
						newNumber++;
					}
					string newIndex = newNumber.ToString("D3");
				
					// 親階層パスをINIファイルに合わせて取得
					string[] regRootPathAry = SplitRegRootPath(itemPath);
					string rootPath = regRootPathAry[0];
					if (!regRootPathAry[1].Equals("")) {
						rootPath = rootPath + "\\" + regRootPathAry[1];
					}
				
					// 単独項目用INIファイルの書き込み
					WritePrivateProfileString("favorite_item", newIndex, itemName + "," + rootPath, _INI_FILE_PATH);
				
					// メニューに追加
					お気に入りToolStripMenuItem.DropDownItems.Add(AddFavoriteItem(newIndex, itemName, rootPath));

					#endregion
				}
			}
		}

		#endregion
		
	} // Form1(partial class)

} // RegPro

/*
 * RegMTN opens one registry root hive and reads, creates and deletes keys and values under it,
 * with every path given relative to that hive. The Form1 search code exports the chosen hive or
 * key to text with reg export, through ReadSearchTarget, and joins the text into one file in a
 * temp folder. It then runs findstr over that file, once with the plain search text and once with
 * its ToUnicode form. It reads back the numbered result lines and sorts them into three grids:
 * matching keys, matching entry names and matching data. All temporary files use code page 932 and
 * share one timestamp, and each is deleted once it has been read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Diagnostics;
using RegPro.Library;
using RegPro.Dialog;
using RegPro.Properties;
using Microsoft.Win32;

namespace RegPro
{
    /// <summary>
    /// レジストリクラス
    /// </summary>
    class RegMTN
    {
        /// <summary>
        /// Set once by the constructor. Each method that changes the registry checks it first and
        /// returns false without touching the registry when it is false.
        /// </summary>
        private bool flag_writable;
        /// <summary>
        /// The hive root, opened with OpenSubKey(""), so callers pass paths such as "Software\\X"
        /// rather than a name that starts with the hive. It stays null when the constructor gets an
        /// unknown root. Methods without a try block then throw, and those with one return null or
        /// false.
        /// </summary>
        private Microsoft.Win32.RegistryKey RegKey;

        /// <summary>
        /// 検索例外時に除外するＨＫＥＹ
        /// </summary>
        private string[] RegRootKey = new string[] { 
            Form1._HKEY_CLASSES_ROOT, 
            Form1._HKEY_CURRENT_USER, 
            Form1._HKEY_LOCAL_MACHINE, 
            Form1._HKEY_USERS, 
            Form1._HKEY_CURRENT_CONFIG 
        };

        /// <summary>
        /// The string overload matches regRoot against the five Form1 root constants. Any other
        /// string leaves RegKey null. writable is passed to OpenSubKey, so the hive handle itself
        /// is opened for writing.
        /// </summary>
        public RegMTN(string regRoot, bool writable)
        {
            flag_writable = writable;

            switch (regRoot)
            {
                case Form1._HKEY_CLASSES_ROOT:
                    RegKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("", flag_writable);
                    break;
                case Form1._HKEY_CURRENT_USER:
                    RegKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("", flag_writable);
                    break;
                case Form1._HKEY_LOCAL_MACHINE:
                    RegKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("", flag_writable);
                    break;
                case Form1._HKEY_USERS:
                    RegKey = Microsoft.Win32.Registry.Users.OpenSubKey("", flag_writable);
                    break;
                case Form1._HKEY_CURRENT_CONFIG:
                    RegKey = Microsoft.Win32.Registry.CurrentConfig.OpenSubKey("", flag_writable);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The int overload maps 0–4 in the same order as the string constants. For example, 2
        /// opens LocalMachine. Any other number leaves RegKey null.
        /// </summary>
        public RegMTN(int regRoot, bool writable)
        {
            flag_writable = writable;

            switch (regRoot)
            {
                case 0: //　Form1._HKEY_CLASSES_ROOT:
                    RegKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("", flag_writable);
                    break;
                case 1: //　Form1._HKEY_CURRENT_USER:
                    RegKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("", flag_writable);
                    break;
                case 2: //　Form1._HKEY_LOCAL_MACHINE:
                    RegKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("", flag_writable);
                    break;
                case 3: //　Form1._HKEY_USERS:
                    RegKey = Microsoft.Win32.Registry.Users.OpenSubKey("", flag_writable);
                    break;
                case 4: //　Form1._HKEY_CURRENT_CONFIG:
                    RegKey = Microsoft.Win32.Registry.CurrentConfig.OpenSubKey("", flag_writable);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// レジストリを閉じる
        /// </summary>
        public void Close()
        {
            // Releases the hive handle. Every method opens and closes its own subkey, so this is
            // the only handle left open, and no method works after it.
            RegKey.Close();
        }

        /// <summary>
        /// 指定した階層の下に存在するキーの一覧を取得する
        /// </summary>
        /// <param name="regPath">指定した階層としてのレジストリパス</param>
        /// <returns>成功：文字列配列、失敗：ヌル</returns>
        public string[] GetListSubKeyNames(string regPath)
        {
            Microsoft.Win32.RegistryKey subKey = null;
            string[] retVar = null;

            try
            {
                // Opened read-only. A missing path makes OpenSubKey return null and GetSubKeyNames
                // throw. The catch turns that, and any access error, into a null result.
                subKey = RegKey.OpenSubKey(regPath, false);
                retVar = subKey.GetSubKeyNames();
                subKey.Close();
            }
            catch (Exception) { }

            // Null means the key could not be read. An existing key with no children gives an
            // empty array instead.
            return retVar; //　成功：文字列配列、失敗：ヌル
        }

        /// <summary>
        /// 指定したサブキーの「データ」値を取得する
        /// </summary>
        /// <param name="regPath">指定したレジストリパス</param>
        /// <returns>成功：オブジェクト、失敗：ヌル</returns>
        public object GetSubKeyData(string regPath)
        {
            try
            {
                Microsoft.Win32.RegistryKey subKey 
                    = RegKey.OpenSubKey(regPath, false);
                // GetValue("") reads the key's unnamed default value. A key without one also
                // yields null, just as a failure does.
                object retVar = subKey.GetValue("");
                subKey.Close();

                return retVar; //　成功：オブジェクト、失敗：ヌル
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 指定したレジストリパス下に存在する名前（エントリ）を取得する
        /// </summary>
        /// <param name="regPath">指定したレジストリパス</param>
        /// <returns>成功：文字列配列、失敗：ヌル</returns>
        public string[] GetListSubValueNames(string regPath)
        {
            try
            {
                Microsoft.Win32.RegistryKey subKey
                    = RegKey.OpenSubKey(regPath, false);
                // The result includes "" when the key has a default value set.
                string[] retVar = subKey.GetValueNames();
                subKey.Close();

                return retVar;
            }
            catch (Exception)
            {
                return null; //　成功：文字列配列、失敗：ヌル
            }
        }

        /// <summary>
        /// 指定したレジストリパスのキー配下に存在するキーの数を取得する
        /// </summary>
        /// <param name="regPath">指定したレジストリパス</param>
        /// <returns>キーの数</returns>
        public int GetCntOfSubKeyNames(string regPath)
        {
            // Has no try block. A path that cannot be opened makes GetListSubKeyNames return null,
            // and reading Length then throws instead of giving a count.
            string[] retVar = GetListSubKeyNames(regPath);

            return retVar.Length;
        }

        /// <summary>
        /// 指定したレジストリパスのエントリ名の「値の種類」を取得する
        /// </summary>
        /// <param name="regPath">指定したレジストリパス</param>
        /// <param name="entryName">指定したエントリ名</param>
        /// <returns>RegistryValueKind</returns>
        public RegistryValueKind GetSubValueType(string regPath, string entryName)
        {
            // Has no try block, so a missing key, a missing entry or an access error reaches the
            // caller as an exception.
            Microsoft.Win32.RegistryKey subKey
                = RegKey.OpenSubKey(regPath, false);
            RegistryValueKind retVar = subKey.GetValueKind(entryName);
            subKey.Close();

            return retVar;
        }

        /// <summary>
        /// 指定したエントリ名の値を取得する
        /// </summary>
        /// <param name="regPath">指定したレジストリパス</param>
        /// <param name="entryName">指定したエントリ名</param>
        /// <returns>成功：オブジェクト、失敗：ヌル</returns>
        public object GetSubValueData(string regPath, string entryName)
        {
            // Has no try block, so a missing key throws. A missing entry returns the null default
            // passed to GetValue.
            Microsoft.Win32.RegistryKey subKey
                = RegKey.OpenSubKey(regPath, false);
            // REG_EXPAND_SZ is read as stored, with its %variables% unexpanded.
            object retVar = subKey.GetValue(entryName, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
            subKey.Close();

            return retVar; //　成功：オブジェクト、失敗：ヌル
        }

        /// <summary>
        /// 指定したレジストリパスに新しいキーを作成する
        /// </summary>
        /// <param name="regPath">指定したレジストリパス</param>
        /// <returns>成功：真、失敗：偽</returns>
        public bool CreateNewSubKey(string regPath)
        {
            if (flag_writable)
            {
                // CreateSubKey creates every missing level along regPath, or just opens the key if
                // it already exists. The handle is closed at once. Errors here are not caught, so
                // they propagate rather than returning false.
                RegKey.CreateSubKey(regPath).Close();
            }
            else
            {
                return false;
            }

            return true; //　成功：真、失敗：偽
        }

        /// <summary>
        /// 指定したレジストリパスに新しい名前（エントリ）を作成する
        /// </summary>
        /// <param name="regPath">指定したレジストリパス</param>
        /// <param name="entryName">指定したエントリ名</param>
        /// <param name="entryData">指定したエントリ名の値</param>
        /// <param name="entryKind">指定したエントリ名の値の種類</param>
        /// <returns>成功：真、失敗：偽</returns>
        public bool CreateNewSubValue(
            string regPath, 
            string entryName, 
            object entryData,
            RegistryValueKind entryKind)
        {
            if (flag_writable)
            {
                try
                {
                    // Reopened with flag_writable, which is true on this branch, because SetValue
                    // needs a writable handle. An existing entry with the same name is
                    // overwritten. A missing key gives null, SetValue then throws, and the method
                    // returns false.
                    Microsoft.Win32.RegistryKey subKey
                        = RegKey.OpenSubKey(regPath, flag_writable);
                    subKey.SetValue(entryName, entryData, entryKind);
                    subKey.Close();
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            return true; //　成功：真、失敗：偽
        }

        /// <summary>
        /// 指定したレジストリパスのキーを削除する
        /// </summary>
        /// <param name="regPath">指定したレジストリパス</param>
        /// <param name="keyName">指定したキー名</param>
        /// <returns>成功：真、失敗：偽</returns>
        public bool DeleteSubKey(string regPath, string keyName)
        {
            if (flag_writable)
            {
                try
                {
                    Microsoft.Win32.RegistryKey subKey
                        = RegKey.OpenSubKey(regPath, flag_writable);
                    // keyName is relative to regPath; for example, regPath "Software" with keyName
                    // "Foo" removes Software\Foo. DeleteSubKeyTree removes that key and everything
                    // under it.
                    subKey.DeleteSubKeyTree(keyName);
                    subKey.Close();
                }
                catch (Exception ex)
                {
                    return false; //　失敗
                }
            }
            else
            {
                return false;
            }

            return true; //　成功：真、失敗：偽
        }

        /// <summary>
        /// 指定したレジストリパスの名前（エントリ）を削除する
        /// </summary>
        /// <param name="regPath">指定したレジストリパス</param>
        /// <param name="entryName">指定したエントリ名</param>
        /// <returns>成功：真、失敗：偽</returns>
        public bool DeleteValue(string regPath, string entryName)
        {
            if (flag_writable)
            {
                try
                {
                    Microsoft.Win32.RegistryKey subKey
                        = RegKey.OpenSubKey(regPath, flag_writable);
                    // DeleteValue throws when the entry does not exist, so a missing entry also
                    // comes back as false.
                    subKey.DeleteValue(entryName);
                    subKey.Close();
                }
                catch (Exception ex)
                {
                    return false; //　失敗
                }
            }
            else
            {
                return false;
            }

            return true; //　成功：真、失敗：偽
        }

        /// <summary>
        /// 存在調査
        /// </summary>
        /// <param name="regPath"></param>
        /// <returns></returns>
        public bool ExistsRegKey(string regPath)
        {
            try
            {
                // Opened read-only. Null means the key does not exist. Exceptions such as denied
                // access also give false, so false does not tell the two cases apart.
                Microsoft.Win32.RegistryKey subKey
                    = RegKey.OpenSubKey(regPath);
                if (subKey != null)
                {
                    subKey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false; //　失敗
            }
        }
    }

    public partial class Form1 : Form
    {
        #region 変数
        /// <summary>
        /// 検索条件
        /// </summary>
        struct Search
        {
            /// <summary>
            /// Key, Value and Data decide which result grids get filled. Path is the chosen scope:
            /// the "my computer" string, a root name, or a key path. Target is the search text and
            /// stays null when none was accepted, in which case nothing is exported.
            /// </summary>
            public bool Key;
            public bool Value;
            public bool Data;
            public string Path;
            public string Target;
        };

        /// <summary>
        /// コピー用構造体
        /// </summary>
        struct RegValue
        {
            public string Root;
            public string Path;
            public string Name;
            public string Type;
            public string Data;
            public int ImageIndex;
        };
        #endregion

        #region レジストリ検索関数
        /// <summary>
        /// レジストリを検索する
        /// </summary>
        /// <param name="defFlg">真：引数指定あり、偽：引数指定なし（既定値）</param>
        private void SearchRegistry(bool defFlg)
        {
            // Flow: the dialog collects the scope and options; ReadSearchTarget exports the scope;
            // the text is saved and searched by findstr; the result lines are parsed into the
            // grids; the temp files are deleted; and a summary message is shown.
            SearchDialog searchDlg = new SearchDialog(); //　検索ダイアログ初期化

            //　コンボボックスに初期値を設定する
            searchDlg.comboBox1.Items.Clear();
            searchDlg.comboBox1.Items.AddRange(new object[] {
                _MY_COMPUTER_STR,
                _HKEY_CLASSES_ROOT,
                _HKEY_CURRENT_USER,
                _HKEY_LOCAL_MACHINE,
                _HKEY_USERS,
                _HKEY_CURRENT_CONFIG});
            // Index 0 is the "my computer" entry, so the default scope is all five hives.
            searchDlg.comboBox1.SelectedIndex = 0;

            //　ツリーノードが未指定もしくは「マイ コンピュータ」であれば
            if (treeView1.SelectedNode == null ||
                treeView1.SelectedNode.Text.Equals(_MY_COMPUTER_STR))
            {
                searchDlg.button3.Enabled = false; //　ボタンを使用不可に設定
            }
            else //　ツリーノードが「マイ コンピュータ」以外であれば
            {
                string path = GetWithOutMyCom(
                    treeView1.SelectedNode.FullPath);

                // With defFlg set, the selected key is added and preselected as the scope and
                // button3 is disabled. Without it, the path is only stored in button3.Tag and
                // button3 stays enabled.
                if (defFlg)
                {
                    //　コンボボックスに選択しているキーを追加する
                    searchDlg.comboBox1.Items.Add(path);
                    searchDlg.comboBox1.SelectedIndex
                        = searchDlg.comboBox1.Items.IndexOf(path);
                    searchDlg.button3.Enabled = false;
                }
                else
                {
                    //　コンボボックスに選択しているキーを追加する
                    searchDlg.button3.Tag = path;
                }
            }

            //　アイコンを代入する
            searchDlg.Icon = GetIconFromDLL(_SYSTEM_ROOT + "\\shell32.dll", 22, true);

            //　検索ダイアログを表示し、戻り値がＯＫであれば
            if (searchDlg.ShowDialog() == DialogResult.OK)
            {
                //　検索環境初期化
                SearchEnv = new Search();
                // Collects the export text from every ReadSearchTarget call. It stays "" when
                // there is no target.
                string SearchAllData = "";

                // checkBox4 turns on regular-expression search. In that mode only the plain
                // findstr pass runs and only its result file is read.
                bool flg_RegEx = searchDlg.checkBox4.Checked;
                SearchEnv.Key = searchDlg.checkBox1.Checked ? true : false;
                SearchEnv.Value = searchDlg.checkBox2.Checked ? true : false;
                SearchEnv.Data = searchDlg.checkBox3.Checked ? true : false;
                SearchEnv.Path = (string)searchDlg.comboBox1.SelectedItem;

                //　空白または未指定であれば
                SearchEnv.Target = null;
                // Target is kept only when the text box is non-empty and the scope is not "".
                if (searchDlg.textBox1.Text != null &&
                    !searchDlg.textBox1.Text.Equals("") &&
                    !SearchEnv.Path.Equals(""))
                {
                    // Search text that is purely numeric is rejected before any export. The dialog
                    // is disposed on this early return.
                    if (IsNumeric(searchDlg.textBox1.Text)) //　数字ならエラー
                    {
                        MessageBox.Show(Resources.ERR_MSG_J_013 + "　　",
                        "エラー",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                        searchDlg.Dispose();
                        return;
                    }
                    SearchEnv.Target = searchDlg.textBox1.Text;
                }

                if (SearchEnv.Target != null)
                {
                    // The "my computer" scope exports all five hives, in order, into one string.
                    // Any other scope exports only the selected root or key.
                    switch (SearchEnv.Path)
                    {
                        case _MY_COMPUTER_STR:
                            ReadSearchTarget(_HKEY_CLASSES_ROOT, ref SearchAllData);
                            ReadSearchTarget(_HKEY_CURRENT_USER, ref SearchAllData);
                            ReadSearchTarget(_HKEY_LOCAL_MACHINE, ref SearchAllData);
                            ReadSearchTarget(_HKEY_USERS, ref SearchAllData);
                            ReadSearchTarget(_HKEY_CURRENT_CONFIG, ref SearchAllData);
                            break;
                        default:
                            ReadSearchTarget(SearchEnv.Path, ref SearchAllData);
                            break;
                    }
                }

                //　検索用一時ファイルのパスを作成する
                string tempFld = _APPLICATION_ROOT + "\\temp";
                // One timestamp, with whole-second resolution, names the combined source file and
                // both result files, so the three belong together.
                DateTime dt = DateTime.Now;
                string yyyyMMddHHmmss = dt.ToString("yyyyMMddHHmmss");
                string source_file = "Target_" + yyyyMMddHHmmss + ".txt";
                // The write below removes backslash-CRLF sequences. This joins values that the
                // export wrapped with a trailing backslash, so a findstr line holds a whole
                // name=data pair.
                string target_file = tempFld + "\\" + source_file;

                //　保存先に全検索内容を保存する（条件指定に関わらず）
                File.WriteAllText(target_file, 
                    SearchAllData.Replace("\\\r\n", ""), 
                    Encoding.GetEncoding(932));

                string regExOption = "";
                if (flg_RegEx)
                {
                    // /r makes findstr treat the target as a regular expression.
                    regExOption = "/r "; //　正規表現で検索する
                }

                //　コマンドラインの引用符を閉じられないよう二重引用符を除く
                string cmdTarget = SearchEnv.Target == null
                    ? null : SearchEnv.Target.Replace("\"", "");

                string resultFile1 = "Result_" + yyyyMMddHHmmss + "_Normal.txt";
                string resultFile2 = "Result_" + yyyyMMddHHmmss + "_Binary.txt";
                // /n prefixes each matching line with its line number and a colon, and /i ignores
                // case. The file names are relative, and tempFld is passed to ExecuteCMD together
                // with the command.
                string execCMD1
                    = "/c findstr /n /i " + regExOption
                    + "\"" + cmdTarget + "\" "
                    + "\"" + source_file + "\" > "
                    + "\"" + resultFile1 + "\"";
                // The second pass searches for the ToUnicode form of the text and never uses /r.
                // Its output goes to the separate Binary result file.
                string execCMD2
                    = "/c findstr /n /i \"" + ToUnicode(cmdTarget) + "\" "
                    + "\"" + source_file + "\" > "
                    + "\"" + resultFile2 + "\"";

                // A failure to start cmd is swallowed. A result file that was never written then
                // makes the StreamReader below throw.
                try
                {
                    //　ＣＭＤ実行（標準文字列で検索）
                    Process p = Process.Start(ExecuteCMD(tempFld, execCMD1));
                    // Waiting for exit ensures the redirected result file is complete before it is
                    // read.
                    p.WaitForExit();
                    p.Close();
                    p.Dispose();

                    if (!flg_RegEx)
                    {
                        //　ＣＭＤ実行（Ｕｎｉｃｏｄｅ変換文字で検索）
                        p = Process.Start(ExecuteCMD(tempFld, execCMD2));
                        p.WaitForExit();
                        p.Close();
                        p.Dispose();
                    }
                }
                catch(Exception err)
                {

                }

                //　ソースファイルの読み込み
                StreamReader objStreamReader
                    = new StreamReader(target_file, Encoding.GetEncoding(932));
                // SourceData is 0-based while findstr /n counts from 1, so result line n is
                // SourceData[n-1]. The backtrack loop below relies on this.
                string[] SourceData
                    = objStreamReader.ReadToEnd().Replace("\r\n", "\n").Split('\n');
                objStreamReader.Close();

                //　リザルトファイルの読み込み
                ArrayList ar = new ArrayList();
                string result_normal = tempFld + "\\" + resultFile1;
                objStreamReader
                    = new StreamReader(result_normal, Encoding.GetEncoding(932));
                // The lines of both result files are merged into one list. A trailing newline
                // leaves an empty element, which the parsing loop skips.
                ar.AddRange(objStreamReader.ReadToEnd().Replace("\r\n", "\n").Split('\n'));
                objStreamReader.Close();

                string result_binary = tempFld + "\\" + resultFile2;
                if (!flg_RegEx)
                {
                    objStreamReader
                        = new StreamReader(result_binary, Encoding.GetEncoding(932));
                    ar.AddRange(objStreamReader.ReadToEnd().Replace("\r\n", "\n").Split('\n'));
                    objStreamReader.Close();
                }

                //　リザルトの詳細データを配列に格納する
                string[] result_srcData = new string[ar.Count];
                ar.CopyTo(result_srcData);

                int cnt_Key = 0;
                int cnt_Value = 0;
                int cnt_Data = 0;

                if (result_srcData != null && result_srcData.Length > 0)
                {
                    // More than 100 result lines, empty ones included, triggers a confirmation.
                    // Answering No deletes all three temp files and returns with the grids
                    // untouched.
                    if (result_srcData.Length > 100 &&
                        MessageBox.Show("検索結果が" + 100 + "項目を超えています。\r\n" +
                            "表示しますか？", "警告", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        //　リソース開放
                        SourceData = null;
                        ar = null;
                        result_srcData = null;
                        File.Delete(target_file); //　一時ファイルの削除
                        File.Delete(result_normal); //　一時ファイルの削除
                        File.Delete(result_binary); //　一時ファイルの削除
                        GC.Collect();
                        searchDlg.Dispose();
                        return;
                    }

                    //　表示部の初期化
                    dgv_検索_キー.Rows.Clear();
                    dgv_検索_名前.Rows.Clear();
                    dgv_検索_データ.Rows.Clear();

                    //　結果を解析して仕分けする
                    foreach (string resultRow in result_srcData)
                    {
                        if (resultRow.Equals("")) continue;

                        // Splits only at the first colon. For example, "12:\"A\"=\"x:y\"" gives
                        // "12" and "\"A\"=\"x:y\"", so colons in the data survive.
                        string[] tempRows = resultRow.Split(new char[] { ':' }, 2);

                        // Lines that start with "[" are key headers. They are added and counted
                        // only when key search is checked.
                        if (tempRows[1].StartsWith("[") && SearchEnv.Key)
                        {
                            dgv_検索_キー.Rows.Add();
                            dgv_検索_キー[0, dgv_検索_キー.Rows.Count - 1].Value
                                = TrimBlockBracket(tempRows[1]); //　閉じ角括弧を除いて入力
                            dgv_検索_キー.Rows[dgv_検索_キー.Rows.Count - 1].Height = 20;
                            cnt_Key++;
                        }
                        else if (tempRows[1].Contains("="))
                        {
                            // Split on every '='. Only lines that split into exactly two parts are
                            // handled, so an entry whose name or data contains '=' is passed over.
                            string[] tmpNameAData = tempRows[1].Split('=');
                            if (tmpNameAData.Length == 2) //　名前とデータの組であれば
                            {
                                // Worked example: for the result "57:...", lineNo is 57. The
                                // pre-decrement checks SourceData[56] first, which is the matched
                                // line itself, then moves upward to the nearest "[" header, the
                                // key that owns the entry.
                                int lineNo = Convert.ToInt32(tempRows[0]);
                                string pathKey = "";
                                while (!SourceData[--lineNo].StartsWith("["))
                                {
                                }
                                pathKey = SourceData[lineNo];

                                string name = "";

                                // "@" is the .reg notation for a key's default value. It is shown
                                // as _ENTRY_KITEI.
                                if (tmpNameAData[0].Equals("@"))
                                {
                                    name = _ENTRY_KITEI;
                                }
                                else
                                {
                                    name = tmpNameAData[0].TrimStart('\"').TrimEnd('\"');
                                }

                                // findstr matched the whole line without saying which part
                                // matched, so the name is checked again here. The check ignores
                                // case and tries both the plain text and its ToUnicode form.
                                if (name.ToLower().Contains(SearchEnv.Target.ToLower())
                                    || name.ToLower().Contains(ToUnicode(SearchEnv.Target).ToLower()))
                                {
                                    if (SearchEnv.Value) //　名前を含んでいれば
                                    {
                                        dgv_検索_名前.Rows.Add();
                                        dgv_検索_名前[0, dgv_検索_名前.Rows.Count - 1].Value //　パス
                                            = TrimBlockBracket(pathKey); //　閉じ角括弧を除いて入力
                                        dgv_検索_名前[1, dgv_検索_名前.Rows.Count - 1].Value //　名前
                                            = name;
                                        dgv_検索_名前.Rows[dgv_検索_名前.Rows.Count - 1].Height = 20;
                                        cnt_Value++;
                                    }
                                }

                                // The data side is checked the same way, independently of the
                                // name, so one line can appear in both the name grid and the data
                                // grid.
                                if (tmpNameAData[1].ToLower().Contains(SearchEnv.Target.ToLower())
                                    || tmpNameAData[1].ToLower().Contains(ToUnicode(SearchEnv.Target).ToLower()))
                                {
                                    if (SearchEnv.Data) //　データを含んでいれば
                                    {
                                        dgv_検索_データ.Rows.Add();
                                        dgv_検索_データ[0, dgv_検索_データ.Rows.Count - 1].Value //　パス
                                            = TrimBlockBracket(pathKey); //　閉じ角括弧を除いて入力
                                        dgv_検索_データ[1, dgv_検索_データ.Rows.Count - 1].Value //　名前
                                            = name;
                                        dgv_検索_データ[2, dgv_検索_データ.Rows.Count - 1].Value //　データ
                                            = ValueFormat(tmpNameAData[1]);
                                        dgv_検索_データ.Rows[dgv_検索_データ.Rows.Count - 1].Height = 20;
                                        cnt_Data++;
                                    }
                                }
                            }
                        }
                    }
                }

                //　リソース開放
                SourceData = null;
                ar = null;
                result_srcData = null;
                // Runs after parsing so the large arrays can be collected before the temp files
                // are deleted.
                GC.Collect();

                File.Delete(target_file); //　一時ファイルの削除
                File.Delete(result_normal); //　一時ファイルの削除
                File.Delete(result_binary); //　一時ファイルの削除

                // This branch is also taken when there was no target or no checked grid matched.
                // It shrinks the bottom panel and shows ERR_MSG_J_008, which is split into title
                // and message at its first comma.
                if (cnt_Key <= 0 && cnt_Value <= 0 && cnt_Data <= 0)
                {
                    panel_under.Height = 25; //　下部パネルを非表示にする
                    string[] TitleMsg = Resources.ERR_MSG_J_008.Split(',');
                    MessageBox.Show(TitleMsg[1] + "　　",
                    TitleMsg[0],
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                }
                else
                {
                    //　サブメニューのチェックボックスを初期化する
                    ms_ウィンドウ.Checked = true;

                    // The panel is only ever enlarged here, so a user who already made it taller
                    // keeps that height.
                    if (panel_under.Height < 200)
                    {
                        panel_under.Height = 200; //　下部パネルを表示する
                    }

                    //　タブ表示位置を指定する
                    if (SearchEnv.Data)
                        tabControl1.SelectedTab = tabPage_検索_データ;

                    if (SearchEnv.Value)
                        tabControl1.SelectedTab = tabPage_検索_名前;

                    if (SearchEnv.Key)
                        tabControl1.SelectedTab = tabPage_検索_キー;

                    //　メッセージウィンドウを表示する
                    string[] TitleMsg = Resources.CFM_MSG_J_007.Split(',');
                    MessageBox.Show(TitleMsg[1] + "　　",
                    TitleMsg[0],
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                }
            }

            searchDlg.Dispose();
        }

        /// <summary>
        /// レジストリを読み込んでデータを解析する
        /// </summary>
        /// <param name="path">検索対象のレジストリパス</param>
        /// <param name="searchAllData">解析結果</param>
        private void ReadSearchTarget(string path, ref string searchAllData)
        {
            // Creates the temp folder when it is missing, so it exists before the export writes
            // into it.
            string tempFld = _APPLICATION_ROOT + "\\temp";

            //　<起動パス>\temp作成
            if (!Directory.Exists(tempFld)) Directory.CreateDirectory(tempFld);

            DateTime dt = DateTime.Now;
            string yyyyMMddHHmmss = dt.ToString("yyyyMMddHHmmss");
            // Backslashes in the path become underscores so the path can serve as a single file
            // name. For example, "HKEY_USERS\\S-1" becomes "HKEY_USERS_S-1_<timestamp>.txt".
            string target_file
                = tempFld + "\\" + path.Replace(@"\", "_") + "_" 
                + yyyyMMddHHmmss + ".txt";
            // Double quotes are removed from the path so it cannot close the quoted argument
            // early.
            string execCMD
                = "export \"" + path.Replace("\"", "") + "\" \"" + target_file + "\"";
            try
            {
                Process p = Process.Start( ExecuteRegCMD(execCMD) );
                // The export must finish before the file is read. A failed start is swallowed, and
                // the StreamReader then throws on the missing file.
                p.WaitForExit();
                p.Close();
                p.Dispose();
            }
            catch (Exception err) { }

            StreamReader objStreamReader 
                = new StreamReader(target_file, Encoding.GetEncoding(932));
            // Each export passes through RemoveFirstRow before it is appended, so several hives
            // build up into one text in call order.
            searchAllData 
                = searchAllData + RemoveFirstRow(objStreamReader.ReadToEnd());
            objStreamReader.Close();
            objStreamReader.Dispose();

            // Only the concatenated string outlives this call. The per-hive export file is removed
            // right away.
            File.Delete(target_file); //　一時ファイルの削除
        }

        #region Make Form with multi CPU
        private delegate void ImExBridge();
        private delegate void ProcBridge(TreeNodeEx node, string key);
        #endregion
        #endregion
    }
}

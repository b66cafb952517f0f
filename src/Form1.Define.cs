/*
 * Holds shared declarations for the main form: display strings for registry roots, placeholders
 * and value types, the form's working state, and native imports for INI file access, icon
 * extraction and raw registry value reads.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace RegPro
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region 定数
        /// <summary>
        /// Display text for the top level; the five names below spell the predefined registry root
        /// keys as Windows writes them.
        /// </summary>
        public const string _MY_COMPUTER_STR = "マイ コンピュータ";
        public const string _HKEY_CLASSES_ROOT = "HKEY_CLASSES_ROOT";
        public const string _HKEY_CURRENT_USER = "HKEY_CURRENT_USER";
        public const string _HKEY_LOCAL_MACHINE = "HKEY_LOCAL_MACHINE";
        public const string _HKEY_USERS = "HKEY_USERS";
        public const string _HKEY_CURRENT_CONFIG = "HKEY_CURRENT_CONFIG";

        /// <summary>
        /// Placeholder texts for a default value name, an unset value and an empty binary value.
        /// </summary>
        public const string _ENTRY_KITEI = "(既定)";
        public const string _ENTRY_NONE = "(値の設定なし)";
        public const string _ENTRY_BINARY_NONE = "(長さ 0 のバイナリ値)";

        /// <summary>
        /// Type names match the Win32 registry type identifiers, spelled as shown to the user.
        /// </summary>
        public const string _ENTRY_TYPE_STR = "REG_SZ";
        public const string _ENTRY_TYPE_BINARY = "REG_BINARY";
        public const string _ENTRY_TYPE_EXPSTR = "REG_EXPAND_SZ";
        public const string _ENTRY_TYPE_MLTSTR = "REG_MULTI_SZ";
        public const string _ENTRY_TYPE_DWORD = "REG_DWORD";
        public const string _ENTRY_TYPE_QWORD = "REG_QWORD";
        #endregion

        #region 変数
        /// <summary>
        /// 操作中のレジストリ
        /// </summary>
        private RegMTN RegObj;

        /// <summary>
        /// 検索条件
        /// </summary>
        private Search SearchEnv;

        /// <summary>
        /// フォーム表示済みフラグ（表示前のサイズ変更は保存しない）
        /// </summary>
        private bool flgFormShown = false;

        public string _PROJECT_NAME;
        public string _APPLICATION_ROOT;
        public string _INI_FILE_PATH;
        #endregion

        #region Win32 API
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
        private static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, uint nSize, string lpFileName);

        /// <summary>
        /// Same ANSI entry point bound to a byte buffer, so the returned bytes arrive unconverted
        /// instead of being marshaled into a string.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileStringA", CharSet = CharSet.Ansi)]
        private static extern uint GetPrivateProfileStringByByteArray(string lpAppName, string lpKeyName, string lpDefault, byte[] lpReturnedString, uint nSize, string lpFileName);

        [DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
        private static extern bool WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

        /// <summary>
        /// Icon handles returned here are unmanaged and must each be freed with DestroyIcon.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        private static extern int ExtractIconEx(string lpszFile, int nIconIndex, out IntPtr phiconLarge, out IntPtr phiconSmall, int nIcons);

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// Key handles are passed as 32-bit values; each handle opened here must be released with
        /// RegCloseKey.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Auto)]
        private static extern int RegOpenKeyEx(UInt32 hKey, string lpSubKey, UInt32 ulOptions, UInt32 samDesired, ref UInt32 phkResult);

        /// <summary>
        /// lpcbData is in-out: it gives the buffer size in bytes and receives the data size, so
        /// callers set it before each call.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Auto)]
        private static extern unsafe int RegQueryValueEx(UInt32 hKey, string lpValueName, UInt32 lpReserved, out UInt32 lpType, byte* lpData, ref UInt32 lpcbData);

        [DllImport("advapi32.dll")]
        private static extern int RegCloseKey(UInt32 hKey);
        #endregion
    }
}

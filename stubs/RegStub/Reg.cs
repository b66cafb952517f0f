// Stand-in for Windows' reg.exe, for the three commands RegPro runs:
//   reg export KEY FILE     writes KEY and everything below it as a .reg file (code page 932, CRLF)
//   reg import FILE         reads such a file back into the registry
//   reg copy SRC DST /s     copies SRC's values and subtree to DST
// It works on Microsoft.Win32.Registry, which under Mono is Mono's own registry, the same one
// RegPro uses. A key path is HIVE or HIVE\sub\key; '\' and '/' both separate, and as with reg.exe
// a path that starts with a separator is an invalid key name. An import file must start with
// reg.exe's header line. Exit code 0 on success, 1 with a message on stderr on failure.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.Win32;

static class Reg
{
    static int Main(string[] args)
    {
        try
        {
            string cmd = args.Length > 0 ? args[0].ToLowerInvariant() : "";
            if (cmd == "export" && args.Length == 3)
                return Export(args[1], args[2]);
            if (cmd == "import" && args.Length == 2)
                return Import(args[1]);
            if (cmd == "copy" && args.Length == 4 && args[3].ToLowerInvariant() == "/s")
                return Copy(args[1], args[2]);
            Console.Error.WriteLine("ERROR: usage: reg export KEY FILE | reg import FILE | reg copy SRC DST /s");
            return 1;
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("ERROR: " + e.Message);
            return 1;
        }
    }

    // ---- key paths ----

    class KeyPath
    {
        public RegistryKey Root;
        public string Hive;   // upper-case hive name
        public string Sub;    // "a\b\c", or "" for the hive itself
        public string Full { get { return Sub == "" ? Hive : Hive + "\\" + Sub; } }
    }

    static KeyPath Parse(string path)
    {
        string[] parts = path.Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length == 0 || path.StartsWith("\\") || path.StartsWith("/"))
            throw new ArgumentException("invalid key name: " + path);
        KeyPath kp = new KeyPath();
        kp.Hive = parts[0].ToUpperInvariant();
        switch (kp.Hive)
        {
            case "HKEY_CLASSES_ROOT": kp.Root = Registry.ClassesRoot; break;
            case "HKEY_CURRENT_USER": kp.Root = Registry.CurrentUser; break;
            case "HKEY_LOCAL_MACHINE": kp.Root = Registry.LocalMachine; break;
            case "HKEY_USERS": kp.Root = Registry.Users; break;
            case "HKEY_CURRENT_CONFIG": kp.Root = Registry.CurrentConfig; break;
            default: throw new ArgumentException("invalid key name: " + path);
        }
        kp.Sub = string.Join("\\", parts, 1, parts.Length - 1);
        return kp;
    }

    static RegistryKey Open(KeyPath kp)
    {
        RegistryKey key = kp.Sub == "" ? kp.Root : kp.Root.OpenSubKey(kp.Sub);
        if (key == null)
            throw new ArgumentException("the key does not exist: " + kp.Full);
        return key;
    }

    static RegistryKey Create(KeyPath kp)
    {
        return kp.Sub == "" ? kp.Root : kp.Root.CreateSubKey(kp.Sub);
    }

    // Closes a key opened here, which writes it out; a hive's own key is flushed instead.
    static void Done(RegistryKey key)
    {
        if (key == null)
            return;
        if (key == Registry.ClassesRoot || key == Registry.CurrentUser || key == Registry.LocalMachine
            || key == Registry.Users || key == Registry.CurrentConfig)
            key.Flush();
        else
            key.Close();
    }

    // ---- export ----

    static int Export(string keyPath, string file)
    {
        KeyPath kp = Parse(keyPath);
        RegistryKey key = Open(kp);
        using (StreamWriter w = new StreamWriter(file, false, Encoding.GetEncoding(932)))
        {
            w.NewLine = "\r\n";
            w.WriteLine("Windows Registry Editor Version 5.00");
            w.WriteLine();
            ExportKey(w, key, kp.Full);
        }
        return 0;
    }

    static void ExportKey(StreamWriter w, RegistryKey key, string fullName)
    {
        w.WriteLine("[" + fullName + "]");
        foreach (string name in Sorted(key.GetValueNames()))
        {
            string data = Format(key, name);
            if (data != null)
                w.WriteLine((name == "" ? "@" : Quote(name)) + "=" + data);
        }
        w.WriteLine();
        foreach (string sub in Sorted(key.GetSubKeyNames()))
        {
            using (RegistryKey child = key.OpenSubKey(sub))
            {
                if (child != null)
                    ExportKey(w, child, fullName + "\\" + sub);
            }
        }
    }

    // Mono's registry lists values and keys in no stable order; sorted, two exports of the same
    // key are the same file, and diff sees only what changed.
    static string[] Sorted(string[] names)
    {
        Array.Sort(names, StringComparer.OrdinalIgnoreCase);
        return names;
    }

    static string Quote(string s)
    {
        return "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
    }

    // The data part of a value line, or null for a kind that is not written.
    static string Format(RegistryKey key, string name)
    {
        object v = key.GetValue(name, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
        switch (key.GetValueKind(name))
        {
            case RegistryValueKind.String:
                return Quote((string)v);
            case RegistryValueKind.DWord:
                return "dword:" + unchecked((uint)Convert.ToInt32(v)).ToString("x8");
            case RegistryValueKind.QWord:
                return "hex(b):" + Hex(BitConverter.GetBytes(Convert.ToInt64(v)));
            case RegistryValueKind.ExpandString:
                return "hex(2):" + Hex(Encoding.Unicode.GetBytes((string)v + "\0"));
            case RegistryValueKind.MultiString:
                StringBuilder sb = new StringBuilder();
                foreach (string s in (string[])v)
                    sb.Append(s).Append('\0');
                sb.Append('\0');
                return "hex(7):" + Hex(Encoding.Unicode.GetBytes(sb.ToString()));
            default:
                byte[] b = v as byte[];
                return b == null ? null : "hex:" + Hex(b);
        }
    }

    static string Hex(byte[] bytes)
    {
        string[] pairs = new string[bytes.Length];
        for (int i = 0; i < bytes.Length; i++)
            pairs[i] = bytes[i].ToString("x2");
        return string.Join(",", pairs);
    }

    // ---- import ----

    static int Import(string file)
    {
        List<string> lines = new List<string>();
        // Reads a UTF-16 or UTF-8 file by its byte order mark, anything else as code page 932.
        using (StreamReader r = new StreamReader(file, Encoding.GetEncoding(932), true))
        {
            string header = r.ReadLine();
            if (header != "Windows Registry Editor Version 5.00" && header != "REGEDIT4")
                throw new FormatException("the file is not a registry script: " + file);
            string line;
            while ((line = r.ReadLine()) != null)
            {
                while (line.EndsWith("\\") && r.Peek() >= 0)
                    line = line.Substring(0, line.Length - 1) + r.ReadLine().TrimStart(' ');
                lines.Add(line);
            }
        }

        RegistryKey key = null;
        foreach (string raw in lines)
        {
            string line = raw.Trim();
            if (line == "" || line.StartsWith(";"))
                continue;
            if (line.StartsWith("["))
            {
                Done(key);
                key = null;
                if (!line.StartsWith("[-"))
                    key = Create(Parse(line.Substring(1, line.LastIndexOf(']') - 1)));
                continue;
            }
            if (key == null)
                continue;

            int pos;
            string name;
            if (line.StartsWith("@"))
            {
                name = "";
                pos = 1;
            }
            else if (line.StartsWith("\""))
            {
                pos = 0;
                name = ReadQuoted(line, ref pos);
            }
            else
            {
                continue;
            }
            while (pos < line.Length && line[pos] == ' ') pos++;
            if (pos >= line.Length || line[pos] != '=')
                throw new FormatException("bad line: " + line);
            pos++;
            while (pos < line.Length && line[pos] == ' ') pos++;
            SetValue(key, name, line.Substring(pos));
        }
        Done(key);
        return 0;
    }

    // Reads a "..." string starting at line[pos], undoing \\ and \" escapes; pos ends after it.
    static string ReadQuoted(string line, ref int pos)
    {
        StringBuilder sb = new StringBuilder();
        pos++;
        while (pos < line.Length && line[pos] != '"')
        {
            if (line[pos] == '\\' && pos + 1 < line.Length)
                pos++;
            sb.Append(line[pos]);
            pos++;
        }
        pos++;
        return sb.ToString();
    }

    static void SetValue(RegistryKey key, string name, string data)
    {
        if (data.StartsWith("\""))
        {
            int pos = 0;
            key.SetValue(name, ReadQuoted(data, ref pos), RegistryValueKind.String);
        }
        else if (data.StartsWith("dword:", StringComparison.OrdinalIgnoreCase))
        {
            uint u = Convert.ToUInt32(data.Substring(6).Trim(), 16);
            key.SetValue(name, unchecked((int)u), RegistryValueKind.DWord);
        }
        else if (data.StartsWith("hex:", StringComparison.OrdinalIgnoreCase))
        {
            key.SetValue(name, Bytes(data.Substring(4)), RegistryValueKind.Binary);
        }
        else if (data.StartsWith("hex(", StringComparison.OrdinalIgnoreCase))
        {
            int close = data.IndexOf("):");
            if (close < 0)
                throw new FormatException("bad value: " + data);
            string kind = data.Substring(4, close - 4).ToLowerInvariant();
            byte[] bytes = Bytes(data.Substring(close + 2));
            switch (kind)
            {
                case "2":
                    key.SetValue(name, Unterminated(Encoding.Unicode.GetString(bytes)), RegistryValueKind.ExpandString);
                    break;
                case "7":
                    key.SetValue(name, MultiString(bytes), RegistryValueKind.MultiString);
                    break;
                case "b":
                    byte[] q = new byte[8];
                    Array.Copy(bytes, q, Math.Min(8, bytes.Length));
                    key.SetValue(name, BitConverter.ToInt64(q, 0), RegistryValueKind.QWord);
                    break;
                default:
                    // hex(0) and other kinds are kept as binary.
                    key.SetValue(name, bytes, RegistryValueKind.Binary);
                    break;
            }
        }
        // Other forms (such as "-" to delete a value) are not used by RegPro and are skipped.
    }

    static byte[] Bytes(string hex)
    {
        List<byte> list = new List<byte>();
        foreach (string part in hex.Split(','))
        {
            string p = part.Trim();
            if (p != "")
                list.Add(Convert.ToByte(p, 16));
        }
        return list.ToArray();
    }

    static string Unterminated(string s)
    {
        return s.EndsWith("\0") ? s.Substring(0, s.Length - 1) : s;
    }

    // Strings each ending in '\0', then a final '\0'.
    static string[] MultiString(byte[] bytes)
    {
        string s = Unterminated(Encoding.Unicode.GetString(bytes));
        if (s == "")
            return new string[0];
        return Unterminated(s).Split('\0');
    }

    // ---- copy ----

    static int Copy(string src, string dst)
    {
        RegistryKey from = Open(Parse(src));
        RegistryKey to = Create(Parse(dst));
        CopyKey(from, to);
        Done(to);
        Done(from);
        return 0;
    }

    static void CopyKey(RegistryKey from, RegistryKey to)
    {
        foreach (string name in from.GetValueNames())
        {
            object v = from.GetValue(name, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
            to.SetValue(name, v, from.GetValueKind(name));
        }
        foreach (string sub in from.GetSubKeyNames())
        {
            using (RegistryKey f = from.OpenSubKey(sub))
            using (RegistryKey t = to.CreateSubKey(sub))
            {
                CopyKey(f, t);
            }
        }
    }
}

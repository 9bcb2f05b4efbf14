// Stands in for Windows' regedit.exe: "regedit /s file" imports .reg text into the registry and
// "regedit /e file key" exports the key with its subkeys as .reg text (Windows Registry Editor
// Version 5.00, UTF-16). Works on the registry mono keeps where MONO_REGISTRY_PATH points.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.Win32;

public static class Regedit
{
    public static int Main(string[] args)
    {
        try
        {
            string opt = args.Length > 0 ? args[0].ToLowerInvariant() : "";
            // Only these two forms run here, while regedit.exe also takes /e with no key to export
            // the whole registry, and a bare file name, which it imports after asking.
            if (opt == "/s" && args.Length == 2)
                Import(args[1]);
            else if (opt == "/e" && args.Length == 3)
                Export(args[1], args[2]);
            else
            {
                Console.Error.WriteLine("usage: regedit /s file.reg | regedit /e file.reg key");
                return 1;
            }
            return 0;
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("regedit: " + e.Message);
            return 2;
        }
    }

    static RegistryKey Root(string path, out string sub)
    {
        int i = path.IndexOf('\\');
        string root = (i < 0 ? path : path.Substring(0, i)).ToUpperInvariant();
        sub = i < 0 ? "" : path.Substring(i + 1).Trim('\\');
        switch (root)
        {
            case "HKEY_LOCAL_MACHINE": case "HKLM": return Registry.LocalMachine;
            case "HKEY_CURRENT_USER": case "HKCU": return Registry.CurrentUser;
            case "HKEY_CLASSES_ROOT": case "HKCR": return Registry.ClassesRoot;
            case "HKEY_USERS": case "HKU": return Registry.Users;
            case "HKEY_CURRENT_CONFIG": return Registry.CurrentConfig;
        }
        throw new ArgumentException("unknown root key " + root);
    }

    public static void Import(string file)
    {
        string text = File.ReadAllText(file).Replace("\r", "");
        RegistryKey key = null;
        foreach (string raw in text.Replace("\\\n", "").Split('\n'))
        {
            string line = raw.Trim();
            if (line.Length == 0 || line[0] == ';' || line.StartsWith("Windows Registry Editor") || line == "REGEDIT4")
                continue;
            if (line[0] == '[')
            {
                if (key != null)
                    key.Close();
                key = null;
                string sub, path = line.Substring(1, line.LastIndexOf(']') - 1);
                if (path.StartsWith("-"))
                    Root(path.Substring(1), out sub).DeleteSubKeyTree(sub, false);
                else
                    key = Root(path, out sub).CreateSubKey(sub);
                continue;
            }
            if (key == null)
                continue;
            int pos = 0;
            string name = line[0] == '@' ? "" : ReadQuoted(line, ref pos);
            pos = line.IndexOf('=', pos) + 1;
            string data = line.Substring(pos).Trim();
            if (data == "-")
                key.DeleteValue(name, false);
            else if (data.StartsWith("\""))
            {
                int p = 0;
                key.SetValue(name, ReadQuoted(data, ref p), RegistryValueKind.String);
            }
            else if (data.StartsWith("dword:"))
                key.SetValue(name, unchecked((int)Convert.ToUInt32(data.Substring(6), 16)), RegistryValueKind.DWord);
            else if (data.StartsWith("hex"))
            {
                int colon = data.IndexOf(':');
                // A hex(n) type other than 1, 2, 4, 7 and b is stored as binary below, while
                // regedit.exe keeps the type number it is given.
                int kind = data[3] == '(' ? Convert.ToInt32(data.Substring(4, colon - 5), 16) : 3;
                List<byte> bytes = new List<byte>();
                foreach (string b in data.Substring(colon + 1).Split(new[] { ',', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                    bytes.Add(Convert.ToByte(b, 16));
                byte[] a = bytes.ToArray();
                string s = Encoding.Unicode.GetString(a).TrimEnd('\0');
                if (kind == 1 || kind == 2)
                    key.SetValue(name, s, kind == 1 ? RegistryValueKind.String : RegistryValueKind.ExpandString);
                else if (kind == 7)
                    key.SetValue(name, s.Length == 0 ? new string[0] : s.Split('\0'), RegistryValueKind.MultiString);
                else if (kind == 4)
                    key.SetValue(name, BitConverter.ToInt32(a, 0), RegistryValueKind.DWord);
                else if (kind == 11)
                    key.SetValue(name, BitConverter.ToInt64(a, 0), RegistryValueKind.QWord);
                else
                    key.SetValue(name, a, RegistryValueKind.Binary);
            }
        }
        if (key != null)
            key.Close();
    }

    static string ReadQuoted(string s, ref int pos)
    {
        StringBuilder sb = new StringBuilder();
        for (pos = s.IndexOf('"', pos) + 1; pos < s.Length && s[pos] != '"'; pos++)
        {
            if (s[pos] == '\\' && pos + 1 < s.Length)
                pos++;
            sb.Append(s[pos]);
        }
        pos++;
        return sb.ToString();
    }

    public static void Export(string file, string keyPath)
    {
        string sub;
        RegistryKey root = Root(keyPath.Trim('"'), out sub);
        StringBuilder sb = new StringBuilder("Windows Registry Editor Version 5.00\r\n\r\n");
        using (RegistryKey key = root.OpenSubKey(sub))
        {
            if (key == null)
                throw new ArgumentException("cannot export " + keyPath + ": the key does not exist");
            Write(sb, key, root.Name + "\\" + sub);
        }
        File.WriteAllText(file, sb.ToString(), Encoding.Unicode);
    }

    static void Write(StringBuilder sb, RegistryKey key, string path)
    {
        sb.Append('[').Append(path).Append("]\r\n");
        foreach (string name in key.GetValueNames())
        {
            sb.Append(name.Length == 0 ? "@" : Quote(name)).Append('=');
            object v = key.GetValue(name, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
            switch (key.GetValueKind(name))
            {
                case RegistryValueKind.DWord: sb.Append("dword:").Append(((int)v).ToString("x8")); break;
                case RegistryValueKind.QWord: Hex(sb, "hex(b):", BitConverter.GetBytes((long)v)); break;
                case RegistryValueKind.ExpandString: Hex(sb, "hex(2):", Encoding.Unicode.GetBytes((string)v + "\0")); break;
                case RegistryValueKind.MultiString: Hex(sb, "hex(7):", Encoding.Unicode.GetBytes(string.Join("\0", (string[])v) + "\0\0")); break;
                case RegistryValueKind.Binary: Hex(sb, "hex:", (byte[])v); break;
                // Kinds not listed above are written as a quoted string here, while regedit.exe
                // writes them as hex(n) data.
                default: sb.Append(Quote(Convert.ToString(v))); break;
            }
            sb.Append("\r\n");
        }
        sb.Append("\r\n");
        foreach (string name in key.GetSubKeyNames())
            using (RegistryKey child = key.OpenSubKey(name))
                Write(sb, child, path + "\\" + name);
    }

    static string Quote(string s) { return "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\""; }

    static void Hex(StringBuilder sb, string prefix, byte[] bytes)
    {
        // All bytes go on one line here, while regedit.exe breaks long hex data into lines that
        // end with a backslash.
        sb.Append(prefix);
        for (int i = 0; i < bytes.Length; i++)
            sb.Append(i == 0 ? "" : ",").Append(bytes[i].ToString("x2"));
    }
}

/*
 * Reads and writes key=value settings grouped under [section] headers in a text file. Each call
 * loads every line, finds the section header and scans below it up to the next header. Section and
 * key names match case-insensitively after trimming, and a write rewrites the whole file.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace T650UV
{
    /// <summary>
    /// 配置文件读写(托管实现,Mono下没有kernel32)
    /// </summary>
    public class IniFile
    {
        private string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        //写配置项,没有时添加
        public void IniWriteValue(string section, string key, string value)
        {
            List<string> lines = new List<string>();
            if (File.Exists(path))
                lines.AddRange(File.ReadAllLines(path));

            // When the section is missing, it is appended at the end of the file with the key as
            // its only entry.
            int nSection = FindSection(lines, section);
            if (nSection < 0)
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            else
            {
                int nLine = nSection + 1;
                // Stops at the end of the file, at the next '[' line, or at a line whose key
                // matches. For example, key "ComPort" matches the line " comport = x".
                while (nLine < lines.Count && !lines[nLine].Trim().StartsWith("[") && KeyOf(lines[nLine]) != key.ToLower())
                    nLine++;
                // If no key matches, inserting at nLine puts the key at the end of its section,
                // just before the next header.
                if (nLine < lines.Count && KeyOf(lines[nLine]) == key.ToLower())
                    lines[nLine] = key + "=" + value;
                else
                    lines.Insert(nLine, key + "=" + value);
            }
            File.WriteAllLines(path, lines.ToArray());
        }

        //读配置项,没有时返回空
        public string IniReadValue(string section, string key)
        {
            if (!File.Exists(path))
                return "";

            string[] lines = File.ReadAllLines(path);
            int nSection = FindSection(new List<string>(lines), section);
            if (nSection < 0)
                return "";
            for (int nLine = nSection + 1; nLine < lines.Length && !lines[nLine].Trim().StartsWith("["); nLine++)
            {
                if (KeyOf(lines[nLine]) == key.ToLower())
                    return lines[nLine].Substring(lines[nLine].IndexOf('=') + 1).Trim();
            }
            return "";
        }

        private int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                if (lines[i].Trim().ToLower() == "[" + section.ToLower() + "]")
                    return i;
            }
            return -1;
        }

        private string KeyOf(string line)
        {
            int n = line.IndexOf('=');
            // A line without '=' yields null, so it never matches a key.
            return n < 0 ? null : line.Substring(0, n).Trim().ToLower();
        }
    }
}

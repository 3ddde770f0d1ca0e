using System;
using System.Collections.Generic;

namespace ElvaLinPublicClass
{
    /// <summary>
    /// INI 文件的读写，文件编码与 SysIO 相同（GB2312）。节名与键名不区分大小写。
    /// </summary>
    internal class Use_INI
    {
        /// <summary>
        /// 读取 [section] 下 key 的值；文件、节或键不存在时返回 defaultValue。
        /// </summary>
        public static string ReadIni(object section, object key, object defaultValue, object path)
        {
            List<string> lines = ReadLines(path);
            int insertAt;
            int found = Find(lines, section, key, out insertAt);
            // Everything after the first '=' is the value, so "Words = a=b" reads as "a=b".
            return found < 0 ? (string)defaultValue : lines[found].Substring(lines[found].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// 写入 [section] 下 key 的值：已有的键改写，没有的键加在该节末尾，没有的节加在文件末尾；
        /// 其他节与键保持不变。文件不存在时新建。
        /// </summary>
        public static void WriteIni(object section, object key, object value, object path)
        {
            List<string> lines = ReadLines(path);
            int insertAt;
            int found = Find(lines, section, key, out insertAt);
            string entry = key + "=" + value;
            if (found >= 0)
            {
                lines[found] = entry;
            }
            else
            {
                if (insertAt < 0)
                {
                    lines.Add("[" + section + "]");
                    insertAt = lines.Count;
                }
                lines.Insert(insertAt, entry);
            }
            // The whole file is rewritten with CRLF endings, so LF-only files are converted.
            SysIO.WriteFile(path, string.Join("\r\n", lines), false);
        }

        private static List<string> ReadLines(object path)
        {
            List<string> lines = new List<string>();
            if (SysIO.FileExists(path))
            {
                // Dropping '\r' then splitting on '\n' reads CRLF and LF files alike; a trailing
                // newline leaves an empty last line that is written back.
                lines.AddRange(SysIO.ReadFileContext(path).Replace("\r", "").Split('\n'));
            }
            return lines;
        }

        /// <summary>
        /// 返回键所在的行号，找不到时返回 -1；insertAt 为该节最后一个非空行之后的行号，节不存在时为 -1。
        /// </summary>
        private static int Find(List<string> lines, object section, object key, out int insertAt)
        {
            string current = null;
            insertAt = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string text = lines[i].Trim();
                int equal = text.IndexOf('=');
                if (text.StartsWith("[") && text.EndsWith("]"))
                {
                    current = text.Substring(1, text.Length - 2).Trim();
                    // A later header for the same section restarts insertAt just below it; other
                    // headers leave insertAt at the end of the wanted section.
                    insertAt = Same(current, section) ? i + 1 : insertAt;
                }
                else if (Same(current, section) && text.Length > 0)
                {
                    // Any non-blank line in the section moves the insertion point past it, so
                    // trailing blank lines stay below new keys.
                    insertAt = i + 1;
                    if (equal > 0 && Same(text.Substring(0, equal).Trim(), key))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        private static bool Same(string name, object wanted)
        {
            return string.Equals(name, (string)wanted, StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// INI 读取，文件在前的参数顺序。
    /// </summary>
    internal class Ini
    {
        public static string GetKeyValue(object path, object section, object key, object defaultValue)
        {
            return Use_INI.ReadIni(section, key, defaultValue, path);
        }
    }
}

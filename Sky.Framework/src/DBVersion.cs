/*
 * Parses a dotted version string into integer segments and compares two versions segment by
 * segment, so "1.10" is greater than "1.9". Equality and hashing both ignore trailing zero
 * segments, while ToString returns the trimmed original text.
 */
using System;

namespace Sky.Framework
{
    /// <summary>
    /// 数据库版本号，如 "1.2.3"：按点分段逐段比较数值，缺少的段按 0 计（"1.2" 与 "1.2.0" 相等）。
    /// 空串或 null 当作 "0"。
    /// </summary>
    public class DBVersion
    {
        private readonly int[] _parts;
        private readonly string _text;

        public DBVersion(string version)
        {
            _text = version == null ? "" : version.Trim();
            string[] items = _text.Length == 0 ? new string[0] : _text.Split('.');
            _parts = new int[items.Length];
            for (int i = 0; i < items.Length; i++)
            {
                // Each segment must be an integer: "1.a", or an empty segment as in "1..2", makes
                // int.Parse throw a FormatException.
                _parts[i] = int.Parse(items[i].Trim());
            }
        }

        private int CompareTo(DBVersion other)
        {
            // Trace: "1.2" against "1.2.1" gives n = 3; the third step compares the filled-in 0
            // with 1 and returns -1.
            int n = Math.Max(_parts.Length, other._parts.Length);
            for (int i = 0; i < n; i++)
            {
                int a = i < _parts.Length ? _parts[i] : 0;
                int b = i < other._parts.Length ? other._parts[i] : 0;
                if (a != b)
                {
                    return a < b ? -1 : 1;
                }
            }
            return 0;
        }

        public static bool operator <(DBVersion x, DBVersion y)
        {
            return x.CompareTo(y) < 0;
        }

        public static bool operator >(DBVersion x, DBVersion y)
        {
            return x.CompareTo(y) > 0;
        }

        public override bool Equals(object obj)
        {
            DBVersion other = obj as DBVersion;
            return other != null && CompareTo(other) == 0;
        }

        public override int GetHashCode()
        {
            int n = _parts.Length;
            // Dropping trailing zeros first gives "1.2" and "1.2.0" the same hash, as Equals
            // requires.
            while (n > 0 && _parts[n - 1] == 0)
            {
                n--;
            }
            int hash = 17;
            for (int i = 0; i < n; i++)
            {
                hash = hash * 31 + _parts[i];
            }
            return hash;
        }

        public override string ToString()
        {
            return _text;
        }
    }
}

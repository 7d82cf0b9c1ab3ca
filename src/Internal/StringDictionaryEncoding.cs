using System;
using System.Collections.Generic;
using System.Text;

namespace PlayerIOClient.Internal {
    /// <summary>
    /// Text form of a string dictionary, shared with the dialog pages and the native views:
    /// entries are "key=value" joined by "&amp;", and the characters '%', '&amp;' and '=' inside a
    /// key or value are written as %25, %26 and %3D (so decodeURIComponent undoes them on a
    /// page). A null value is written as the key alone. Because the escaping covers the
    /// separators, an encoded dictionary can itself be a value (nesting), and decoding gives back
    /// exactly what was encoded.
    /// </summary>
    internal static class StringDictionaryEncoding {
        /// <summary>
        /// Null or an empty dictionary gives the empty string. Entries keep the dictionary's
        /// enumeration order.
        /// </summary>
        public static string EncodeStringDictionary(Dictionary<string, string> dictionary) {
            if (dictionary == null || dictionary.Count == 0) {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> pair in dictionary) {
                if (sb.Length > 0) {
                    sb.Append('&');
                }
                escape(sb, pair.Key);
                if (pair.Value != null) {
                    sb.Append('=');
                    escape(sb, pair.Value);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Null or empty text gives an empty dictionary. A repeated key keeps its last value;
        /// empty entries (as in "a=1&amp;&amp;b=2") are skipped. Escapes other than %25, %26 and
        /// %3D are decoded too, so percent-encoded text from a page is accepted; a '%' not
        /// followed by two hex digits is kept as it is.
        /// </summary>
        public static Dictionary<string, string> DecodeStringDictionary(string encoded) {
            Dictionary<string, string> result = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(encoded)) {
                return result;
            }
            foreach (string entry in encoded.Split('&')) {
                if (entry.Length == 0) {
                    continue;
                }
                int eq = entry.IndexOf('=');
                if (eq < 0) {
                    result[unescape(entry)] = null;
                } else {
                    result[unescape(entry.Substring(0, eq))] = unescape(entry.Substring(eq + 1));
                }
            }
            return result;
        }

        private static void escape(StringBuilder sb, string text) {
            foreach (char c in text) {
                switch (c) {
                    case '%': sb.Append("%25"); break;
                    case '&': sb.Append("%26"); break;
                    case '=': sb.Append("%3D"); break;
                    default: sb.Append(c); break;
                }
            }
        }

        /// <summary>
        /// Escaped bytes are gathered and read as UTF-8, so multi-byte escapes such as %C3%A9
        /// from a page decode to one character.
        /// </summary>
        private static string unescape(string text) {
            if (text.IndexOf('%') < 0) {
                return text;
            }
            StringBuilder sb = new StringBuilder(text.Length);
            List<byte> bytes = new List<byte>();
            int i = 0;
            while (i < text.Length) {
                int high, low;
                if (text[i] == '%' && i + 2 < text.Length && (high = hex(text[i + 1])) >= 0 && (low = hex(text[i + 2])) >= 0) {
                    bytes.Add((byte) (high * 16 + low));
                    i += 3;
                    continue;
                }
                if (bytes.Count > 0) {
                    sb.Append(Encoding.UTF8.GetString(bytes.ToArray()));
                    bytes.Clear();
                }
                sb.Append(text[i]);
                i++;
            }
            if (bytes.Count > 0) {
                sb.Append(Encoding.UTF8.GetString(bytes.ToArray()));
            }
            return sb.ToString();
        }

        private static int hex(char c) {
            if (c >= '0' && c <= '9') return c - '0';
            if (c >= 'a' && c <= 'f') return c - 'a' + 10;
            if (c >= 'A' && c <= 'F') return c - 'A' + 10;
            return -1;
        }
    }
}

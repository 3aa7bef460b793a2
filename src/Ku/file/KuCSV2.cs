// Ku library (the maker's, not to be had here): written again from this program's callers.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Ku.file
{
    /// <summary>
    /// Reads a UTF-8 table of "key,value" lines into Dict; either field may be quoted, with ""
    /// standing for one quote inside quotes.
    /// </summary>
    public class KuCSV2
    {
        public Dictionary<string, string> Dict { get; } = new Dictionary<string, string>();

        public KuCSV2(string path)
        {
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                List<string> fields = Split(line);
                if (fields.Count < 2 || fields[0].Length == 0) continue;
                Dict[fields[0]] = fields[1];
            }
        }

        private static List<string> Split(string line)
        {
            List<string> fields = new List<string>();
            StringBuilder sb = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (quoted)
                {
                    if (c != '"') sb.Append(c);
                    else if (i + 1 < line.Length && line[i + 1] == '"') sb.Append(line[++i]);
                    else quoted = false;
                }
                else if (c == '"') quoted = true;
                else if (c == ',')
                {
                    fields.Add(sb.ToString());
                    sb.Clear();
                }
                else sb.Append(c);
            }
            fields.Add(sb.ToString());
            return fields;
        }
    }
}

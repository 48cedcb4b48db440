/*
 * Splits subtitle text into entries at blank lines and joins each entry's lines with a newline. An
 * empty input gives an empty list.
 */
using System.Collections.Generic;
using System.IO;

namespace SubtitlesShower
{
    public static class FileParser
    {
        public static List<string> Parse(StreamReader sr)
        {
            var Subs = new List<string>();
            string entry = "";
            string line = "";
            while ((line = sr.ReadLine()) != null)
            {
                // Each blank line closes an entry, so two blank lines in a row add an empty entry:
                // lines "a", "", "", "b" give "a", "", "b".
                if (line == "")
                {
                    Subs.Add(entry);
                    entry = "";
                }
                else
                {
                    if (entry != "") entry += "\n";
                    entry += line;
                }
            }
            if (entry != "") Subs.Add(entry);

            return Subs;
        }
    }
}

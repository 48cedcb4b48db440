using System.Collections.Generic;
using System.IO;

namespace SubtitlesShower
{
    public static class FileParser
    {
        /// <summary>
        /// Blank lines end an entry; lines inside an entry are joined with "\n". Consecutive blank
        /// lines add empty entries, and an empty file gives an empty list.
        /// </summary>
        public static List<string> Parse(StreamReader sr)
        {
            var Subs = new List<string>();
            string temp = "";
            string readValue = "";
            while ((readValue = sr.ReadLine()) != null)
            {
                if (readValue == "")
                {
                    Subs.Add(temp);
                    temp = "";
                }
                else
                {
                    if (temp != "") temp += "\n";
                    temp += readValue;
                }
            }
            // Flushes a last entry that has no blank line after it.
            if (temp != "") Subs.Add(temp);

            return Subs;
        }
    }
}

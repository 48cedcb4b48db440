/*
 * Holds the loaded subtitle entries, the index of the one on screen and the display settings, and
 * moves that index forward and back through the list.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows;

namespace SubtitlesShower
{
    public class Model
    {
        List<string> Subs;

        public string CurrentSubtitle
        {
            // The list always has at least one entry, either the constructor's prompt or the blank
            // fallback in LoadFile, so index 0 is valid.
            get { return Subs[currentSubIndex]; }
            set { }
        }

        public ViewSettings ViewSettings { get; set; }

        int currentSubIndex = 0;

        public Model()
        {
            Subs = new List<string>();
            ViewSettings = new ViewSettings();
            Subs.Add("Click \"Load File\" to load a subtitle file");
        }

        public void LoadFile(string path)
        {
            // The file is decoded with the windows-1255 code page, whatever encoding it was saved
            // in.
            using (var sr = new StreamReader(path, Encoding.GetEncoding("windows-1255")))
                Subs = FileParser.Parse(sr);
            // An empty file shows one blank screen, so the list is never empty.
            if (Subs.Count == 0) Subs.Add("");

            currentSubIndex = 0;
        }
        public void Next()
        {
            currentSubIndex++;
        }
        public bool CanGoNext()
        {
            // Returns true until the index reaches the last entry; with a single entry, both this
            // and CanGoPrev return false.
            if (currentSubIndex == (Subs.Count - 1)) return false;
            return true;
        }
        public void Prev()
        {
            if (currentSubIndex == 0) return;
            currentSubIndex--;
        }
        public bool CanGoPrev()
        {
            if (currentSubIndex == 0) return false;
            return true;
        }
    }
}

/*
 * Tests check that Model loads a windows-1255 subtitle file, shows one entry at a time and moves
 * between entries, and that FileParser splits text into entries at blank lines.
 */
using System.IO;
using Xunit;

namespace SubtitlesShower.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Writes "שלום", "עולם", a blank line and "b" as windows-1255 bytes.
        /// </summary>
        static string WriteFile()
        {
            // Every call rewrites the same temp file, so each test that uses it starts from
            // identical contents.
            var path = Path.Combine(Path.GetTempPath(), "subtitles-1255.txt");
            File.WriteAllBytes(path, new byte[]
            {
                0xF9, 0xEC, 0xE5, 0xED, (byte)'\n', 0xF2, 0xE5, 0xEC, 0xED, (byte)'\n', (byte)'\n', (byte)'b'
            });
            return path;
        }

        [Fact]
        public void LoadFileShowsFirstEntryDecoded()
        {
            var model = new Model();
            model.LoadFile(WriteFile());
            Assert.Equal("שלום\nעולם", model.CurrentSubtitle);
        }

        [Fact]
        public void NextAndPrevStopAtTheEnds()
        {
            var model = new Model();
            Assert.False(model.CanGoNext());
            Assert.False(model.CanGoPrev());

            // The path is kept so that the same file can be loaded a second time below.
            var path = WriteFile();
            model.LoadFile(path);
            Assert.False(model.CanGoPrev());
            Assert.True(model.CanGoNext());
            model.Next();
            Assert.Equal("b", model.CurrentSubtitle);
            Assert.False(model.CanGoNext());
            Assert.True(model.CanGoPrev());
            model.Prev();
            Assert.Equal("שלום\nעולם", model.CurrentSubtitle);

            // Moving off the first entry before reloading shows that LoadFile resets the position
            // to the start.
            model.Next();
            model.LoadFile(path);
            Assert.Equal("שלום\nעולם", model.CurrentSubtitle);
            Assert.False(model.CanGoPrev());
        }

        static string[] Parse(string text)
        {
            // The text goes in as UTF-8 through a StreamReader, so FileParser is tested directly,
            // with no Model or file.
            using (var sr = new StreamReader(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(text))))
                return FileParser.Parse(sr).ToArray();
        }

        [Fact]
        public void ParserRules()
        {
            // Two blank lines in a row yield an empty entry, while trailing blank lines add none.
            Assert.Equal(new[] { "a", "", "b" }, Parse("a\n\n\nb\n\n"));
            Assert.Equal(new[] { "a", "b\nc" }, Parse("a\n\nb\nc"));
            // Empty input gives no entries at all.
            Assert.Empty(Parse(""));
        }
    }
}

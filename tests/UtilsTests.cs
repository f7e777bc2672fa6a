/*
 * Tests the temp folder helpers in Utils: numbering new file names from the files already present,
 * emptying a folder, and creating the folders above a file path.
 */
using System.IO;
using ralvarex;
using Xunit;

namespace ralvarex.tests
{
    // Every test that touches the temp folder stands in this one class, so that none run in parallel.
    public class UtilsTests
    {
        [Fact]
        public void GetNewFileName_CountsTheFilesAlreadyInTheTempFolder()
        {
            // The folder is emptied first so the count starts at zero and the first name ends in
            // part1.bin.
            Utils.CleanDirectory(Utils.GetTempPath());
            var first = Utils.GetNewFileName("part");
            Assert.EndsWith("part1.bin", first);
            // Writing the first name puts one file in the folder, so the next call numbers its
            // name 2.
            File.WriteAllText(first, "x");
            Assert.EndsWith("part2.bin", Utils.GetNewFileName("part"));
            Assert.True(File.Exists(Path.Combine(Path.GetTempPath(), "ralvarex", "part1.bin")));
        }

        [Fact]
        public void CleanDirectory_EmptiesAFolderAndLeavesAMissingOneAlone()
        {
            var dir = Path.Combine(Utils.GetTempPath(), "clean");
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "a.bin"), "x");
            File.WriteAllText(Path.Combine(dir, "sub", "b.bin"), "x");

            Utils.CleanDirectory(dir);

            Assert.True(Directory.Exists(dir));
            Assert.Empty(Directory.GetFileSystemEntries(dir));
            // Cleaning a folder that does not exist succeeds without creating it.
            Utils.CleanDirectory(Path.Combine(dir, "missing"));
            Assert.False(Directory.Exists(Path.Combine(dir, "missing")));
        }

        [Fact]
        public void CreateDirectorys_CreatesTheFoldersAboveAFile()
        {
            var root = Path.Combine(Utils.GetTempPath(), "create");
            Utils.CleanDirectory(root);
            var file = Path.Combine(root, "a", "b", "c.bin");

            Utils.CreateDirectorys(file);

            Assert.True(Directory.Exists(Path.Combine(root, "a", "b")));
            // Only the parent folders are made; the file itself is not created.
            Assert.False(File.Exists(file));
        }
    }
}

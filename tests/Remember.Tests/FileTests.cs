/*
 * Checks the file helpers and lesson path building. Writing into a fresh temp tree is expected to
 * create the missing folders, and a copy must land under a different missing path. Reading back
 * the copy must return the written text, and reading an absent file must return null.
 */
using System;
using System.IO;
using EZMemoLib;
using Xunit;

namespace Remember.Tests
{
    public class FileTests
    {
        [Fact]
        public void WriteReadAndCopy_CreateTheMissingFolders()
        {
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string source = Path.Combine(root, "a", "lesson.lrc");
            string copy = Path.Combine(root, "b", "c", "lesson.lrc");

            Assert.True(FileOp.WriteTextFile(source, "[00:01.00]Hello"));
            FileOp.CopyFile(source, copy, true);

            Assert.Equal("[00:01.00]Hello", FileOp.ReadTextFile(copy));
            Assert.Null(FileOp.ReadTextFile(Path.Combine(root, "missing.lrc")));
            Directory.Delete(root, true);
        }

        [Fact]
        public void FilePathLesson_IsTheLessonNumberInTheBookFolder()
        {
            // Book 12 and lesson "03" should give the root, then "\12\03.mp3".
            Assert.Equal(Context.FileFolderRoot + "\\12\\03.mp3", Context.FilePathLesson(12, "03"));
        }
    }
}

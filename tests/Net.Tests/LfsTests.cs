/*
 * Writes two records through the native LFS library into a new temporary folder, then checks that
 * the file HIPRY holds both records' bytes in order.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using LfsNet;
using Xunit;

namespace Net.Tests
{
    public class LfsTests
    {
        /// <summary>The LFS stand-in reads LFS_DIR from the native environment, which .NET's own does not reach.</summary>
        [DllImport("libc", CharSet = CharSet.Ansi)]
        private static extern int setenv(string name, string value, int overwrite);

        [Fact]
        public void RecordsWrittenThroughLfsLandInTheFile()
        {
            var folder = Directory.CreateTempSubdirectory("lfs").FullName;
            // Passing overwrite 1 replaces any LFS_DIR already set, and setenv returns 0 on
            // success.
            Assert.Equal(0, setenv("LFS_DIR", folder, 1));
            byte[] first = { 78, 1, 2, 3 }, second = { 78, 4, 5 };

            var file = Lfs.LFS_OpenFile('s', "HIPRY");
            Assert.True(file >= 0);
            Assert.Equal(first.Length, Lfs.LFS_WriteToFile(file, first));
            Assert.Equal(second.Length, Lfs.LFS_WriteToFile(file, second));
            // Closing passes the same 's' used to open the file, not the returned handle. The test
            // expects 1 back.
            Assert.Equal(1, Lfs.LFS_CloseFile('s'));

            Assert.Equal(first.Concat(second), File.ReadAllBytes(Path.Combine(folder, "HIPRY")));
        }
    }
}

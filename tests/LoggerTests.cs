/*
 * Checks that Logger writes info lines, then header lines, then appended rows into a single LOG
 * file named by the current minute. It also checks that ReOpen reports a full disk and recovers
 * once there is space again. The full-disk test mounts a 4 KiB tmpfs, which needs the rights to
 * run mount.
 */
using System;
using System.Globalization;
using System.IO;
using LasMk2Explorer;
using Xunit;

namespace LasMk2Explorer.Tests
{
    // Logger joins directory and name with '\\': under Mono run with MONO_IOMAP=all.
    public class LoggerTests
    {
        /// <summary>
        /// The name carries the minute, so it is taken both before and after Open, and either one
        /// may match.
        /// </summary>
        static string Name() => "LOG" + DateTime.Now.ToString("yyMMdd-HHmm", CultureInfo.InvariantCulture) + ".csv";

        [Fact]
        public void OpenWritesInfoThenHeaderLinesAndAppendAfterCloseWritesNothing()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                var log = new Logger();
                string before = Name();
                Assert.True(log.Open(dir, new[] { "info1\r\n", "info2\r\n" }, new[] { "head1\r\n", "head2\r\n" }));
                string after = Name();
                Assert.True(log.Append("row\r\n"));
                log.Close();
                // Append after Close still returns true, but the file content shows nothing was
                // written.
                Assert.True(log.Append("late\r\n"));

                string file = Assert.Single(Directory.GetFiles(dir));
                Assert.Contains(Path.GetFileName(file), new[] { before, after });
                Assert.Equal("info1\r\ninfo2\r\nhead1\r\nhead2\r\nrow\r\n", File.ReadAllText(file));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ReOpenOnAFullDiskReturnsFalseAndLogsAgainOnceThereIsRoom()
        {
            // A disk of one 4 KiB page: the header fills most of it, so its repeat does not fit.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string[] header = { new string('h', 3000) + "\r\n" };
            // 3002 bytes of header fit in the 4 KiB disk once but not twice.
            Assert.Equal(0, Run("mount", "-t tmpfs -o size=4k tmpfs " + dir));
            try
            {
                var log = new Logger();
                Assert.True(log.Open(dir, null, header));
                // ReOpen fails for lack of room, yet logging stays enabled.
                Assert.False(log.ReOpen());
                Assert.True(log.isEnabled);

                foreach (string file in Directory.GetFiles(dir))
                    File.Delete(file);
                // With the files deleted there is room again, and the new file holds the header
                // once.
                Assert.True(log.ReOpen());
                log.Close();
                Assert.Equal(header[0], File.ReadAllText(Assert.Single(Directory.GetFiles(dir))));
            }
            finally
            {
                // Unmount before deleting, because the temporary directory is the mount point.
                Run("umount", dir);
                Directory.Delete(dir, true);
            }
        }

        static int Run(string file, string args)
        {
            using (var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(file, args) { UseShellExecute = false }))
            {
                p.WaitForExit();
                return p.ExitCode;
            }
        }
    }
}

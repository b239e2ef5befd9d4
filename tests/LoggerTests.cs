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
    }
}

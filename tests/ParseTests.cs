/*
 * Checks that ParseReply gives a 32-entry array of trimmed fields, split at '=' and ';'.
 */
using System.Linq;
using LasMk2Explorer;
using Xunit;

namespace LasMk2Explorer.Tests
{
    public class ParseTests
    {
        [Fact]
        public void ParseReplySplitsTrimmedFieldsAndDropsTrailingFieldWithoutSemicolon()
        {
            // c has no closing ';', so it is dropped and the fourth field is empty.
            string[] f = Parse.ParseReply(" .VERSION= a ;b;c\r\n");
            Assert.Equal(32, f.Length);
            Assert.Equal(new[] { ".VERSION", "a", "b", "" }, f.Take(4));
        }

        [Fact]
        public void ParseReplyKeepsAtMost32Fields()
        {
            // f[0] is .X, so f[31] holds 31, and values 32 to 40 are dropped.
            string[] f = Parse.ParseReply(".X=" + string.Concat(Enumerable.Range(1, 40).Select(i => i + ";")));
            Assert.Equal(32, f.Length);
            Assert.Equal("31", f[31]);
        }
    }
}

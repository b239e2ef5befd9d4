using LasMk2Explorer;
using Xunit;

namespace LasMk2Explorer.Tests
{
    public class ParseTests
    {
        [Fact]
        public void ParseReplySplitsFieldsAndDropsTrailingFieldWithoutSemicolon()
        {
            string[] f = Parse.ParseReply(".VERSION=a;b;c");
            Assert.Equal(".VERSION", f[0]);
            Assert.Equal("a", f[1]);
            Assert.Equal("b", f[2]);
            Assert.Equal("", f[3]);
        }
    }
}

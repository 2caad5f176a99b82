/*
 * Checks how GetOpt reads the bootstrapper's arguments with '/' as the option marker. It covers an
 * option that takes the next word as its argument, bundled flags, the end-of-arguments result, and
 * the '?' result for bad input.
 */
using EnterpriseDT.Util;
using Xunit;

namespace Security.Tests
{
    // The bootstrapper's own option string: /m takes an argument, /t /u /f are flags.
    public class GetOptTests
    {
        private static GetOpt Parse(params string[] args)
        {
            return new GetOpt("Security.exe", args, 0, "m:tuf", '/') { Opterr = false };
        }

        [Fact]
        public void OptionWithArgumentTakesTheNextWord()
        {
            var getOpt = Parse("/m", "/tmp/manager.xml", "/t");
            // The argument begins with the option marker '/', but it is still taken as m's
            // argument because m is declared with a colon.
            Assert.Equal('m', getOpt.Getopt());
            Assert.Equal("/tmp/manager.xml", getOpt.OptArg);
            Assert.Equal('t', getOpt.Getopt());
            // OptArg is null again after a flag, so callers must read it right after each Getopt
            // call.
            Assert.Null(getOpt.OptArg);
            Assert.Equal(-1, getOpt.Getopt());
        }

        [Fact]
        public void FlagsMayBeBundled()
        {
            var getOpt = Parse("/uf");
            Assert.Equal('u', getOpt.Getopt());
            Assert.Equal('f', getOpt.Getopt());
            Assert.Equal(-1, getOpt.Getopt());
        }

        [Fact]
        public void UnknownOptionAndMissingArgumentGiveQuestionMark()
        {
            // An unknown letter, an option with no following word, and a '-' prefix under this '/'
            // marker each make Getopt return '?'.
            Assert.Equal('?', Parse("/x").Getopt());
            var getOpt = Parse("/m");
            Assert.Equal('?', getOpt.Getopt());
            Assert.Contains("Argument required for option 'm'", getOpt.ErrorMessages);
            Assert.Equal('?', Parse("-t").Getopt());
        }
    }
}

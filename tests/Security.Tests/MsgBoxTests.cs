/*
 * Checks that MsgBox keeps its show-again tags in the host's Settings. The tags form a comma list,
 * and a listed tag, matched case-sensitively, suppresses the box. Null never does, and Reload
 * discards the unsaved change.
 */
using EnterpriseDT.Net.FtpServer.Properties;
using EnterpriseDT.Util;
using Xunit;

namespace Security.Tests
{
    public class MsgBoxTests
    {
        [Fact]
        public void ShowAgainTagsLiveInTheHostSettings()
        {
            MsgBox.ApplicationSettings = Settings.Default;
            Assert.Equal("", MsgBox.ShowAgainTags);
            Assert.True(MsgBox.ShouldShowAgain("ports"));
            MsgBox.ShowAgainTags = "intro,ports";
            Assert.Equal("intro,ports", Settings.Default.ShowAgainTags);
            Assert.False(MsgBox.ShouldShowAgain("ports"));
            Assert.True(MsgBox.ShouldShowAgain("Ports"));
            Assert.True(MsgBox.ShouldShowAgain(null));
            Settings.Default.Reload();
            Assert.Equal("", MsgBox.ShowAgainTags);
        }
    }
}

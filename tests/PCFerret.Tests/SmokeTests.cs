using Xunit;

namespace PCFerret.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void MainWindowBuilds()
        {
            using (var form = new fmMain())
            {
                Assert.Equal("PCFerret", form.Text);
            }
        }
    }
}

/*
 * Builds the main form without showing it and checks, through its private fields, the five tab
 * titles in order, the four top menu items, a non-empty toolbar and the ten reboot-operation
 * images.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PCFerret.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void MainWindowOpensWithItsTabsMenusAndToolbar()
        {
            using (var form = new fmMain())
            {
                var tabs = UiDriver.Field<TabControl>(form, "tcMain");
                Assert.Equal(new[] { "Welcome", "System Details", "Reboot Operations", "ADS", "Find Files By Type" },
                    tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
                Assert.Equal(4, UiDriver.Field<MenuStrip>(form, "msMain").Items.Count);
                Assert.NotEmpty(UiDriver.Field<ToolStrip>(form, "tsMain").Items);
                Assert.Equal(10, UiDriver.Field<ImageList>(form, "imageListRebootOperations").Images.Count);
            }
        }
    }
}

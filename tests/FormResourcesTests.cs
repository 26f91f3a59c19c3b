/*
 * Checks that the loading window can be created and that its resources hold an icon under the
 * "$this.Icon" key.
 */
using System.ComponentModel;
using System.Drawing;
using BaiduHelperV2.SmartPricing;
using Xunit;

namespace BaiduHelperV2.Tests
{
    public class FormResourcesTests
    {
        [Fact]
        public void LoadingWindowOpensWithItsIcon()
        {
            using (var form = new frmLoading())
            {
                Assert.IsType<Icon>(new ComponentResourceManager(typeof(frmLoading)).GetObject("$this.Icon"));
            }
        }
    }
}

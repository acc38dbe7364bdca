/*
 * Checks that OEMConfig.fetch yields known product names and flags, and that every configured
 * image decodes with a real size.
 */
using System.Drawing;
using Xunit;

namespace OEMConfigurator {
	public class OEMConfigTests {
		[Fact]
		public void FetchReadsTheJsonResource() {
			OEMConfig config = OEMConfig.fetch();
			Assert.Equal("GC-200", config.GC200);
			Assert.Equal("iTach Flex", config.FlexFull);
			Assert.True(config.CompanyNameInHeader);
			Assert.False(config.iHelpAllowBrandSet);
		}

		[Fact]
		public void EveryImageLoads() {
			OEMConfig config = OEMConfig.fetch();
			Size[] sizes = {
				config.Logo.Size,
				config.iHelpIcon.Size, config.iHelpLogo.Size,
				config.iTestIcon.Size, config.iTestLogo.Size,
				config.iLearnIcon.Size, config.iLearnLogo.Size,
				config.iConvertIcon.Size, config.iConvertLogo.Size
			};
			foreach (Size size in sizes) {
				// Each of the nine images must have a positive width and height.
				Assert.True(size.Width > 0 && size.Height > 0);
			}
		}
	}
}

/*
 * Fetches the OEM configuration and prints a summary of it: company, support address, product
 * names, logo size, and each tool's names, version and image sizes. It then prints byte sizes for
 * the Flex web files and for the GC-200 set of each of the four module types. The tool overload of
 * Print reuses the Size overload for its icon and logo.
 */
using System;
using System.Drawing;
using System.Text;

namespace OEMConfigurator {
	public static class Program {
		public static void Main() {
			OEMConfig config = OEMConfig.fetch();
			Console.WriteLine("Company: " + config.Company + " (" + config.SupportMail + ")");
			Console.WriteLine("Products: " + config.GC200 + ", " + config.GC100 + ", " + config.iTach + ", " + config.FlexFull);
			Print("Logo", config.Logo.Size);
			Print(config.iHelpName, config.iHelpFullName, config.iHelpVersion, config.iHelpIcon, config.iHelpLogo);
			Print(config.iTestName, config.iTestFullName, config.iTestVersion, config.iTestIcon, config.iTestLogo);
			Print(config.iLearnName, config.iLearnFullName, config.iLearnVersion, config.iLearnIcon, config.iLearnLogo);
			Print(config.iConvertName, config.iConvertFullName, config.iConvertVersion, config.iConvertIcon, config.iConvertLogo);
			Print(config.FlexFull + " web files", config.GetFlexWebFiles());
			Print(config.GC200 + " IR web files", config.GetGC200WebFiles(OEMConfig.IR));
			Print(config.GC200 + " HDMI web files", config.GetGC200WebFiles(OEMConfig.HDMI));
			Print(config.GC200 + " Relay web files", config.GetGC200WebFiles(OEMConfig.RELAY));
			Print(config.GC200 + " Serial web files", config.GetGC200WebFiles(OEMConfig.SL));
		}

		private static void Print(string set, WebFile[] files) {
			Console.WriteLine(set + ":");
			foreach (WebFile file in files) {
				CompressedWebFile compressed = file as CompressedWebFile;
				// Compressed files report their stored gzip length, not their unpacked size. Every
				// other file is cast to UncompressedWebFile and counts the UTF-8 bytes of its
				// text, so a non-ASCII character can count as several bytes.
				int size = compressed != null ? compressed.Content.Length : Encoding.UTF8.GetByteCount(((UncompressedWebFile)file).Content);
				Console.WriteLine("  " + file.Filename + ": " + size + " bytes");
			}
		}

		private static void Print(string name, string fullName, string version, Icon icon, Image logo) {
			Console.WriteLine(name + ": " + fullName + " " + version);
			Print(name + " icon", icon.Size);
			Print(name + " logo", logo.Size);
		}

		private static void Print(string what, Size size) {
			Console.WriteLine("  " + what + ": " + size.Width + "x" + size.Height);
		}
	}
}

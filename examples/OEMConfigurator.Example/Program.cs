using System;
using System.Drawing;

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

/*
 * Tests the web file sets from OEMConfig. Compressed entries must gunzip, and Text reads either
 * kind of file. Each GC-200 module type must get its own pages, manifest, version and images.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Xunit;

namespace OEMConfigurator {
	public class WebFileTests {
		private static byte[] Decompress(WebFile file) {
			// Only valid for a CompressedWebFile, whose Content is read as a complete gzip stream.
			using (GZipStream gzip = new GZipStream(new MemoryStream(((CompressedWebFile)file).Content), CompressionMode.Decompress))
			using (MemoryStream output = new MemoryStream()) {
				gzip.CopyTo(output);
				return output.ToArray();
			}
		}

		private static string Text(WebFile[] files, string filename) {
			// Single throws if the name is missing or repeated, so each lookup also asserts a
			// unique filename.
			WebFile file = files.Single(f => f.Filename == filename);
			if (file is UncompressedWebFile) {
				return ((UncompressedWebFile)file).Content;
			}
			return Encoding.UTF8.GetString(Decompress(file));
		}

		[Fact]
		public void FlexFilesDecompress() {
			OEMConfig config = OEMConfig.fetch();
			WebFile[] files = config.GetFlexWebFiles();
			Assert.Equal(16, files.Length);
			foreach (WebFile file in files.Where(f => f is CompressedWebFile)) {
				Assert.NotEmpty(Decompress(file));
			}
			Assert.Contains("<script src=\"index.js\"></script>", Text(files, "index.htm"));
			Assert.Contains("FlexFull", Text(files, "index.js"));
			Assert.IsType<UncompressedWebFile>(files.Single(f => f.Filename == "success.html"));
			// Checks reference identity, so a second call must return the same array instance.
			Assert.Same(files, config.GetFlexWebFiles());
		}

		[Fact]
		public void EachGC200TypeHasItsOwnSet() {
			OEMConfig config = OEMConfig.fetch();
			int[] types = { OEMConfig.IR, OEMConfig.HDMI, OEMConfig.RELAY, OEMConfig.SL };
			string[] modules = { "IR", "HDMI", "Relay", "Serial" };
			for (int i = 0; i < types.Length; i++) {
				WebFile[] files = config.GetGC200WebFiles(types[i]);
				Assert.Contains("<h1 id=\"title\">" + modules[i] + "</h1>", Text(files, "index.htm.gzip"));
				Assert.Contains("\" " + modules[i] + "\"", Text(files, "index.js.gzip"));
				string[] manifest = Text(files, "manifest.csv").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
				// The manifest must list every file except itself. Sorting both sides ignores
				// order.
				Assert.Equal(files.Select(f => f.Filename).Where(n => n != "manifest.csv").OrderBy(n => n), manifest.OrderBy(n => n));
				Assert.Equal(modules[i], Text(files, "version.csv"));
				// Both SPST images must appear only in the Relay set. Other types must lack at
				// least one.
				Assert.Equal(types[i] == OEMConfig.RELAY, files.Any(f => f.Filename == "relaySPSTclosed.png.gzip") && files.Any(f => f.Filename == "relaySPSTopen.png.gzip"));
			}
		}
	}
}

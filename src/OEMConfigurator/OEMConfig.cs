/*
 * Loads branding and product settings from a JSON resource embedded in the assembly and exposes
 * them, along with image and icon resources, as properties. fetch is the entry point: it
 * deserializes the resource into a new instance, filling every property that has a public setter.
 * The instance also serves lists of files: one Flex set and four GC200 sets, each built lazily on
 * first request and cached in a private field for later calls. Each list mixes CompressedWebFile
 * entries carrying bytes with UncompressedWebFile entries carrying text, so consumers must check
 * each entry's runtime type to read its content.
 */
using Newtonsoft.Json;
using System.Drawing;
using OEMConfigurator.Properties;

namespace OEMConfigurator {
	/// <summary>
	/// Holds configuration values read from JSON plus the lazily built web-file lists. The
	/// read-write properties are the ones the JSON can set, while the image and icon properties are
	/// getter-only and always come from the assembly resources.
	/// </summary>
	public class OEMConfig {
		/// <summary>
		/// Cached Flex file list, null until GetFlexWebFiles first runs; being a private field,
		/// Json.NET leaves it unset by default during fetch.
		/// </summary>
		private WebFile[] FlexWebFiles;
		/// <summary>
		/// Indexes into the outer GC200 array, matching the order in which buildGC200WebFiles
		/// creates the sets: 0 selects the IR set, 1 HDMI, 2 relay, and 3 the set built from the
		/// serial resources.
		/// </summary>
		public const int IR = 0;
		public const int HDMI = 1;
		public const int RELAY = 2;
		public const int SL = 3;
		/// <summary>
		/// Cached GC200 file sets, one inner array per type constant; null until GetGC200WebFiles
		/// first runs.
		/// </summary>
		private WebFile[][] GC200WebFiles;

	    public string CopyrightYear { get; set; }
		// Info ==================================================
		public string Company { get; set; }
		public string Support { get; set; }
		public string SupportMail { get; set; }
		public string AboutUrl { get; set; }
		public string AboutUrlText { get; set; }
		public string DownloadUrl { get; set; }
		public bool CompanyNameInHeader { get; set; }
		public string GC200 { get; set; }
		public string GC200Short { get; set; }
		public string GC100 { get; set; }
		public string iTach { get; set; }
		public string FlexFull { get; set; }
		public string Flex { get; set; }
		public string FlexLink { get; set; }
		public string FlexPageVersion { get; set; }
	    public string GC200PageVersion { get; set; }
	    public string GC200PageVersionPrefix { get; set; }
	    /// <summary>
	    /// Getter-only, so deserialization cannot override it; the logo always comes from the
	    /// embedded resources whatever the JSON holds.
	    /// </summary>
	    public Image Logo { get { return Properties.Resources.logo; } }

		// Tabs ==================================================
		public bool ShowGC200Options { get; set; }

		public bool ShowFlexOptions { get; set; }

		public bool ShowITachOptions { get; set; }

		public bool ShowGC100Options { get; set; }

		public bool ShowGCIRLOptions { get; set; }

		// Codeset format names ==================================
		public string GCCodeFormatName { get; set; }

		public string HexCodeFormatName { get; set; }

		public string GCCompressedCodeFormatName { get; set; }

		public string JSONCodeFormatName { get; set; }

	    // iHelp =================================================
		public string iHelpName { get; set; }

		public string iHelpFullName { get; set; }

		public string iHelpVersion { get; set; }

		public bool iHelpAllowBrandSet { get; set; }

		public Icon iHelpIcon { get { return Properties.Resources.iHelp; } }

	    public Image iHelpLogo { get { return Properties.Resources.iHelpLogo; } }

	    // iTest =================================================
		public string iTestName { get; set; }

		public string iTestFullName { get; set; }

		public string iTestVersion { get; set; }

		public Icon iTestIcon { get { return Properties.Resources.iTest; } }

	    public Image iTestLogo { get { return Properties.Resources.iTestLogo; } }

	    // iLearn ===============================================
		public string iLearnName { get; set; }

		public string iLearnFullName { get; set; }

		public string iLearnVersion { get; set; }

		public bool iLearnDisableHelp { get; set; }

		public Icon iLearnIcon { get { return Properties.Resources.iLearn; } }

	    public Image iLearnLogo { get { return Properties.Resources.iLearnLogo; } }

	    // iConvert ==============================================
		public string iConvertName { get; set; }

		public string iConvertFullName { get; set; }

		public string iConvertVersion { get; set; }

		public Icon iConvertIcon { get { return Properties.Resources.iConvert; } }

	    public Image iConvertLogo { get { return Properties.Resources.iConvertLogo; } }

	    // Used in strings
		public string Make { get; set; }

		public string FlexWifiModel { get; set; }

		public string FlexIPModel { get; set; }

		public string FlexIPPOEModel { get; set; }
		public string Host { get; set; }

		/// <summary>
		/// Builds a configuration from the embedded OEMConfig JSON resource. Each call deserializes
		/// afresh and returns a new instance with empty caches, so callers that want the file lists
		/// reused should keep one instance. Under Json.NET's default settings, JSON keys matching
		/// no settable property are ignored, and properties absent from the JSON keep their
		/// defaults (null strings, false booleans).
		/// </summary>
		public static OEMConfig fetch() {
			return JsonConvert.DeserializeObject<OEMConfig>(Resources.OEMConfig);
		}

		/// <summary>
		/// Builds the Flex list on the first call only; later calls return the same array instance,
		/// so a change to its entries is seen by every caller using this instance.
		/// </summary>
		public WebFile[] GetFlexWebFiles() {
			if (FlexWebFiles == null) {
				buildFlexWebFiles();
			}
			return FlexWebFiles;
		}

		/// <summary>
		/// Creates the sixteen Flex entries; filenames carry no .gzip suffix even for byte entries,
		/// and success.html is the only text entry. Callers receive the entries in the order listed
		/// here.
		/// </summary>
		private void buildFlexWebFiles() {
			FlexWebFiles = new WebFile[] {
				new CompressedWebFile("ajax-loader.gif", Resources.ajax_loader_gif),
				new CompressedWebFile("favicon.ico", Resources.favicon_ico),
				new CompressedWebFile("icons-18-white.png", Resources.icons_18_white_png),
				new CompressedWebFile("index.htm", Resources.index_htm),
				new CompressedWebFile("index.js", Resources.index_js),
				new CompressedWebFile("jquery.js",Resources.jquery_js),
				new CompressedWebFile("jquery.mobile.css",Resources.jquery_mobile_css),
				new CompressedWebFile("jquery.mobile.js",Resources.jquery_mobile_js),
				new CompressedWebFile("json2.js",Resources.json2_js),
				new CompressedWebFile("logo.png",Resources.logo_png),
				new CompressedWebFile("oem.css", Resources.oem_css),
				new CompressedWebFile("OEMConfig.json",Resources.OEMConfig_json),
				new CompressedWebFile("relays.png", Resources.relays_png),
                new CompressedWebFile("signalstr.png", Resources.signalstr_png),
                new CompressedWebFile("style.css", Resources.style_css),
			    new UncompressedWebFile("success.html", Resources.success)
			};
		}

		/// <summary>
		/// Type should be one of IR, HDMI, RELAY or SL; any other value, including a negative one,
		/// throws IndexOutOfRangeException from the array index after the cache has been built. For
		/// example, GetGC200WebFiles(OEMConfig.RELAY) returns the third inner array, which has
		/// eighteen entries.
		/// </summary>
		public WebFile[] GetGC200WebFiles(int type) {

			if (GC200WebFiles == null) {
				buildGC200WebFiles();
			}

			return GC200WebFiles[type];
		}

		/// <summary>
		/// Creates the four GC200 sets in the order IR, HDMI, relay, serial, which must stay
		/// aligned with the type constants. Each set shares the common assets and names its byte
		/// entries with a .gzip suffix. The sets differ in their index.htm and index.js resources
		/// and their manifest.csv and version.csv text. Only the relay set adds two SPST relay
		/// images, giving sixteen entries per set and eighteen for relay.
		/// </summary>
		private void buildGC200WebFiles() {
			GC200WebFiles = new WebFile[][] {
				new WebFile[] {
					new CompressedWebFile("ajax-loader.gif.gzip",Resources.gc200_ajax_loader_gif),
					new CompressedWebFile("favicon.ico.gzip",Resources.gc200_favicon_ico),
					new CompressedWebFile("icons-18-white.png.gzip",Resources.gc200_icons_18_white_png),
					new CompressedWebFile("index.htm.gzip", Resources.gc200_indexIR_htm),
					new CompressedWebFile("index.js.gzip", Resources.gc200_indexIR_js),
					new CompressedWebFile("jquery.js.gzip",Resources.gc200_jquery_js),
					new CompressedWebFile("jquery.mobile.css.gzip",Resources.gc200_jquery_mobile_css),
					new CompressedWebFile("jquery.mobile.js.gzip",Resources.gc200_jquery_mobile_js),
					new CompressedWebFile("logo.png.gzip",Resources.gc200_logo_png),
					new CompressedWebFile("oem.css.gzip",Resources.gc200_oem_css),
					new CompressedWebFile("OEMConfig.json.gzip",Resources.gc200_OEMConfig_json),
					new CompressedWebFile("signalstr.png.gzip", Resources.gc200_signalstr_png),
					new CompressedWebFile("style.css.gzip", Resources.gc200_style_css),
                    new UncompressedWebFile("success.html", Resources.gc200_success),
                    new UncompressedWebFile("manifest.csv", Resources.manifest_ir ),
				    new UncompressedWebFile("version.csv", Resources.version_IR)
				}, 
				new WebFile[] {
					new CompressedWebFile("ajax-loader.gif.gzip",Resources.gc200_ajax_loader_gif),
					new CompressedWebFile("favicon.ico.gzip",Resources.gc200_favicon_ico),
					new CompressedWebFile("icons-18-white.png.gzip",Resources.gc200_icons_18_white_png),
					new CompressedWebFile("index.htm.gzip", Resources.gc200_indexHDMI_htm),
					new CompressedWebFile("index.js.gzip", Resources.gc200_indexHDMI_js),
					new CompressedWebFile("jquery.js.gzip",Resources.gc200_jquery_js),
					new CompressedWebFile("jquery.mobile.css.gzip",Resources.gc200_jquery_mobile_css),
					new CompressedWebFile("jquery.mobile.js.gzip",Resources.gc200_jquery_mobile_js),
					new CompressedWebFile("logo.png.gzip",Resources.gc200_logo_png),
					new CompressedWebFile("oem.css.gzip",Resources.gc200_oem_css),
					new CompressedWebFile("OEMConfig.json.gzip",Resources.gc200_OEMConfig_json),
					new CompressedWebFile("signalstr.png.gzip", Resources.gc200_signalstr_png),
					new CompressedWebFile("style.css.gzip", Resources.gc200_style_css),
                    new UncompressedWebFile("success.html", Resources.gc200_success),
                    new UncompressedWebFile("manifest.csv", Resources.manifest_hdmi ),
				    new UncompressedWebFile("version.csv", Resources.version_HDMI)
				},
				new WebFile[] {
					new CompressedWebFile("ajax-loader.gif.gzip",Resources.gc200_ajax_loader_gif),
					new CompressedWebFile("favicon.ico.gzip",Resources.gc200_favicon_ico),
					new CompressedWebFile("icons-18-white.png.gzip",Resources.gc200_icons_18_white_png),
					new CompressedWebFile("index.htm.gzip", Resources.gc200_indexRelay6SPST_htm),
					new CompressedWebFile("index.js.gzip", Resources.gc200_indexRelay6SPST_js),
					new CompressedWebFile("jquery.js.gzip",Resources.gc200_jquery_js),
					new CompressedWebFile("jquery.mobile.css.gzip",Resources.gc200_jquery_mobile_css),
					new CompressedWebFile("jquery.mobile.js.gzip",Resources.gc200_jquery_mobile_js),
					new CompressedWebFile("logo.png.gzip",Resources.gc200_logo_png),
					new CompressedWebFile("relaySPSTclosed.png.gzip",Resources.gc200_relaySPSTclosed_png),
					new CompressedWebFile("relaySPSTopen.png.gzip",Resources.gc200_relaySPSTopen_png),
					new CompressedWebFile("oem.css.gzip",Resources.gc200_oem_css),
					new CompressedWebFile("OEMConfig.json.gzip",Resources.gc200_OEMConfig_json),
					new CompressedWebFile("signalstr.png.gzip", Resources.gc200_signalstr_png),
					new CompressedWebFile("style.css.gzip", Resources.gc200_style_css),
                    new UncompressedWebFile("success.html", Resources.gc200_success),
                    new UncompressedWebFile("manifest.csv", Resources.manifest_relay6SPST ),
				    new UncompressedWebFile("version.csv", Resources.version_Relay)
				},
				new WebFile[] {
					new CompressedWebFile("ajax-loader.gif.gzip",Resources.gc200_ajax_loader_gif),
					new CompressedWebFile("favicon.ico.gzip",Resources.gc200_favicon_ico),
					new CompressedWebFile("icons-18-white.png.gzip",Resources.gc200_icons_18_white_png),
					new CompressedWebFile("index.htm.gzip", Resources.gc200_indexSerial_htm),
					new CompressedWebFile("index.js.gzip", Resources.gc200_indexSerial_js),
					new CompressedWebFile("jquery.js.gzip",Resources.gc200_jquery_js),
					new CompressedWebFile("jquery.mobile.css.gzip",Resources.gc200_jquery_mobile_css),
					new CompressedWebFile("jquery.mobile.js.gzip",Resources.gc200_jquery_mobile_js),
					new CompressedWebFile("logo.png.gzip",Resources.gc200_logo_png),
					new CompressedWebFile("oem.css.gzip",Resources.gc200_oem_css),
					new CompressedWebFile("OEMConfig.json.gzip",Resources.gc200_OEMConfig_json),
					new CompressedWebFile("signalstr.png.gzip", Resources.gc200_signalstr_png),
					new CompressedWebFile("style.css.gzip", Resources.gc200_style_css),
                    new UncompressedWebFile("success.html", Resources.gc200_success),
                    new UncompressedWebFile("manifest.csv", Resources.manifest_serial ),
				    new UncompressedWebFile("version.csv", Resources.version_Serial)
				}
			};					
		}
	}

	/// <summary>
	/// Web file whose content is kept as a string, used here for success.html, manifest.csv and
	/// version.csv; CompressedWebFile holds bytes instead.
	/// </summary>
	public class UncompressedWebFile : WebFile {
		public UncompressedWebFile(string filename, string content) {
			Filename = filename;
			Content = content;
		}

		/// <summary>
		/// Text content; unlike CompressedWebFile.Content this is a string, and neither can be read
		/// through the WebFile base type.
		/// </summary>
		public string Content { get; set; }
	}
}

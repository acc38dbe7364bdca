/*
 * Base type for web file entries; it holds only the filename.
 */
namespace OEMConfigurator {
	public class WebFile {
		public string Filename { get; set; }
	}
}

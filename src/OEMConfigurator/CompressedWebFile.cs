/*
 * Web file entry that carries its content as a raw byte array.
 */
namespace OEMConfigurator {
	public class CompressedWebFile : WebFile {
		public CompressedWebFile(string filename, byte[] content) {
			Filename = filename;
			Content = content;
		}

		public byte[] Content { get; set; }
	}
}

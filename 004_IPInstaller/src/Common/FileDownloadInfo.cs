/*
 * Describes one file download: the source Url, the model, the output directory and the output file
 * path.
 */
namespace IP_Installer.Common
{
	public class FileDownloadInfo
    {

		public string Url { get; set; }
        public string Model { get; set; }
        public string OutputDir { get; set; }

        public string OutputFilePath { get; set; }
	}
}

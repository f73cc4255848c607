// Stand-in for SevenZipNET's SevenZipExtractor (not served here). The .7z archive is read and
// unpacked by the served SharpCompress package.
using SharpCompress.Archives;
using SharpCompress.Archives.SevenZip;
using SharpCompress.Common;

namespace SevenZipNET
{
    public class SevenZipExtractor
    {
        private readonly string archivePath;

        public SevenZipExtractor(string archive)
        {
            archivePath = archive;
        }

        /// <summary>Unpacks every file of the archive into the directory, which is made if missing (as 7-Zip does).</summary>
        public void ExtractAll(string directory, bool overwrite, bool keepDirectoryStructure)
        {
            System.IO.Directory.CreateDirectory(directory);
            using (var archive = SevenZipArchive.Open(archivePath))
                archive.WriteToDirectory(directory, new ExtractionOptions { Overwrite = overwrite, ExtractFullPath = keepDirectoryStructure });
        }
    }
}

// Stand-in for the SevenZipExtractor library's ArchiveFile (a 7-Zip wrapper that is not served
// here): it opens the archive with SharpCompress and writes each file entry under the folder.
using System;
using System.IO;
using SharpCompress.Archives;

namespace SevenZipExtractor
{
    public class ArchiveFile : IDisposable
    {
        private readonly IArchive archive;

        /// <summary>
        /// Set from another thread to stop the extraction before the next entry.
        /// </summary>
        public bool blStopButton;

        public ArchiveFile(string archiveFilePath)
        {
            archive = ArchiveFactory.Open(archiveFilePath);
        }

        public void Extract(string outputFolder, bool overwrite)
        {
            foreach (IArchiveEntry entry in archive.Entries)
            {
                if (blStopButton)
                    break;
                if (entry.IsDirectory)
                    continue;
                string target = Path.Combine(outputFolder, entry.Key);
                if (File.Exists(target) && !overwrite)
                    continue;
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                using (Stream source = entry.OpenEntryStream())
                using (FileStream destination = File.Create(target))
                    source.CopyTo(destination);
            }
        }

        public void Dispose()
        {
            archive.Dispose();
        }
    }
}

/*
 * Stores an object as XML in a one-entry zip archive and reads it back, with the same
 * XmlSerializer and entry name needed on both sides.
 */
using System.IO;
using System.IO.Compression;
using System.Xml.Serialization;

namespace Id.Core.Zip
{
    /// <summary>
    /// Writes an object's XML as the single entry of an archive and reads it back.
    /// </summary>
    public class Zipper
    {
        public void Zip(object obj, string zipFileName, string entryName, XmlSerializer serializer)
        {
            // File.Create overwrites any existing file. The entry stream is disposed before the
            // archive, so the entry is complete when the archive is written out.
            using (ZipArchive archive = new ZipArchive(File.Create(zipFileName), ZipArchiveMode.Create))
            using (Stream entry = archive.CreateEntry(entryName).Open())
            {
                serializer.Serialize(entry, obj);
            }
        }

        public object UnZip(string zipFileName, string entryName, XmlSerializer serializer)
        {
            using (ZipArchive archive = new ZipArchive(File.OpenRead(zipFileName), ZipArchiveMode.Read))
            {
                ZipArchiveEntry entry = archive.GetEntry(entryName);
                // An archive without the named entry fails with FileNotFoundException instead of
                // returning null.
                if (entry == null)
                    throw new FileNotFoundException("No entry " + entryName + " in " + zipFileName);
                using (Stream stream = entry.Open())
                {
                    return serializer.Deserialize(stream);
                }
            }
        }
    }
}

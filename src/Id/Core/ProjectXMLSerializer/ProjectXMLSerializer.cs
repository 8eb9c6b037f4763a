/*
 * Saves and loads a Project as XML, either as a plain file or as an entry inside a zip archive
 * handled by Zipper. A constructor builds the Project held in the field. Save writes that Project,
 * and Read replaces it with whatever was loaded. Both zipped paths use the entry name held in
 * ZipEntry, which is empty unless it is set first. Saves report 0 or an HRESULT, while reads give
 * null on failure.
 */
using System;
using Id.TRIZ.IspProject;
using Id.Core.IdObjects;
using System.Xml.Serialization;
using System.IO;
using Id.Core.Zip;
using IdObj = Id.Core.IdObjects.IdObj;

namespace Id.Core.ProjectXMLSerializer
{
    public class ProjectXMLSerializer
    {
        /// <summary>
        /// Read overwrites this with its result, which is null when the read fails.
        /// </summary>
        private Project project;
        private string fileName = string.Empty;
        /// <summary>
        /// Set by a zipped Read or by the ZipFile property. Save ignores it and uses its filename
        /// argument instead.
        /// </summary>
        private string zipFile = string.Empty;
        private string zipEntry = string.Empty;

        public ProjectXMLSerializer()
        {
            project = new Project();
        }

        public ProjectXMLSerializer(string title)
        {
            project = new Project(title);
        }

        public ProjectXMLSerializer(string title, IdObj.IdeaCollection ideas)
        {
            project = new Project(title, ideas);
        }

        public ProjectXMLSerializer(string title, string content)
        {
            project = new Project(title, content);
        }

        public ProjectXMLSerializer(string title, string content, IdObj.IdeaCollection ideas)
        {
            project = new Project(title, content, ideas);
        }

        public ProjectXMLSerializer(string title, string content, IdObj.IdeaCollection ideas, IdObj.PfCollection formulators)
        {
            project = new Project(title, content, ideas, formulators);
        }

        public ProjectXMLSerializer(string title, string content, IdObj.IdeaCollection ideas, IdObj.PfCollection formulators, string format)
        {
            project = new Project(title, content, ideas, formulators, format);
        }

        /// <summary>
        /// The zipped branch creates a fresh XmlSerializer for Project and hands it to Zipper. Any
        /// nonzero return means failure.
        /// </summary>
        public int Save(string filename, bool zipped)
        {
            if (!zipped)
                return SaveProject(project, filename);
            else
                return SaveProjectZip(project, filename, this.zipEntry, 
                    new XmlSerializer(typeof(Project)));
        }

        /// <summary>
        /// A failed zipped read shows a message box before returning null, while a failed plain
        /// read returns null silently.
        /// </summary>
        public Project Read(string filename, bool zipped)
        {
            if (!zipped)
                project = ReadProject(filename);
            else
            {
                zipFile = filename;
                project = ReadProjectZip(zipFile, this.zipEntry, new XmlSerializer(typeof(Project)));
            }
            return project;
        }

        private Project ReadProject(string filename)
        {
            Project p = null;
            
            try
            {
                XmlSerializer s = new XmlSerializer(typeof(Project));

                // The using block closes the file even when Deserialize throws.
                using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(filename))
                {
                    p = (Project)s.Deserialize(reader);
                }
            }
            catch (Exception)
            {
                // Any exception, such as a missing file or malformed XML, becomes a null result
                // instead of propagating.
                p = null;
            }
            return p;
        }

        /// <summary>
        /// Returns 0 on success; otherwise the HRESULT of the exception, so callers must
        /// treat any nonzero value as failure.
        /// </summary>
        private int SaveProject(Project p, string file)
        {
            int returnValue = 0;

            try
            {
                XmlSerializer s = new XmlSerializer(typeof(Project));
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace stops XmlSerializer from adding
                // its default xsi and xsd declarations to the root element.
                ns.Add("", "");

                using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(file))
                {
                    // Written before Serialize, so the comment comes ahead of the root element.
                    writer.WriteComment("CytaRio Project");
                    s.Serialize(writer, p, ns);
                }
            }
            catch (Exception ex)
            {
                // The exception's HRESULT is returned in place of the 0 success value.
                returnValue = System.Runtime.InteropServices.Marshal.GetHRForException(ex);
            }
            return returnValue;
        }

        private int SaveProjectZip(Project p, string zipFileName, string zipEntry, XmlSerializer serializer)
        {
            int returnValue = 0;
            try
            {
                Zipper zipper = new Zipper();
                // Zipper itself serializes the Project into the named entry using the supplied
                // serializer.
                zipper.Zip(p, zipFileName, zipEntry, serializer);
            }
            catch (Exception exception)
            {
                returnValue = System.Runtime.InteropServices.Marshal.GetHRForException(exception);
            }

            return returnValue;
        }

        private Project ReadProjectZip(string zipfile, string zipentry, XmlSerializer deserializer)
        {
            try
            {
                Zipper zipper = new Zipper();

                // If UnZip gives back something that is not a Project, the cast throws, and the
                // catch below handles it.
                return (Project)zipper.UnZip(zipfile, zipentry, deserializer);
            }
            catch (Exception exception)
            {
                // The message goes to the user, and the caller only sees null.
                TopMostMessageBox.Show(exception.Message, "Unompress Error");
                return null;
            }
        }

        #region Properties
        /// <summary>
        /// A zipped Read overwrites this value with the filename it was given.
        /// </summary>
        public string ZipFile
        {
            get { return zipFile; }
            set { zipFile = value; }
        }

        /// <summary>
        /// Used as the archive entry name for both zipped save and zipped read.
        /// </summary>
        public string ZipEntry
        {
            get { return zipEntry; }
            set { zipEntry = value; }
        }
        #endregion
    }
}

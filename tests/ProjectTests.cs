/*
 * Tests TemplateSectionHandler, which returns the CDATA text of a configuration section, and
 * ProjectXMLSerializer, which saves and reads projects. The serializer tests write a project as
 * plain XML or zipped, then read it back. They also check that a file that is not XML reads as
 * null and that a save into a missing folder returns a nonzero code.
 */
using System.IO;
using System.Xml;
using Id.Core.ConfigHandler;
using Id.Core.IdObjects.IdObj;
using Xunit;
using Serializer = Id.Core.ProjectXMLSerializer.ProjectXMLSerializer;

public class ProjectTests
{
    /// <summary>
    /// The root element is handed to the section handler as the configuration node.
    /// </summary>
    static XmlNode Section(string xml)
    {
        var doc = new XmlDocument();
        doc.LoadXml(xml);
        return doc.DocumentElement;
    }

    [Fact]
    public void TemplateSectionReturnsTheCDataText()
    {
        var handler = new TemplateSectionHandler();
        Assert.Equal("{\\rtf1 x}", handler.Create(null, null, Section("<t><![CDATA[{\\rtf1 x}]]></t>")));
        // Whitespace and a comment before the CDATA are skipped.
        Assert.Equal("x", handler.Create(null, null, Section("<t>\n  <!-- c --><![CDATA[x]]></t>")));
    }

    static string TempFile(string extension)
    {
        return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + extension);
    }

    static Serializer Sample()
    {
        var ideas = new IdeaCollection { new Idea { Id = "X-1", Name = "idea", Url = "u1" } };
        var pfs = new PfCollection { new Pf { Id = "DGR-1", Name = "pf", Url = "u2" } };
        // Content with < and & checks that text needing XML escaping survives the round trip.
        return new Serializer("title", "a < b & c", ideas, pfs, "rtf");
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void SavedProjectReadsBack(bool zipped)
    {
        string file = TempFile(zipped ? ".isx" : ".isp");
        var saver = Sample();
        saver.ZipEntry = "ProjectData.xml";
        Assert.Equal(0, saver.Save(file, zipped));

        // The reader uses the same ZipEntry name as the saver.
        var reader = new Serializer { ZipEntry = "ProjectData.xml" };
        var project = reader.Read(file, zipped);
        Assert.Equal("title", project.Title);
        Assert.Equal("rtf", project.Format);
        Assert.Equal("a < b & c", project.Content.Value);
        // Content.Value and Rtf both give back the saved content string.
        Assert.Equal("a < b & c", project.Rtf);
        Assert.Equal("idea", project.Ideas[0].Name);
        Assert.Equal("u2", project.Formulators[0].Url);
        if (!zipped)
        {
            string text = File.ReadAllText(file);
            Assert.Contains("<!--CytaRio Project-->", text);
            // In the plain file, the content is kept unescaped inside a CDATA section, next to the
            // project comment marker.
            Assert.Contains("<![CDATA[a < b & c]]>", text);
        }
    }

    [Fact]
    public void PlainFileThatIsNoProjectReadsAsNull()
    {
        string file = TempFile(".isp");
        File.WriteAllText(file, "not xml");
        // Read reports a file that is not XML by returning null rather than throwing.
        Assert.Null(new Serializer().Read(file, false));
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void SaveIntoMissingFolderReturnsErrorCode(bool zipped)
    {
        string file = Path.Combine(TempFile(""), "p.isp");
        var saver = Sample();
        saver.ZipEntry = "ProjectData.xml";
        Assert.NotEqual(0, saver.Save(file, zipped));
    }
}

using System.Configuration;
using System.Linq;
using System.Xml;

namespace Id.Core.ConfigHandler
{
    /// <summary>
    /// Lets a configuration section hold large text templates as character data.
    /// </summary>
    public class TemplateSectionHandler : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            var param = string.Empty;

            // The first CDATA block is taken, so whitespace or a comment may come before it.
            var node = section.ChildNodes.OfType<XmlCDataSection>().FirstOrDefault();

            if (node != null)
            {
                param = node.Value;
            }

            return param;
        }
    }
}

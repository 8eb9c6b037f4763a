using System.Configuration;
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

            // Only the first child is examined; whitespace or a comment before the CDATA block
            // makes the result an empty string.
            var node = section.ChildNodes[0];

            if (node is XmlCDataSection)
            {
                var cdata = (node as XmlCDataSection);
                param = cdata.Value;
            }

            return param;
        }
    }
}

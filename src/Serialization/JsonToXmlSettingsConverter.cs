using System.Linq;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json;

namespace EvnoLia.RealTimeSupport.Core.Serialization
{
    /// <summary>
    /// Provides a converter from JSON to the XML settings format
    /// </summary>
    public static class JsonToXmlSettingsConverter
    {
        /// <summary>
        /// Converts a json byte array to an xml settings byte array
        /// </summary>
        /// <param name="jsonBytes">The json</param>
        /// <returns>The xml settings</returns>
        public static byte[] Convert(byte[] jsonBytes)
        {
            var json = Encoding.UTF8.GetString(jsonBytes);
            var xml = Convert(json);
            return Encoding.UTF8.GetBytes(xml);
        }

        /// <summary>
        /// Converts a json string into an xml settings string
        /// </summary>
        /// <param name="json">The json</param>
        /// <returns>The xml settings</returns>
        public static string Convert(string json)
        {
            // The JSON must have a single top-level property, which becomes the root element.
            var xdoc = JsonConvert.DeserializeXNode(json);
            if (xdoc.Root != null)
            {
                // Only direct children of the root are flattened. Their child elements are
                // replaced by their own markup as text, so <a><b>1</b></a> becomes
                // <a>&lt;b&gt;1&lt;/b&gt;</a>.
                foreach (var element in xdoc.Root.Elements().Where(e => e.HasElements))
                {
                    element.Value = string.Join(string.Empty, element.Elements().Select(e => e.ToString()));
                }
            }

            return xdoc.ToString();
        }
    }
}

using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace EvnoLia.RealTimeSupport.Core.Serialization
{
    /// <summary>
    /// Provides a stream holding the JSON serialization of a settings dictionary
    /// </summary>
    public class SettingsJsonStream : MemoryStream
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsJsonStream"/> class
        /// </summary>
        /// <param name="settingsDictionary">The settings dictionary to serialize</param>
        public SettingsJsonStream(IDictionary<string, object> settingsDictionary)
        {
            var jsonSerializerOptions = new JsonSerializerOptions(JsonSerializerOptions.Default)
            {
                WriteIndented = true,
            };

            // Position is left at the end of the written JSON, so callers must rewind before
            // reading. Object values are written by their runtime type.
            JsonSerializer.Serialize(this, settingsDictionary, jsonSerializerOptions);
        }
    }
}

/*
 * Converts DateTime values to and from JSON strings, writing UTC to whole seconds with a Z suffix
 * and reading with the current culture and AdjustToUniversal.
 */
using System;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace EvnoLia.RealTimeSupport.Core.Serialization;

public class JsonTextUtcDateTimeConverter : JsonConverter<DateTime>
{
    #region Methods

    public override DateTime Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        var isoStr = reader.GetString() ?? string.Empty;
        // A JSON null becomes an empty string, which DateTime.Parse rejects with a
        // FormatException.
        return DateTime.Parse(isoStr, CultureInfo.CurrentCulture, DateTimeStyles.AdjustToUniversal);
    }

    public override void Write(Utf8JsonWriter writer, DateTime value, JsonSerializerOptions options)
    {
        // Fractional seconds are dropped, so 12:00:05.9 UTC is written as 12:00:05Z, and
        // ToUniversalTime treats Unspecified values as local time.
        var isoStr = value.ToUniversalTime().ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ssZ");
        writer.WriteStringValue(isoStr);
    }

    #endregion
}

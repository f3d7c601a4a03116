/*
 * Pins down the library's JSON helpers: the UTC date converter, the JSON-to-XML settings
 * converter, the settings stream, and the converter that reads and writes IDictionary<string,
 * object> as plain .NET values. Each test feeds a literal value or JSON text and asserts the exact
 * text or the exact runtime types that come out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using EvnoLia.RealTimeSupport.Core.Serialization;
using Toolbelt.Text.Json.Serialization;
using Xunit;

namespace EvnoLia.RealTimeSupport.Core.Tests;

public class SerializationTests
{
    /// <summary>
    /// Shared by the dictionary tests, so each test reads and writes with the same registered
    /// converter.
    /// </summary>
    private static readonly JsonSerializerOptions DictionaryOptions = new()
    {
        Converters = { new IDictionaryStringObjectJsonConverter() },
    };

    [Fact]
    public void UtcDateTimeIsWrittenToTheSecondAndReadBack()
    {
        var options = new JsonSerializerOptions { Converters = { new JsonTextUtcDateTimeConverter() } };
        // The 123 ms are not kept: the value is written as 07:08:09Z and read back 123 ms earlier,
        // still with Kind Utc.
        var value = new DateTime(2024, 5, 6, 7, 8, 9, 123, DateTimeKind.Utc);

        var json = JsonSerializer.Serialize(value, options);

        Assert.Equal("\"2024-05-06T07:08:09Z\"", json);
        var read = JsonSerializer.Deserialize<DateTime>(json, options);
        Assert.Equal(value.AddMilliseconds(-123), read);
        Assert.Equal(DateTimeKind.Utc, read.Kind);
    }

    [Fact]
    public void JsonBecomesXmlSettingsWithNestedObjectsAsText()
    {
        var json = """{"Settings":{"Volume":7,"Window":{"Width":640}}}""";

        var xml = JsonToXmlSettingsConverter.Convert(json);

        Assert.StartsWith("<Settings>", xml);
        Assert.Contains("<Volume>7</Volume>", xml);
        // Nested objects do not become child elements; Window's inner XML is escaped and kept as
        // text.
        Assert.Contains("<Window>&lt;Width&gt;640&lt;/Width&gt;</Window>", xml);
        // The byte overload gives the same result as the string overload once its output is
        // decoded as UTF-8.
        Assert.Equal(xml, Encoding.UTF8.GetString(JsonToXmlSettingsConverter.Convert(Encoding.UTF8.GetBytes(json))));
    }

    [Fact]
    public void SettingsStreamHoldsIndentedJson()
    {
        using var stream = new SettingsJsonStream(new Dictionary<string, object> { ["Volume"] = 7, ["Names"] = new[] { "a", "b" } });
        // The stream is rewound, since reading starts at its current position.
        stream.Position = 0;

        var json = new StreamReader(stream).ReadToEnd();

        // A newline followed by two spaces before the first key shows that the JSON is indented.
        Assert.Contains("\n  \"Volume\": 7", json);
        var root = JsonDocument.Parse(json).RootElement;
        Assert.Equal(7, root.GetProperty("Volume").GetInt32());
        Assert.Equal(new[] { "a", "b" }, root.GetProperty("Names").EnumerateArray().Select(e => e.GetString()));
    }

    [Fact]
    public void DictionaryValuesAreReadAsPlainValues()
    {
        // Each value kind is listed here with the type it should come back as.
        var json = """{"i":1,"l":3000000000,"d":1.5,"s":"x","b":true,"n":null,"o":{"k":2}}""";

        var settings = JsonSerializer.Deserialize<IDictionary<string, object>>(json, DictionaryOptions);

        // Whole numbers read as int when they fit and as long otherwise, since 3000000000 exceeds
        // int; a fraction gives double, null stays null, and an object becomes a
        // Dictionary<string, object>.
        Assert.Equal(1, Assert.IsType<int>(settings["i"]));
        Assert.Equal(3000000000L, Assert.IsType<long>(settings["l"]));
        Assert.Equal(1.5, Assert.IsType<double>(settings["d"]));
        Assert.Equal("x", Assert.IsType<string>(settings["s"]));
        Assert.True(Assert.IsType<bool>(settings["b"]));
        Assert.Null(settings["n"]);
        Assert.Equal(2, Assert.IsType<Dictionary<string, object>>(settings["o"])["k"]);
    }

    [Fact]
    public void DictionaryArraysFoldToTheirCommonType()
    {
        // Arrays take the narrowest element type that holds every item: int values give int[]; one
        // value beyond int widens them all to long[]; a null gives int?[]; mixed kinds fall back
        // to object[]; and an empty array is object[].
        var json = """{"ints":[1,2],"longs":[1,3000000000],"nullable":[1,null],"mixed":[1,"a"],"empty":[]}""";

        var settings = JsonSerializer.Deserialize<IDictionary<string, object>>(json, DictionaryOptions);

        Assert.Equal(new[] { 1, 2 }, Assert.IsType<int[]>(settings["ints"]));
        Assert.Equal(new[] { 1L, 3000000000L }, Assert.IsType<long[]>(settings["longs"]));
        Assert.Equal(new int?[] { 1, null }, Assert.IsType<int?[]>(settings["nullable"]));
        Assert.Equal(new object[] { 1, "a" }, Assert.IsType<object[]>(settings["mixed"]));
        Assert.Empty(Assert.IsType<object[]>(settings["empty"]));
    }

    [Fact]
    public void DictionaryIsWrittenAsPlainJson()
    {
        IDictionary<string, object> settings = new Dictionary<string, object>
        {
            ["Volume"] = 7,
            ["Window"] = new Dictionary<string, object> { ["Width"] = 640 },
        };

        // On writing, the nested dictionary comes out as a plain JSON object with no type
        // information.
        Assert.Equal("""{"Volume":7,"Window":{"Width":640}}""", JsonSerializer.Serialize(settings, DictionaryOptions));
    }
}

/*
 * Turns a dotted version string into a number and back, then reads a JSON settings object through
 * the dictionary converter and shows it three ways: the type of each value, a JSON stream and XML
 * settings. A bad version is reported on standard error and exits with code 1; the same options
 * are used for reading the settings and for serializing them for XML.
 */
#:project ../src/EvnoLia.RealTimeSupport.Core.csproj
#:property PublishAot=false
#:property Nullable=disable

// Reads a product version and a JSON settings object, as a caller of the library does:
//   dotnet run example/Example.cs -- 1.2.3.4 '{"Volume":7,"Names":["a","b"],"Window":{"Width":640}}'
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using EvnoLia.RealTimeSupport.Core.Classes;
using EvnoLia.RealTimeSupport.Core.Serialization;
using Toolbelt.Text.Json.Serialization;

long number;
try
{
    number = new ProductVersion(args[0]);
}
catch (ArgumentException exception)
{
    Console.Error.WriteLine(exception.Message);
    return 1;
}

Console.WriteLine($"Version {args[0]}: number {number}, back to {ProductVersion.LongToString(number)}");

var options = new JsonSerializerOptions { Converters = { new IDictionaryStringObjectJsonConverter() } };
var settings = JsonSerializer.Deserialize<IDictionary<string, object>>(args[1], options);
Console.WriteLine("Settings:");
foreach (var (key, value) in settings)
{
    // A JSON null is stored as a null value, so it prints as "null".
    Console.WriteLine($"  {key}: {value?.GetType().Name ?? "null"}");
}

using var stream = new SettingsJsonStream(settings);
// Reading starts at the current position, so the stream is rewound first, as the test does too.
stream.Position = 0;
Console.WriteLine($"JSON stream:\n{new StreamReader(stream).ReadToEnd()}");

// The XML converter expects the settings under a root Settings key, as in the test input, so the
// dictionary is wrapped before serializing.
var root = new Dictionary<string, object> { ["Settings"] = settings };
Console.WriteLine($"XML settings:\n{JsonToXmlSettingsConverter.Convert(JsonSerializer.Serialize<IDictionary<string, object>>(root, options))}");
return 0;

/*
 * Reads JSON objects into string-keyed dictionaries whose values are plain CLR values rather than
 * JsonElement, and writes such dictionaries through the serializer's normal path. Read
 * deserializes into a Dictionary, then ExtractValues replaces each top-level JsonElement through
 * ExtractValue, which recurses via ExtractArray and ExtractDictionary into nested arrays and
 * objects. ExtractArray narrows an array to a typed array when its elements share one type or
 * widen to one numeric type. Write serializes with a copy of the options that lacks this
 * converter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Toolbelt.Text.Json.Serialization
{
    /// <summary>
    /// Provides an extension with which <see cref="IDictionary{TKey, TValue}"/> objects can be serialized and deserialized
    /// (particularly with their dynamic content) with <see cref="JsonSerializer"/>
    /// </summary>
    public class IDictionaryStringObjectJsonConverter : JsonConverter<IDictionary<string, object>>
    {
        #region Methods

        public override IDictionary<string, object> Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Because the value type is object, each value arrives as a JsonElement, and a JSON
            // null document yields null, which ExtractValues passes through.
            var result = JsonSerializer.Deserialize<Dictionary<string, object>>(ref reader, options);
            ExtractValues(result);
            return result;
        }

        public override void Write(Utf8JsonWriter writer, IDictionary<string, object> value, JsonSerializerOptions options)
        {
            // Copies the options so that removing converters below leaves the caller's instance
            // untouched.
            options = new JsonSerializerOptions(options);
            var converters = options.Converters.OfType<IDictionaryStringObjectJsonConverter>().ToList();
            // to prevent infinite loops with nested dictionaries
            foreach (var converter in converters)
            {
                options.Converters.Remove(converter);
            }

            // With the converter stripped, this call does not re-enter Write.
            JsonSerializer.Serialize(writer, value, options);
        }

        private static void ExtractValues(IDictionary<string, object> dictionary)
        {
            if (dictionary == null)
            {
                return;
            }

            // Snapshots the keys so values can be reassigned without writing through a live Keys
            // enumeration, and values that are not JsonElement are left as they are.
            var keys = dictionary.Keys.ToList();
            foreach (var key in keys)
            {
                if (!(dictionary[key] is JsonElement value))
                {
                    continue;
                }

                dictionary[key] = ExtractValue(value);
            }
        }

        private static object ExtractValue(JsonElement jsonElement)
        {
            switch (jsonElement.ValueKind)
            {
                case JsonValueKind.Null:
                    return null;
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                case JsonValueKind.Number:
                {
                    // Tries the narrowest type first: 5 becomes int, 3000000000 overflows int and
                    // becomes long, and 1.5 fits neither and becomes double.
                    if (jsonElement.TryGetInt32(out int @int))
                    {
                        return @int;
                    }

                    if (jsonElement.TryGetInt64(out long @long))
                    {
                        return @long;
                    }

                    return jsonElement.GetDouble();
                }

                case JsonValueKind.String:
                    return jsonElement.GetString();

                case JsonValueKind.Array:
                {
                    return ExtractArray(jsonElement);
                }

                case JsonValueKind.Object:
                    return ExtractDictionary(jsonElement);

                // Only Undefined reaches here, and the element is returned unchanged.
                default:
                    // undefined
                    return jsonElement;
            }
        }

        private static object ExtractArray(JsonElement jsonElement)
        {
            // Every element is converted first, so nested arrays and objects are resolved before
            // the element type is chosen.
            var values = jsonElement.EnumerateArray().Select(e => ExtractValue(e)).ToArray();
            // An empty array, like an all-null one below, stays an object array.
            if (values.Length == 0)
            {
                return values;
            }

            var containsNull = values.Any(e => e == null);
            var nonNullValues = values.Where(e => e != null).ToArray();
            if (nonNullValues.Length == 0)
            {
                return values;
            }

            var targetType = nonNullValues[0].GetType();
            // Folds the element types left to right: a matching type is kept, int after long or
            // double keeps the wider type, long after int gives long, long after double keeps
            // double, and any other pair gives null, which then sticks, so [2.5, 1, 3000000000]
            // gives double while [1, 2.5] gives null.
            var nonNullTargetType = nonNullValues.Aggregate(targetType, (Type pre, object cur) =>
            {
                if (pre == null)
                {
                    return null;
                }

                var curType = cur.GetType();
                if (curType == pre)
                {
                    return pre;
                }

                if (curType == typeof(int) && (pre == typeof(long) || pre == typeof(double)))
                {
                    return pre;
                }

                if (curType == typeof(long) && pre == typeof(int))
                {
                    return curType;
                }

                if (curType == typeof(long) && pre == typeof(double))
                {
                    return pre;
                }

                return null;
            });
            // Mixed types keep the object array of converted values.
            if (nonNullTargetType == null)
            {
                return values;
            }

            var arrayType = nonNullTargetType;
            // A value type with nulls needs a Nullable element type, so [1, null] becomes an int?
            // array, while reference types such as string already hold null.
            if (containsNull && nonNullTargetType.IsValueType)
            {
                // Use nullable array
                arrayType = typeof(Nullable<>).MakeGenericType(nonNullTargetType);
            }

            var converted = Array.CreateInstance(arrayType, values.Length);
            if (containsNull && nonNullTargetType.IsValueType)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    var val = values[i];
                    // Each value is first converted to the target type, for example int 1 to long
                    // in a long array, and then wrapped, while a null slot stays null.
                    object nullableVal = val == null ? null : Activator.CreateInstance(arrayType, Convert.ChangeType(val, nonNullTargetType));
                    converted.SetValue(nullableVal, i);
                }
            }
            else
            {
                for (int i = 0; i < values.Length; i++)
                {
                    // ChangeType widens numbers to the target type and passes null through for
                    // reference types, and values already of the target type, including nested
                    // arrays and dictionaries, keep their value.
                    converted.SetValue(Convert.ChangeType(values[i], arrayType), i);
                }
            }

            return converted;
        }

        /// <summary>
        /// A nested object becomes a Dictionary with each value extracted recursively, and
        /// ToDictionary throws on a repeated property name.
        /// </summary>
        private static IDictionary<string, object> ExtractDictionary(JsonElement jsonElement)
        {
            return jsonElement
                .EnumerateObject()
                .ToDictionary(e => e.Name, e => ExtractValue(e.Value));
        }

        #endregion
    }
}

using System;
using System.Text;

namespace EvnoLia.RealTimeSupport.Core.Classes;

/// <summary>
/// A product version.
/// </summary>
public class ProductVersion
{
    /// <summary>
    /// Default parts count in the version.
    /// </summary>
    private const byte DEFAULT_PARTS_COUNT = 4;
    /// <summary>
    /// Default separator character between each part of the version.
    /// </summary>
    private const char DEFAULT_SEPARATOR = '.';
    /// <summary>
    /// Maximum version part value.
    /// </summary>
    private const uint PART_MAX_VALUES = 1000;

    /// <summary>
    /// Version number.
    /// </summary>
    private long version;

    /// <summary>
    /// Version number.
    /// </summary>
    public long Version
    {
        get => version;
        set => version = value;
    }
        
    /// <summary>
    /// Default constructor.
    /// </summary>
    public ProductVersion()
    {
        version = 0L;
    }

    /// <summary>
    /// String-based constructor.
    /// </summary>
    /// <param name="value">Version string value</param>
    public ProductVersion(string value) : this()
    {
        // Throws ArgumentException unless the string has exactly four dot-separated parts, each
        // from 0 to 999.
        version = Parse(value);
    }

    /// <summary>
    /// Integer-based constructor.
    /// </summary>
    /// <param name="value">Version number value</param>
    /// <exception cref="ArgumentOutOfRangeException">Version number is negative</exception>
    public ProductVersion(long value) : this()
    {
        // Four parts of 1000 values each give 1000^4 = 10^12 numbers, so accepted values run from
        // 0 to 999999999999.
        if ((value < 0) || (value >= Math.Pow(PART_MAX_VALUES, DEFAULT_PARTS_COUNT)))
        {
            throw new ArgumentOutOfRangeException(nameof(value));
        }

        version = value;
    }

    /// <summary>
    /// Return the version number.
    /// </summary>
    /// <returns>Version number as 64bits integer</returns>
    public long ToLong() => version;

    /// <summary>
    /// Return the human readable version.
    /// </summary>
    /// <returns>Version number as a string</returns>
    public override string ToString() => LongToString(version);

    /// <summary>
    /// Convert a 64 bits integer to a string version.
    /// </summary>
    /// <param name="value">64 bits integer version number</param>
    /// <returns>A string version</returns>
    public static string LongToString(long value)
    {
        var version = new StringBuilder();
        var remaining = value;
        for (int part = 0; part < DEFAULT_PARTS_COUNT; part++)
        {
            if (version.Length > 0)
            {
                version.Insert(0, DEFAULT_SEPARATOR);
            }

            // Parts carry no zero padding: 7 prints as "7", not "007".
            version.Insert(0, (remaining % PART_MAX_VALUES).ToString());
            remaining /= PART_MAX_VALUES;
        }

        return version.ToString();
    }

    /// <summary>
    /// Convert a string version to a 64 bits integer.
    /// </summary>
    /// <param name="value">String version</param>
    /// <returns>A 64 bits integer version number</returns>
    /// <exception cref="ArgumentException">Invalid version string</exception>
    public static long Parse(string value)
    {
        var result = 0L;
        var invalid = false;

        // Split the version into many parts
        var parts = value.Split(DEFAULT_SEPARATOR);

        // Make sure to have the 4 parts needed to build a version
        if (parts.Length == DEFAULT_PARTS_COUNT)
        {
            var weight = 1L;

            // For each part (from least significant to most)
            for (var iPart = parts.Length - 1; iPart >= 0; iPart--)
            {
                // Parse the version part as a unsigned integer value and try to add it
                // to the version
                if (uint.TryParse(parts[iPart], out var iPartValue) && (iPartValue < PART_MAX_VALUES))
                {
                    // Add the version part value
                    result += iPartValue * weight;
                    // Increase the weight factor
                    weight *= PART_MAX_VALUES;
                }
                else
                {
                    // A non-numeric, empty or over-999 part rejects the whole string.
                    invalid = true;
                    break;
                }
            }
        }
        else
        {
            invalid = true;
        }

        // Check for valid version string value
        if (invalid)
        {
            throw new ArgumentException($"'{value}' is not a valid version!", nameof(value));
        }
            
        // Result, if any
        return result;
    }

    /// <summary>
    /// Convert a string version to a 64 bits integer.
    /// </summary>
    /// <param name="value">String version</param>
    /// <param name="result">A 64 bits integer version</param>
    /// <returns>true for a successful conversation, false otherwise</returns>
    public static bool TryParse(string value, out long result)
    {
        // Null is rejected here, before Parse is reached.
        if (value == null)
        {
            result = 0;
        }
        else
        {
            try
            {
                result = Parse(value);
                return true;
            }
            catch
            {
                // Any exception from Parse becomes a false return with result 0.
                result = 0;
            }
        }

        return false;
    }
        
    /// <summary>
    /// Implicit converter to long.
    /// </summary>
    /// <param name="version">Product version object</param>
    /// <returns>64 bits version number</returns>
    public static implicit operator long(ProductVersion version) => version.ToLong();

    /// <summary>
    /// Implicit converter to ProductVersion.
    /// </summary>
    /// <param name="value">64 bits version number</param>
    /// <returns>Product version object</returns>
    public static implicit operator ProductVersion(long value) => new(value);
}

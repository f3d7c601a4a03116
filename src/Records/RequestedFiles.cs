/*
 * Holds one file's name, path and raw bytes, linked by CorrelationId.
 */
using System;
using System.Text.Json.Serialization;

namespace EvnoLia.RealTimeSupport.Core.Records
{
    /// <summary>
    /// Record equality compares Content by array reference, not byte contents.
    /// </summary>
    [method: JsonConstructor]
    public sealed record RequestedFiles(
        System.Guid CorrelationId,
        string Name,
        string Path,
        byte[] Content);
}

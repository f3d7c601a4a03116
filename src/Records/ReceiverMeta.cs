/*
 * Describes a receiving client by product name and version, fingerprint id, display name, platform
 * and user agent.
 */
using System.Text.Json.Serialization;
using EvnoLia.RealTimeSupport.Enums;

namespace EvnoLia.RealTimeSupport.Core.Records
{
    [method: JsonConstructor]
    public sealed record ReceiverMeta(
        string ProductName,
        string ProductVersion,
        string FingerprintId,
        string DisplayName,
        Platform Platform,
        string UserAgent);
}

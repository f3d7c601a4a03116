/*
 * Carries a settings push: correlation id, requesting user, a force flag and a map from setting
 * names to values.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace EvnoLia.RealTimeSupport.Core.Records
{
    /// <summary>
    /// JsonConstructor targets the primary constructor, so deserialization fills properties through
    /// its parameters.
    /// </summary>
    [method: JsonConstructor]
    public sealed record PushedSettings(
        System.Guid CorrelationId,
        ExternalUser RequestedBy,
        bool ForceApply,
        IDictionary<string, object> Settings);
}

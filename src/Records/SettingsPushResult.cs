/*
 * Reports a settings push result by CorrelationId, splitting settings into applied and not-applied
 * maps; CompletedOn is nullable.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace EvnoLia.RealTimeSupport.Core.Records
{
    /// <summary>
    /// Generated record equality compares both dictionaries by reference, not by their entries.
    /// </summary>
    [method: JsonConstructor]
    public sealed record SettingsPushResult(
        System.Guid CorrelationId,
        InstallationMeta InstallationMeta,
        ExternalUser RequestedByUser,
        DateTimeOffset RequestedOn,
        DateTimeOffset? CompletedOn,
        IDictionary<string, object> AppliedSettings,
        IDictionary<string, object> NotAppliedSettings);
}

/*
 * Value-equality record carrying three optional string identifiers: team, user and marker.
 */
#nullable enable

using System.Diagnostics;


namespace EvnoLia.RealTimeSupport.Core.Records;




[DebuggerNonUserCode]
public sealed record AnnouncementTarget(
    string? TeamName
,   string? UserName
,   string? MarkerId
);

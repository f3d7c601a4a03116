/*
 * Record tagging optional user, group and personal names with the external system they come from.
 */
#nullable enable

using System.Diagnostics;

using EvnoLia.RealTimeSupport.Enums;


namespace EvnoLia.RealTimeSupport.Core.Records;




[DebuggerNonUserCode]
public sealed record ExternalUser(
    ExternalUserSystem ExternalSystem
,   string? UserName
,   string? GroupName
,   string? FirstName
,   string? LastName
) ;

/*
 * Record capturing an error's message and stack trace, both possibly null.
 */
#nullable enable

using System.Diagnostics;


namespace EvnoLia.RealTimeSupport.Core.Records;




[DebuggerNonUserCode]
public sealed record Error(
    string? Message
,   string? StackTrace
) ;

/*
 * Record pairing a correlation Guid with a string-keyed map whose values may be null.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Diagnostics;


namespace EvnoLia.RealTimeSupport.Core.Records;


[DebuggerNonUserCode]
public sealed record AppliedSettings(
    Guid CorrelationId
,   IDictionary<string, object?> Settings
) ;

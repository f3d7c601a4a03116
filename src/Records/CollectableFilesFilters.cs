/*
 * Immutable record bundling a correlation Guid with optional order IDs, start and end dates and
 * known file types, plus one required boolean flag.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Diagnostics;

using EvnoLia.RealTimeSupport.Enums;


namespace EvnoLia.RealTimeSupport.Core.Records;




[DebuggerNonUserCode]
public sealed record CollectableFilesFilters(
    Guid CorrelationId
,   IEnumerable<int>? OrderIds
,   DateTimeOffset? StartDate
,   DateTimeOffset? EndDate
,   IEnumerable<CollectableFilesTypes>? WellKnownFiles
,   bool SearchFileContentsForOrderIds
);

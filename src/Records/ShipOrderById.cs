/*
 * Requests shipping of one order by id, tagged with a correlation id.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace EvnoLia.RealTimeSupport.Core.Records;

public sealed record ShipOrderById(
    Guid CorrelationId,
    int OrderId
);

/*
 * Requests undoing the shipment of one order, tagged with a correlation id.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace EvnoLia.RealTimeSupport.Core.Records;

public sealed record UnshipOrderById(
    Guid CorrelationId,
    int OrderId
);

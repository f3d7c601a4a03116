/*
 * Reports a failed shipment for an order, pairing the error with its shipment details.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace EvnoLia.RealTimeSupport.Core.Records;

public sealed record ShipFailure(
    Guid CorrelationId,
    int OrderId,
    Error Error,
    ShipDetail Detail
);

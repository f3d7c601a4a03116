/*
 * Reports a successful order shipment and its total shipping cost.
 */
using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace EvnoLia.RealTimeSupport.Core.Records;

public sealed record ShipSuccess(
    Guid CorrelationId,
    int OrderId,
    ShipDetail Detail
)
{
    /// <summary>
    /// Summed once at construction; a null Detail or package list throws.
    /// </summary>
    public decimal? ShippingCost = Detail.PackageShipInfos
        .Sum(psi => psi.ShippingCost);
}

/*
 * Holds a shipment's carrier, service, tracking number and per-package details for shipping result
 * records.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace EvnoLia.RealTimeSupport.Core.Records;

public sealed record ShipDetail(
    string Carrier,
    string Service,
    string ShipmentTrackingNumber,
    IEnumerable<PackageShipInfo> PackageShipInfos
);

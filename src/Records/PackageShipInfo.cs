/*
 * Positional record holding one package's shipping details, with a nullable ShippingCost that
 * deserializes as null when absent.
 */
using System.Text.Json.Serialization;

namespace EvnoLia.RealTimeSupport.Core.Records
{
    [method: JsonConstructor]
    public sealed record PackageShipInfo(
        int PackageId,
        string PackageType,
        string PackageTrackingNumber,
        string DelegatedCarrierTrackingNumber,
        decimal? ShippingCost);
}

/*
 * Immutable value naming a place by country code, city and region.
 */
namespace EvnoLia.RealTimeSupport.Core.Records;

public sealed record GeoAddress(string CountryCode, string City, string Region);

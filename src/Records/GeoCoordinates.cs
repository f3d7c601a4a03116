/*
 * Immutable latitude and longitude pair, equal when both doubles match.
 */
namespace EvnoLia.RealTimeSupport.Core.Records;

public sealed record GeoCoordinates(double Latitude, double Longitude);

/*
 * Bundles coordinates, address, IP string and an offset-aware timestamp into one immutable value.
 */
using System;

namespace EvnoLia.RealTimeSupport.Core.Records;

public sealed record GeoLocation(GeoCoordinates Coordinates, GeoAddress Address, string IpAddress, DateTimeOffset DateAdded);

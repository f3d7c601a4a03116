/*
 * One installation's activity flag, first and last seen times, metadata and location, held
 * immutably.
 */
using System;

namespace EvnoLia.RealTimeSupport.Core.Records;

public sealed record Installation(
    int Id,
    bool IsActive,
    DateTime FirstSeenUtc,
    DateTime LastSeenUtc,
    int MetaId,
    InstallationMeta Meta,
    GeoLocation GeoLocation);

/*
 * Holds an announcement as a positional record: its creator and creation time, an optional product
 * with a from and to version, an activity window whose end may be open, title, body and targets.
 */
using System;
using System.Collections.Generic;
using EvnoLia.RealTimeSupport.Core.Classes;
using EvnoLia.RealTimeSupport.Enums;

namespace EvnoLia.RealTimeSupport.Core.Records;

public sealed record Announcement(
    int Id,
    AnnouncementType Type,
    AnnouncementPriority Priority,
    ExternalUser CreatedByUser,
    DateTimeOffset CreatedOn,
    InstallationProduct? Product,
    ProductVersion ProductVersionFrom,
    ProductVersion ProductVersionTo,
    DateTimeOffset ActiveFrom,
    DateTimeOffset? ActiveUntil,
    string Title,
    string Body,
    IEnumerable<AnnouncementTarget> Targets)
{
}

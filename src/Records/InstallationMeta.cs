/*
 * Immutable installation details: product, product version, machine name, marker, user and team
 * names.
 */
using EvnoLia.RealTimeSupport.Enums;

namespace EvnoLia.RealTimeSupport.Core.Records;

public sealed record InstallationMeta(
    InstallationProduct Product,
    string ProductVersion,
    string MachineName,
    string MarkerId,
    string UserName,
    string TeamName);

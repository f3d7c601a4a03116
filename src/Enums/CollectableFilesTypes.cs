namespace EvnoLia.RealTimeSupport.Enums;

/// <summary>
/// Well-known files that can be collected from an installation.
/// </summary>
public enum CollectableFilesTypes
{
    Logs,
    Settings,
    Database
}

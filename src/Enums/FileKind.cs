namespace EvnoLia.RealTimeSupport.Enums;

/// <summary>
/// What a stored file holds.
/// </summary>
public enum FileKind
{
    Log,
    Settings,
    Database,
    Other
}

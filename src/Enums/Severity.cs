namespace EvnoLia.RealTimeSupport.Enums;

/// <summary>
/// How serious a status update is.
/// </summary>
public enum Severity
{
    Information,
    Warning,
    Error
}

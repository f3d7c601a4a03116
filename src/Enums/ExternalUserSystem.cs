namespace EvnoLia.RealTimeSupport.Enums;

/// <summary>
/// The system a user account comes from.
/// </summary>
public enum ExternalUserSystem
{
    Local,
    ActiveDirectory
}

namespace EvnoLia.RealTimeSupport.Enums;

/// <summary>
/// The platform a receiver runs on.
/// </summary>
public enum Platform
{
    Windows,
    Linux,
    MacOS,
    Android,
    Ios
}

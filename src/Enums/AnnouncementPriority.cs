namespace EvnoLia.RealTimeSupport.Enums;

/// <summary>
/// How urgent an announcement is.
/// </summary>
public enum AnnouncementPriority
{
    Low,
    Normal,
    High
}

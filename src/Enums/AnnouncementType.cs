namespace EvnoLia.RealTimeSupport.Enums;

/// <summary>
/// What an announcement is about.
/// </summary>
public enum AnnouncementType
{
    Information,
    Maintenance,
    Update
}

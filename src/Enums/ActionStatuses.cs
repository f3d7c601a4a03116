namespace EvnoLia.RealTimeSupport.Enums;

/// <summary>
/// The progress of an action.
/// </summary>
public enum ActionStatuses
{
    Started,
    Completed,
    Failed
}

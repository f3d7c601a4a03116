namespace EvnoLia.RealTimeSupport.Enums;

/// <summary>
/// The action an installation is asked to carry out.
/// </summary>
public enum ActionType
{
    ShipOrder,
    UnshipOrder,
    PushSettings,
    CollectFiles
}

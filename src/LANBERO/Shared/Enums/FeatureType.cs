namespace LANBERO.Shared.Enums;

/// <summary>
/// The features a plan can give.
/// </summary>
public enum FeatureType
{
    Dashboard,
    Reports,
    ApiAccess,
    SingleSignOn,
    PrioritySupport
}

namespace LANBERO.Shared.Enums;

public enum BillingCycle
{
    Monthly,
    Annually
}

namespace LANBERO.Shared.Enums;

public enum AccoutActivationStatus
{
    Success,
    Failed
}

namespace SubscriptionUtilityModels.Schedule;

public class ScheduleSubscription
{
}

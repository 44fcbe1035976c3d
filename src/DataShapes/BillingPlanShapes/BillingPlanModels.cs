namespace DataShapes.BillingPlanShapes;

public static class BillingPlanModels
{
    public class Plan2PricingView
    {
    }

    public class Product
    {
    }
}

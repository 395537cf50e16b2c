namespace GameDependent.ThridSdk
{
    /// <summary>
    /// A purchase order, passed to PurchaseResult handlers.
    /// </summary>
    public class OrderItem
    {
    }
}

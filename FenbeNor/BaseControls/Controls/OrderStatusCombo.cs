namespace FenbeNor.BaseControls.Controls
{
    using FenbeNor.CacheManager;
    using System.ComponentModel;

    /// <summary>
    /// Lookup editor over the cached order statuses of the order book filter: the enum lookup
    /// TxSORTypeCombo bound to CacheManager.OrderStatus.
    /// </summary>
    public class OrderStatusCombo : TxSORTypeCombo
    {
        public OrderStatusCombo()
        {
        }

        public OrderStatusCombo(IContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Binds the cached order statuses.
        /// </summary>
        public void BindControl()
        {
            BindControl(CacheManager.OrderStatus);
        }
    }
}

/*
 * Relays chart update notifications: HandleEvent forwards a sender and BaseEventArgs to every
 * handler subscribed to UpdateEvent, while UpdateChartParams lists reset, refresh and tooltip
 * kinds for charts and indexes.
 */
namespace FenbeNor.Graph.Utilities
{
    public class UpdateChartEvent
    {
        public enum UpdateChartParams
        {
            ResetChartViewData,
            ResetChartViewConfig,
            RefreshChartData,
            RefreshChartConfig,
            ResetIndexViewData,
            ResetIndexViewConfig,
            RefreshIndexData,
            RefreshIndexConfig,
            UpdateChartToolTip
        }

        public delegate void UpdateChartEventHandler(object sender, BaseEventArgs e);

        public event UpdateChartEventHandler UpdateEvent;

        public void HandleEvent(object sender, BaseEventArgs e)
        {
           // The null check skips the call when nothing is subscribed, since invoking a null
           // delegate throws.
           if (UpdateEvent != null) UpdateEvent(sender, e);
        }
    }
}

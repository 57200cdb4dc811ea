using System;

namespace FenbeNor.Graph.Utilities
{
    /// <summary>
    /// The request UpdateChartEvent relays: which chart or index view to reset or refresh.
    /// </summary>
    public class BaseEventArgs : EventArgs
    {
        public BaseEventArgs(UpdateChartEvent.UpdateChartParams Params)
        {
            this.Params = Params;
        }

        public UpdateChartEvent.UpdateChartParams Params { get; private set; }
    }
}

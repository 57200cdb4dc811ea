using System;

namespace FenbeNor.CustomEditors.IndexMonitor
{
    /// <summary>
    /// Edit-value contract of the custom display controls (index monitor, turnover, clock), so
    /// they can stand where an editor with an EditValue is expected.
    /// </summary>
    public interface IEditValue
    {
        object EditValue { get; set; }

        event EventHandler EditValueChanged;
    }
}

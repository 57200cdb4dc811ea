using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace FenbeNor.CustomEditors.IndexMonitor
{
    /// <summary>
    /// Repository item of a bar edit item that shows one of the custom display controls (index
    /// monitor, clock) named by ControlType. A control taking (up trend image, down trend image,
    /// index name), as the index monitor does, gets UpTrend, DownTrend and DefaultIndexName;
    /// any other is created with its default constructor.
    /// </summary>
    public class CustomRepositoryItem : RepositoryItem
    {
        public Type ControlType { get; set; }

        public Image UpTrend { get; set; }

        public Image DownTrend { get; set; }

        public string DefaultIndexName { get; set; }

        public override BaseEdit CreateEditor()
        {
            return new CustomEdit(CreateControl());
        }

        /// <summary>
        /// A new control of ControlType; null when no type is set.
        /// </summary>
        public Control CreateControl()
        {
            if (ControlType == null)
                return null;
            if (ControlType.GetConstructor(new Type[] { typeof(Image), typeof(Image), typeof(string) }) != null)
                return (Control)Activator.CreateInstance(ControlType, UpTrend, DownTrend, DefaultIndexName);
            return (Control)Activator.CreateInstance(ControlType);
        }
    }

    /// <summary>
    /// The editor of a CustomRepositoryItem: it hosts the custom control, filling it.
    /// </summary>
    public class CustomEdit : BaseEdit
    {
        public CustomEdit(Control control)
        {
            if (control != null)
            {
                control.Dock = DockStyle.Fill;
                Controls.Add(control);
            }
        }
    }
}

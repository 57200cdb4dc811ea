using System;

namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// One widget of a saved workspace (WidgetManager): a document or a dock panel, with what the
    /// workspace needs to create it again (Name, UID, Guid) and to restore its state.
    /// WorkspaceName carries the document's tag as it was, so it is kept as an object.
    /// </summary>
    [Serializable()]
    public class WidgetDetails
    {
        public string Name { get; set; }

        public string Caption { get; set; }

        public bool IsDockPanel { get; set; }

        public object WorkspaceName { get; set; }

        public string ThemeName { get; set; }

        public string UID { get; set; }

        public string Guid { get; set; }

        public string InternalLayoutFile { get; set; }

        public string UIMode { get; set; }

        public string SyncLink { get; set; }
    }
}

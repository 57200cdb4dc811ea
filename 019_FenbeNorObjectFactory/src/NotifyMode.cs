using System;

namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Marked Serializable, so changing the order of these members changes stored data.
    /// </summary>
    [Serializable]
    public enum NotifyMode
    {
        Pattren,
        Normal
    }
}

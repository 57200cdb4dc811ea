/*
 * Serializable record of one grid column's settings, held as public fields. Only Allignment has an
 * initializer, so a new instance starts with false flags, a SortDirection of 0, null strings, and
 * Dataype at None, which is 0.
 */
#region References
using System;
using System.Drawing;
using System.Xml.Serialization;
using Dapfor.Net.Data;
#endregion
namespace FenbeNor.ObjectFactory
{
    [Serializable]
    public class GridSetting
    {
        public string FiledID;
        public bool visible;
        public int SortDirection;
        public FenbeNorDataTypes Dataype;
        public bool IsSummary;
        public Boolean AllowGrouping;
        public Boolean AllowConfigure;
        public Boolean AllowColumnMove;
        public Boolean AllowColumnResize;
        public Boolean AllowSort;
        public Boolean AllowMultisort;
        public string DisplayString;
        public ContentAlignment Allignment = ContentAlignment.MiddleCenter;

    }
}

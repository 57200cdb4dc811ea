using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using FenbeNor.Interfaces;
using FenbeNor.Graph.Utilities;
using System.Web.Script.Serialization;
using FenbeNor.Utilities;
using FenbeNor.CacheManager;
using DevExpress.XtraGrid.Views.Grid;
using FenbeNor.DataLayer;

namespace FenbeNor.Graph.UI
{
    public partial class GainersLosers : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        // Every member of this class is declared in GainersLosers.cs; this file repeated them.
    }
}

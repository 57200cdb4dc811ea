/*
 * Shows one record's client name, two joint names and three address lines in a vertical grid whose
 * rows are built by the designer. On construction it restores a saved grid layout from an XML file
 * under the startup folder, then exposes the grid through the public XtraVGrid field.
 */
#region INT

using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using FenbeNor.ObjectFactory;
using FenbeNor.BaseControls.Controls;
using FenbeNor.BaseControls;
using FenbeNor.Interfaces;
using FenbeNor.UIFocusHelper;


using System.IO;
using FenbeNor.CacheManager;
using DevExpress.XtraEditors;
using FenbeNor.Utilities;
using System.Xml.Serialization;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using FenbeNor.ResourceManager;


#endregion

namespace FenbeNor.InvestmentBaseUI.IPO
{
    public partial class AddressInformation : DevExpress.XtraEditors.XtraUserControl
    {
        #region Constructor

        public AddressInformation()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the designer-created rows exist before the saved
            // layout is applied to them.
            this.LoadAddressDetails();
            this.XtraVGrid = txXtraVGridAddressInfo;
        }

        #endregion

        #region Member Variables

        /// <summary>
        /// Refers to the same instance as txXtraVGridAddressInfo once the constructor has finished.
        /// </summary>
        public FenbeNor.BaseControls.Controls.TxXtraVGrid XtraVGrid;

        #endregion

        #region Private Functions

        private void LoadAddressDetails()
        {
            try
            {
                // With no file, the grid keeps its designer settings and stays editable.
                if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\CFG\\Layout\\IPODetailAddressInformation.xml"))
                {
                    txXtraVGridAddressInfo.RestoreLayoutFromXml(System.Windows.Forms.Application.StartupPath + "\\CFG\\Layout\\IPODetailAddressInformation.xml");
                    this.txXtraVGridAddressInfo.OptionsBehavior.Editable = false;
                    this.txXtraVGridAddressInfo.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.BandsView;
                    this.txXtraVGridAddressInfo.OptionsView.AutoScaleBands = true;
                    this.txXtraVGridAddressInfo.ScrollVisibility = DevExpress.XtraVerticalGrid.ScrollVisibility.Never;
                }
            }
            catch (System.Exception ex)
            {
                // Any failure is logged and swallowed so the control still constructs, and
                // settings after the failing step are skipped.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion

        #region Public Functions

        #endregion
    }
}

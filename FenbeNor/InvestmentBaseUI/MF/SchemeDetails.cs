/*
 * Keeps a cascade of fund pickers in step: exchange, AMC, scheme and series. Each combo is rebound
 * from a key that joins the selections above it with underscores. The constructor binds each level
 * in turn and selects the first row of exchange and AMC. Changing a level clears the series list
 * and rebinds the next level down. A shared cache flag, flipped by the link label, is set before
 * each scheme rebind, and PopulateData reads it to choose which scheme field to assign.
 */
using System;
using System.Windows.Forms;

using FenbeNor.BaseControls.Controls;
using DevExpress.XtraEditors;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;

using FenbeNor.ObjectFactory;
using FenbeNor.ResourceManager;
using FenbeNor.ObjectFactory.InvestmentMaster;

namespace FenbeNor.InvestmentBaseUI.MF
{
    public partial class SchemeDetails : XtraUserControl
    {
        public SchemeDetails()
        {
            InitializeComponent();
            // The flag is reset so the scheme combo starts in the mode that matches the "Name
            // Search" label text.
            CacheManager.CacheManager.MFSchemeSearch = false;
            cmbExchange.BindControl(new[] { "NSE" });
            // The exchange list holds only "NSE" here. The exchange must be selected before the
            // AMC bind below, because that bind reads cmbExchange.Text.
            cmbExchange.EditValue = cmbExchange.Properties.GetDataSourceValue(cmbExchange.Properties.ValueMember, 0);

            cmbAMCName.BindControl(cmbExchange.Text);
            cmbAMCName.EditValue = cmbAMCName.Properties.GetDataSourceValue(cmbAMCName.Properties.ValueMember, 0);

            lblNameSchemeSearch.Text = "Name Search";
            CacheManager.CacheManager.MFSchemeSearch = false;
            // The key joins exchange and AMC text, for example "NSE" + "_" + the AMC text.
            cmbSchemeName.BindControl(cmbExchange.Text + "_" + cmbAMCName.Text);
        }

        public void PopulateData(MFInstrumentMaster Item)
        {
            // Each assignment fires its change handler, which rebinds the level below. Exchange
            // must therefore be set before AMC, and AMC before scheme.
            cmbExchange.EditValue = Item.PMFItemData.ExchnageID;
            cmbAMCName.EditValue = Item.MFItemData.Fund_Name;

            // When the flag is true the SchemeName field is used; otherwise NameSearch is used.
            if (CacheManager.CacheManager.MFSchemeSearch)
                cmbSchemeName.EditValue = Item.MFItemData.SchemeName;
            else
                cmbSchemeName.EditValue = Item.MFItemData.NameSearch;
        }


        #region Control Event Handlers
        private void cmbExchange_EditValueChanged(object sender, System.EventArgs e)
        {
            cmbSeries.Properties.DataSource = null;
            cmbAMCName.BindControl(cmbExchange.Text);
        }

        private void cmbSchemeName_EditValueChanged(object sender, EventArgs e)
        {
            // Only an MFMaster row fills category and series. A null row or another type leaves
            // both unchanged.
            object source = cmbSchemeName.GetSelectedDataRow();

            if (source != null)
            {
                MFMaster objMaster = source as MFMaster;
                if (objMaster != null)
                {
                    txtCategory.EditValue = objMaster.SchemeCategory;
                    // This key extends the AMC key with the scheme name, and the first series row
                    // is then selected.
                    cmbSeries.BindControl(cmbExchange.Text + "_" + cmbAMCName.Text + "_" + objMaster.SchemeName);
                    cmbSeries.EditValue = cmbSeries.Properties.GetDataSourceValue(cmbSeries.Properties.ValueMember, 0);
                }
            }
        }

        private void cmbAMCName_EditValueChanged(object sender, System.EventArgs e)
        {
            // Category and series came from the previous scheme, so both are cleared.
            txtCategory.EditValue = "";
            cmbSeries.Properties.DataSource = null;

            cmbSchemeName.BindControl(cmbExchange.Text + "_" + cmbAMCName.Text);
        }

        private void lblNameSchemeSearch_Click(object sender, System.EventArgs e)
        {
            // The label text holds the mode. Each click flips the text and the flag together, then
            // rebinds with the same key so the list reloads under the new mode.
            if (lblNameSchemeSearch.Text == "Symbol Search")
            {
                lblNameSchemeSearch.Text = "Name Search";
                CacheManager.CacheManager.MFSchemeSearch = false;
                cmbSchemeName.BindControl(cmbExchange.Text + "_" + cmbAMCName.Text);
            }
            else
            {
                lblNameSchemeSearch.Text = "Symbol Search";
                CacheManager.CacheManager.MFSchemeSearch = true;
                cmbSchemeName.BindControl(cmbExchange.Text + "_" + cmbAMCName.Text);
            }
        }
        #endregion
    }
}

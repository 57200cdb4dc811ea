/*
 * Shows one investor's nominee and guardian details as three read-only vertical grids, each inside
 * its own collapsible layout group. The constructor applies any saved grid layouts, binds the
 * first nominee record and its first guardian record, and then shows either the nominee and
 * nominee-guardian groups or only the guardian group, sizing the control to fit. Expanding one
 * visible group collapses the other visible ones. ClearFields unbinds the grids, and
 * PopulateNomineeDetails can bind new data afterwards. The loading, binding, clearing and
 * expand-handling methods log their exceptions and do not rethrow them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using FenbeNor.Utilities;
using System.IO;
using FenbeNor.ObjectFactory.InvestorInfo;

namespace FenbeNor.InvestmentBaseUI.MF
{
    public partial class NomineeDetails : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The investor record passed to the constructor; in this class it is read only when the
        /// constructor binds it.
        /// </summary>
        private InvestorDetailInfo ObjInvestorInfo;

        public NomineeDetails(InvestorDetailInfo ObjInvInfo, string NomineeOrGuard)
        {
            // This must run first, because the load methods and the binding below use the grids
            // and groups that it creates.
            InitializeComponent();
            // The saved layouts are restored before the data is bound, so the bound rows take on
            // the restored layout settings.
            LoadNomineeDetails();
            LoadNomineeGaurdianDetails();
            LoadGaurdianDetails();
            ObjInvestorInfo = ObjInvInfo;
            PopulateNomineeDetails(ObjInvestorInfo);
            // Every group starts hidden and collapsed. Only the branches below show groups again,
            // so any other NomineeOrGuard value leaves all three hidden.
            layNomineeDetails.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layNomGaurdianDetails.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layGaurdianDetails.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layNomineeDetails.Expanded = false;
            layGaurdianDetails.Expanded = false;
            layNomGaurdianDetails.Expanded = false;
            if (NomineeOrGuard.Equals("Nominee"))
            {
                layNomineeDetails.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layNomGaurdianDetails.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layNomineeDetails.Expanded = true;
                // The control height is the two shown groups plus 50 pixels of margin. With the
                // designer sizes of 225 and 130, this gives 405.
                this.Height = layNomineeDetails.Height + layNomGaurdianDetails.Height + 50;
            }
            else if (NomineeOrGuard.Equals("GuardNominee"))
            {
                layGaurdianDetails.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layGaurdianDetails.Expanded = true;
                // With the designer size of 131, this gives a height of 181.
                this.Height = layGaurdianDetails.Height + 50;
            }
            txLayoutControl1.GroupExpandChanged += new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(txLayoutControl1_GroupExpandChanged);
            txLayoutControl1.GroupExpandChanged += new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(txLayoutControl1_GroupExpandChanged);
        }

        /// <summary>
        /// Only expand events do any work; collapse events change nothing. The expanded group hides
        /// its own expand button. Every other group that is visible is collapsed and gets its
        /// button back, so the user can switch sections but can't collapse the open one directly.
        /// </summary>
        void txLayoutControl1_GroupExpandChanged(object sender, DevExpress.XtraLayout.Utils.LayoutGroupEventArgs e)
        {
            try
            {
                // BeginUpdate batches the layout changes below into a single relayout. The finally
                // block makes sure EndUpdate still runs if something throws.
                txLayoutControl1.BeginUpdate();
                if (e.Group.Expanded)
                {
                    e.Group.ExpandButtonVisible = false;

                    if (e.Group.Name == "layNomineeDetails")
                    {
                        if (layNomGaurdianDetails.Visible)
                        {
                            layNomGaurdianDetails.Expanded = false;
                            layNomGaurdianDetails.ExpandButtonVisible = true;
                        }
                        if (layGaurdianDetails.Visible)
                        {
                            layGaurdianDetails.Expanded = false;
                            layGaurdianDetails.ExpandButtonVisible = true;
                        }
                    }
                    else if (e.Group.Name == "layNomGaurdianDetails")
                    {
                        if (layNomineeDetails.Visible)
                        {
                            layNomineeDetails.Expanded = false;
                            layNomineeDetails.ExpandButtonVisible = true;
                        }
                        if (layGaurdianDetails.Visible)
                        {
                            layGaurdianDetails.Expanded = false;
                            layGaurdianDetails.ExpandButtonVisible = true;
                        }
                    }
                    else if (e.Group.Name == "layGaurdianDetails")
                    {
                        if (layNomineeDetails.Visible)
                        {
                            layNomineeDetails.Expanded = false;
                            layNomineeDetails.ExpandButtonVisible = true;
                        }
                        if (layNomGaurdianDetails.Visible)
                        {
                            layNomGaurdianDetails.Expanded = false;
                            layNomGaurdianDetails.ExpandButtonVisible = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                txLayoutControl1.EndUpdate();
            }
        }
        #region LayoutLoadAndResetMethods
        /// <summary>
        /// Applies the saved layout only if the XML file exists under the application's CFG\Layout
        /// folder. Otherwise the designer layout stays, which for this grid is single-record view.
        /// The settings after the restore override whatever the XML held: read-only, bands view,
        /// auto-scaled bands and no scroll bars.
        /// </summary>
        private void LoadNomineeDetails()
        {
            try
            {
                if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "MFNomineeDetails.xml"))
                {
                    txXtraVGrid1.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "MFNomineeDetails.xml");
                    txXtraVGrid1.OptionsBehavior.Editable = false;
                    txXtraVGrid1.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.BandsView;
                    txXtraVGrid1.OptionsView.AutoScaleBands = true;
                    txXtraVGrid1.ScrollVisibility = DevExpress.XtraVerticalGrid.ScrollVisibility.Never;
                    txXtraVGrid1.OptionsBehavior.Editable = false;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Uses the same pattern as LoadNomineeDetails, for the nominee-guardian grid and its own
        /// layout file.
        /// </summary>
        private void LoadNomineeGaurdianDetails()
        {
            try
            {
                if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "MFNomineeGaurdianDetails.xml"))
                {
                    txXtraVGrid2.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "MFNomineeGaurdianDetails.xml");
                    txXtraVGrid2.OptionsBehavior.Editable = false;
                    txXtraVGrid2.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.BandsView;
                    txXtraVGrid2.OptionsView.AutoScaleBands = true;
                    txXtraVGrid2.ScrollVisibility = DevExpress.XtraVerticalGrid.ScrollVisibility.Never;
                    txXtraVGrid2.OptionsBehavior.Editable = false;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Uses the same pattern again, for the guardian grid and its own layout file.
        /// </summary>
        private void LoadGaurdianDetails()
        {
            try
            {
                if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "MFGaurdianDetails.xml"))
                {
                    txXtraVGrid3.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "MFGaurdianDetails.xml");
                    txXtraVGrid3.OptionsBehavior.Editable = false;
                    txXtraVGrid3.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.BandsView;
                    txXtraVGrid3.OptionsView.AutoScaleBands = true;
                    txXtraVGrid3.ScrollVisibility = DevExpress.XtraVerticalGrid.ScrollVisibility.Never;
                    txXtraVGrid3.OptionsBehavior.Editable = false;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion
        #region  Populatemethods
        /// <summary>
        /// Binds only element 0 of the nominee list and element 0 of that nominee's guardian list,
        /// each wrapped in a one-item BindingList so the grids get a list source. A null argument
        /// does nothing. If either list is empty, the index throws before any DataSource is set, so
        /// the grids keep their earlier binding and the error is logged.
        /// </summary>
        public void PopulateNomineeDetails(InvestorDetailInfo ObjApplicantInfo)
        {
            BindingList<NomineeDetailInfo> NomineeDetail = new BindingList<NomineeDetailInfo>();
            BindingList<NomineeGaurdianInfo> NomineeGaurdian = new BindingList<NomineeGaurdianInfo>();
            try
            {
                if (ObjApplicantInfo != null)
                {
                    NomineeDetail.Add(ObjApplicantInfo.NomineeDetailInfo.InvNomineeDetailsList[0]);
                    NomineeGaurdian.Add(ObjApplicantInfo.NomineeDetailInfo.InvNomineeDetailsList[0].NomineeGaurdianInfo.InvGaurdianNomineeDetailsList[0]);

                    txXtraVGrid1.DataSource = NomineeDetail;
                    txXtraVGrid2.DataSource = NomineeGaurdian;
                    // The nominee-guardian grid and the guardian grid share the same guardian
                    // list, so both show the same record.
                    txXtraVGrid3.DataSource = NomineeGaurdian;

                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion
        #region Misc
        /// <summary>
        /// Unbinding all three grids empties them but leaves their layouts and the stored investor
        /// record unchanged.
        /// </summary>
        public void ClearFields()
        {
            try
            {
                this.txXtraVGrid1.DataSource = null;
                this.txXtraVGrid2.DataSource = null;
                this.txXtraVGrid3.DataSource = null;

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion
    }
}

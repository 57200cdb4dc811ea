/*
 * Shows an investor's personal details and lets up to two joint applicants be entered, reading
 * from and writing back to one InvestorDetailInfo object. The constructor attaches key filters and
 * button handlers, then fills the fields from the data. Ok rebuilds the object's joint applicant
 * list from the two joint rows, records the outcome in m_Result and closes the host. Cancel
 * records the outcome and closes the host without touching the data. The personal fields are
 * read-only, so their key filters have no visible effect.
 */
using System;
using System.Windows.Forms;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory.InvestorInfo;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
namespace FenbeNor.InvestmentBaseUI
{
    public partial class ApplicantDetails : DevExpress.XtraEditors.XtraUserControl
    {
        #region " Events and Delegate Declaration "
        public event FenbeNor.ObjectFactory.ButtonClick OnRefreshClicked;
        /// <summary>
        /// Stays Ignore until Ok or Cancel changes it. It is public, so the host can read it after
        /// the control has closed.
        /// </summary>
        public DialogResult m_Result = DialogResult.Ignore;
        /// <summary>
        /// This is the object given to the constructor. Ok changes its joint list in place, so
        /// anyone holding the same reference sees the new entries without a return value.
        /// </summary>
        private InvestorDetailInfo m_Data;
        #endregion

        #region " Constructors "
        public ApplicantDetails(FenbeNor.ObjectFactory.InvestorInfo.InvestorDetailInfo data)
        {
            // This must run first because it creates every control that the lines below subscribe
            // to.
            InitializeComponent();
            m_Data = data;
            //Texbox events since devexpress doesnt support numeric and alphnumeric edit
            txtMiddleName.KeyPress -= new KeyPressEventHandler(IsAlpha_KeyPress);
            // Removing before adding keeps each handler attached once, so each key press is
            // filtered once.
            txtMiddleName.KeyPress += new KeyPressEventHandler(IsAlpha_KeyPress);

            txtLastName.KeyPress -= new KeyPressEventHandler(IsAlpha_KeyPress);
            txtLastName.KeyPress += new KeyPressEventHandler(IsAlpha_KeyPress);

            txtFatherName.KeyPress -= new KeyPressEventHandler(IsAlpha_KeyPress);
            txtFatherName.KeyPress += new KeyPressEventHandler(IsAlpha_KeyPress);

            txtCity.KeyPress -= new KeyPressEventHandler(IsAlpha_KeyPress);
            txtCity.KeyPress += new KeyPressEventHandler(IsAlpha_KeyPress);

            txtState.KeyPress -= new KeyPressEventHandler(IsAlpha_KeyPress);
            txtState.KeyPress += new KeyPressEventHandler(IsAlpha_KeyPress);

            txtCountry.KeyPress -= new KeyPressEventHandler(IsAlpha_KeyPress);
            txtCountry.KeyPress += new KeyPressEventHandler(IsAlpha_KeyPress);

            // Addresses use a wider filter, because numbers and punctuation such as commas are
            // normal in them.
            txtAddress1.KeyPress -= new KeyPressEventHandler(IsAddress_KeyPress);
            txtAddress1.KeyPress += new KeyPressEventHandler(IsAddress_KeyPress);

            txtAddress2.KeyPress -= new KeyPressEventHandler(IsAddress_KeyPress);
            txtAddress2.KeyPress += new KeyPressEventHandler(IsAddress_KeyPress);

            txtAddress3.KeyPress -= new KeyPressEventHandler(IsAddress_KeyPress);
            txtAddress3.KeyPress += new KeyPressEventHandler(IsAddress_KeyPress);

            // Only digits pass here, and the designer's MaxLength of 6 caps the length. KeyPress
            // does not see text that is pasted in.
            txtPinCode.KeyPress -= new KeyPressEventHandler(IsNumeric_KeyPress);
            txtPinCode.KeyPress += new KeyPressEventHandler(IsNumeric_KeyPress);

            txtApplicant2Name.KeyPress -= new KeyPressEventHandler(IsAlpha_KeyPress);
            txtApplicant2Name.KeyPress += new KeyPressEventHandler(IsAlpha_KeyPress);

            txtApplicant3Name.KeyPress -= new KeyPressEventHandler(IsAlpha_KeyPress);
            txtApplicant3Name.KeyPress += new KeyPressEventHandler(IsAlpha_KeyPress);

            // PAN boxes take letters and digits, up to the designer's MaxLength of 10. Lowercase
            // letters are kept as typed.
            txtPAN2.KeyPress -= new  KeyPressEventHandler(IsAlphaNumeric_KeyPress);
            txtPAN2.KeyPress +=new  KeyPressEventHandler(IsAlphaNumeric_KeyPress);

            txtPAN3.KeyPress -= new KeyPressEventHandler(IsAlphaNumeric_KeyPress);
            txtPAN3.KeyPress += new KeyPressEventHandler(IsAlphaNumeric_KeyPress);

            cmdOk.Click -= new EventHandler(cmdOk_Click);
            cmdOk.Click += new EventHandler(cmdOk_Click);
            cmdCancel.Click -= new EventHandler (cmdCancel_Click);
            cmdCancel.Click += new EventHandler(cmdCancel_Click);

            // With null data nothing is filled, and the joint fields keep their designer state of
            // enabled and empty.
            if (data!= null)
            {
                // Setting Text is routed through Invoke when the call comes from a thread that
                // doesn't own the control.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        PopulateApplicantDetails(data);
                    }));
                }
                else
                {
                    PopulateApplicantDetails(data);
                }
            }
        }
       
        #endregion

        #region "Control Events"
         /// <summary>
         /// Cancel leaves m_Data as it was, so any joint names typed are discarded.
         /// </summary>
         private void cmdCancel_Click(object sender, EventArgs e)
         {
             m_Result = DialogResult.Cancel;
             if (this.Parent != null)
             {
                 // The type must match TxForm exactly. A subclass of TxForm, or any other parent,
                 // is disposed instead of closed.
                 if (this.Parent.GetType().Equals(typeof(FenbeNor.BaseControls.Controls.TxForm)))
                     (this.Parent as FenbeNor.BaseControls.Controls.TxForm).Close();
                 else
                     this.Parent.Dispose();
             }
         }

         private void cmdOk_Click(object sender, EventArgs e)
         {
             try
             {
                 // The joint applicants named are kept in the investor's details, a holder each, which the
                 // application and the next opening of these details read.
                 if (m_Data != null)
                 {
                     // Clearing first stops a second Ok, or entries that were already there, from
                     // being added twice. Example: applicant 2 is left blank and applicant 3 has a
                     // name, so the list ends with one entry at index 0, and the next opening
                     // shows it in the applicant 2 fields.
                     m_Data.ClearInvJointApplicantDetailsList();
                     // Trim is used only for this test, so the name is stored as typed. Salutation
                     // and PAN are stored even when they are blank, and a PAN with no name beside
                     // it is dropped.
                     if (txtApplicant2Name.Text.Trim() != "")
                         m_Data.AddInvJointApplicantDetailsList(new JointDetailInfo { Jointdetailsalutation = cmbApplicant2Salutation.Text, JointApplicantName = txtApplicant2Name.Text, JointApplicantPAN = txtPAN2.Text });
                     if (txtApplicant3Name.Text.Trim() != "")
                         m_Data.AddInvJointApplicantDetailsList(new JointDetailInfo { Jointdetailsalutation = cmbApplicant3Salutation.Text, JointApplicantName = txtApplicant3Name.Text, JointApplicantPAN = txtPAN3.Text });
                 }
                 // If the list update throws, this line is never reached. The result stays Ignore,
                 // the host stays open, and the error is only logged.
                 m_Result = DialogResult.OK;
                 if (this.Parent != null)
                 {
                     if (this.Parent.GetType().Equals(typeof(FenbeNor.BaseControls.Controls.TxForm)))
                         (this.Parent as FenbeNor.BaseControls.Controls.TxForm).Close();
                     else
                         this.Parent.Dispose();
                 }
                
             }
             catch (Exception ex)
             {
                 Log4FenbeNor.LogError(ex.ToString());
             }

         }

         /// <summary>
         /// Fills the personal fields in a fixed order and then the joint applicants. A null source
         /// value leaves its field blank. If anything else throws, fields after that point stay
         /// blank and the joint section is never filled or disabled. The error is only logged.
         /// </summary>
         public void PopulateApplicantDetails(FenbeNor.ObjectFactory.InvestorInfo.InvestorDetailInfo ObjApplicantInfo)
         {
             try
             {
                 txtMiddleName.Text = Convert.ToString(ObjApplicantInfo.MiddleName);
                 txtLastName.Text = Convert.ToString(ObjApplicantInfo.LastName);
                 txtFatherName.Text = Convert.ToString(ObjApplicantInfo.FatherHusbandName);
                 txtAddress1.Text = Convert.ToString(ObjApplicantInfo.InvOfficeAddrLine1);
                 txtAddress2.Text = Convert.ToString(ObjApplicantInfo.InvOfficeAddrLine2);
                 txtAddress3.Text = Convert.ToString(ObjApplicantInfo.InvOfficeAddrLine3);
                 txtCity.Text = Convert.ToString(ObjApplicantInfo.City);
                 txtCountry.Text = Convert.ToString(ObjApplicantInfo.Country);
                 txtState.Text = Convert.ToString(ObjApplicantInfo.State);
                 txtPinCode.Text = Convert.ToString(ObjApplicantInfo.PinCode);
                 // The server date is converted to local time and then formatted to match the
                 // picker's dd/MM/yyyy mask. In .NET custom formats, '/' becomes the current
                 // culture's date separator.
                 dtDateOfBirth.Text = CacheManager.CacheManager.ConvertServerDateToLocal(ObjApplicantInfo.DOB, null).ToString("dd/MM/yyyy");
                 txtOccupation.Text = Convert.ToString(ObjApplicantInfo.Occupation);
                 txtEmailId.Text = Convert.ToString(ObjApplicantInfo.EmailID);
                 // This runs last, so a failure in any personal field above skips the joint
                 // section entirely.
                 PopulateJointDPDetails(ObjApplicantInfo);
             }
             catch (Exception ex)
             {
                 Log4FenbeNor.LogError(ex.ToString());
             }
         }

         /// <summary>
         /// Only the first two list entries are shown: index 0 in the applicant 2 fields and index
         /// 1 in the applicant 3 fields. Further entries are ignored, and the listed holders can't
         /// be edited. A null or empty list leaves both sets blank for joint applicants to be typed.
         /// </summary>
         public void PopulateJointDPDetails(FenbeNor.ObjectFactory.InvestorInfo.InvestorDetailInfo ObjApplicantInfo)
         {
             try
             {
                 if (ObjApplicantInfo.InvJointApplicantDetailsList != null)
                 {
                     // Count is checked before each index, so a list with one entry never reads
                     // index 1.
                     if (ObjApplicantInfo.InvJointApplicantDetailsList.Count > 0)
                     {
                         cmbApplicant2Salutation.Text = ObjApplicantInfo.InvJointApplicantDetailsList[0].Jointdetailsalutation;
                         txtApplicant2Name.Text = ObjApplicantInfo.InvJointApplicantDetailsList[0].JointApplicantName;
                         txtPAN2.Text = ObjApplicantInfo.InvJointApplicantDetailsList[0].JointApplicantPAN;
                     }
                     if (ObjApplicantInfo.InvJointApplicantDetailsList.Count > 1)
                     { 
                         cmbApplicant3Salutation.Text = ObjApplicantInfo.InvJointApplicantDetailsList[1].Jointdetailsalutation;
                         txtApplicant3Name.Text = ObjApplicantInfo.InvJointApplicantDetailsList[1].JointApplicantName;
                         txtPAN3.Text = ObjApplicantInfo.InvJointApplicantDetailsList[1].JointApplicantPAN;
                     }
                 }
                 //Making All Joint Applicant details non Editable
                 bool Listed = ObjApplicantInfo.InvJointApplicantDetailsList != null && ObjApplicantInfo.InvJointApplicantDetailsList.Count > 0;
                 cmbApplicant2Salutation.Enabled = !Listed;
                 cmbApplicant3Salutation.Enabled = !Listed;
                 txtApplicant2Name.Enabled = !Listed;
                 txtApplicant3Name.Enabled = !Listed;
                 txtPAN2.Enabled = !Listed;
                 txtPAN3.Enabled = !Listed;

             }
             catch (Exception ex)
             {
                 Log4FenbeNor.LogError(ex.ToString());
             }
         }
        #endregion

        #region "Text Change Events"
        /// <summary>
        /// Each filter cancels a character by setting Handled, which stops the editor from
        /// inserting it.
        /// </summary>
        private void IsAlphaNumeric_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Backspace passes. Without it the user could not delete characters in the
                // box.
                if (!char.IsLetter(e.KeyChar) && !char.IsNumber(e.KeyChar) && e.KeyChar != (char)Keys.Back)
                {
                    e.Handled = true; ;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void IsNumeric_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // char.IsNumber also accepts Unicode numeric characters that are not 0 to 9.
                if (!char.IsNumber(e.KeyChar) && e.KeyChar != (char)Keys.Back)
                {
                    e.Handled = true; ;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Digits, dots, hyphens and apostrophes are rejected, so a name written with any of them
        /// can't be typed.
        /// </summary>
        private void IsAlpha_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Space is allowed so that multi-word names and places can be
                // entered.
                if (!char.IsLetter(e.KeyChar) && e.KeyChar != (char)Keys.Back && e.KeyChar != (char)Keys.Space)
                {
                    e.Handled = true; ;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Allows letters, digits, punctuation, space and backspace.
        /// </summary>
        private void IsAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // '/', '-', ',', '.' and '#' count as punctuation and pass, so "12/B, Main Rd."
                // can be typed. Symbols such as '+' and '$' are not punctuation and are blocked.
                if (!char.IsLetterOrDigit(e.KeyChar) && !char.IsPunctuation(e.KeyChar) && e.KeyChar != (char)Keys.Back && e.KeyChar != (char)Keys.Space)
                {
                    e.Handled = true; ;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion
    }
}

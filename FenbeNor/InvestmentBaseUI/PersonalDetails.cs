/*
 * A read-only user control shows one investor's personal details: names, address, date of birth,
 * occupation, phone numbers, email and nationality. The constructor builds the layout, attaches
 * key filters to the name, place, address and pin code boxes, then fills every box from the given
 * record through PopulatePersonalDetails. PopulatePersonalDetails and ClearFields set and empty
 * the same eighteen boxes. The fill, clear and key-filter methods catch their own exceptions and
 * log them, so callers never see a failure.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Controls;
using FenbeNor.BaseControls.Controls;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory.InvestorInfo;


#endregion


namespace FenbeNor.InvestmentBaseUI
{
    public partial class PersonalDetails : XtraUserControl       
    {
        #region Events
        public event ButtonClick OnRefreshClicked;
        #endregion Events

        #region Variables
        /// <summary>
        /// Starts as Ignore and only cmdCancel_Click changes it, to Cancel, so a host reading it
        /// later can tell whether cancel ran.
        /// </summary>
        public DialogResult m_Result = DialogResult.Ignore;
        #endregion Variables

        #region Constructor

        /// <summary>
        /// A null record skips the fill and leaves every box empty.
        /// </summary>
        public PersonalDetails(InvestorDetailInfo data)
        {
            
            // Must run first: the text boxes are created here, and attaching handlers or setting
            // text before this would hit null fields.
            InitializeComponent();

            // Removing before adding keeps exactly one subscription per box, so each key is
            // checked once; removing a handler that was never added does nothing.
            txtMiddleName.KeyPress -= IsAlpha_KeyPress;
            txtMiddleName.KeyPress += IsAlpha_KeyPress;

            txtLastName.KeyPress -= IsAlpha_KeyPress;
            txtLastName.KeyPress += IsAlpha_KeyPress;

            txtFatherName.KeyPress -= IsAlpha_KeyPress;
            txtFatherName.KeyPress += IsAlpha_KeyPress;

            txtCity.KeyPress -= IsAlpha_KeyPress;
            txtCity.KeyPress += IsAlpha_KeyPress;

            txtState.KeyPress -= IsAlpha_KeyPress;
            txtState.KeyPress += IsAlpha_KeyPress;

            txtCountry.KeyPress -= IsAlpha_KeyPress;
            txtCountry.KeyPress += IsAlpha_KeyPress;

            // The address lines get a looser filter than the name and place boxes, which also
            // admits digits and punctuation.
            txtAddress1.KeyPress -= IsAddress_KeyPress;
            txtAddress1.KeyPress += IsAddress_KeyPress;

            txtAddress2.KeyPress -= IsAddress_KeyPress;
            txtAddress2.KeyPress += IsAddress_KeyPress;

            txtAddress3.KeyPress -= IsAddress_KeyPress;
            txtAddress3.KeyPress += IsAddress_KeyPress;

            // With the layout's MaxLength of 6, this limits the pin code to at most six digit
            // keystrokes.
            txtPinCode.KeyPress -= IsNumeric_KeyPress;
            txtPinCode.KeyPress += IsNumeric_KeyPress;
            if (data != null)
            {
                // Control text must be set on the thread that owns the control; Invoke runs the
                // fill there and blocks until it finishes.
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() => PopulatePersonalDetails(data)));
                }
                else
                {
                    PopulatePersonalDetails(data);
                }
            }
        }
        #endregion Constructor

        #region Control Events
        /// <summary>
        /// The type test is an exact match, so a parent of a class derived from TxForm is disposed
        /// rather than closed. With no parent, only m_Result changes.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            m_Result = DialogResult.Cancel;
            if (Parent != null)
            {
                if (Parent.GetType().Equals(typeof(FenbeNor.BaseControls.Controls.TxForm)))
                {
                    (Parent as TxForm).Close();
                }
                else
                {
                    Parent.Dispose();
                }
            }
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
        }
        #endregion Control Events

        #region Populate Methods

        /// <summary>
        /// Each value is read with ToString, so a null property throws partway through; the
        /// exception is logged and the boxes after it keep their old text. For example, a null
        /// State leaves City and Country filled but pin code, date and later fields unchanged.
        /// </summary>
        public void PopulatePersonalDetails(InvestorDetailInfo ObjApplicantInfo)
        {
            try
            {
                if (ObjApplicantInfo != null)
                {
                    this.txtMiddleName.Text = ObjApplicantInfo.MiddleName.ToString();
                    this.txtLastName.Text = ObjApplicantInfo.LastName.ToString();
                    this.txtFatherName.Text = ObjApplicantInfo.FatherHusbandName.ToString();
                    this.txtAddress1.Text = ObjApplicantInfo.InvOfficeAddrLine1.ToString();
                    this.txtAddress2.Text = ObjApplicantInfo.InvOfficeAddrLine2.ToString();
                    this.txtAddress3.Text = ObjApplicantInfo.InvOfficeAddrLine3.ToString();
                    this.txtCity.Text = ObjApplicantInfo.City.ToString();
                    this.txtCountry.Text = ObjApplicantInfo.Country.ToString();
                    this.txtState.Text = ObjApplicantInfo.State.ToString();
                    this.txtPinCode.Text = ObjApplicantInfo.PinCode.ToString();
                    // The converted date goes in as text and the picker then shows it through the
                    // dd/MM/yyyy display format set in the layout.
                    this.dtDateOfBirth.Text = CacheManager.CacheManager.ConvertServerDateToLocal(ObjApplicantInfo.DOB, "ddMMYYYY").ToString();
                    // Maps the one-letter code to a label: E, S, B, P, H and O. Matching is
                    // case-sensitive, and any other code, such as "e" or an empty string, leaves
                    // the occupation box with whatever text it held before.
                    if (ObjApplicantInfo.Occupation.ToString() == ("E"))
                    {
                        this.txtOccupation.Text = "Employed";
                    }
                    else if (ObjApplicantInfo.Occupation.ToString() == ("S"))
                    {
                        this.txtOccupation.Text = "Self Employed";
                    }
                    else if (ObjApplicantInfo.Occupation.ToString() == ("B"))
                    {
                        this.txtOccupation.Text = "Business";
                    }
                    else if (ObjApplicantInfo.Occupation.ToString() == ("P"))
                    {
                        this.txtOccupation.Text = "Professional";
                    }
                    else if (ObjApplicantInfo.Occupation.ToString() == ("H"))
                    {
                        this.txtOccupation.Text = "House Wife";
                    }
                    else if (ObjApplicantInfo.Occupation.ToString() == ("O"))
                    {
                        this.txtOccupation.Text = "Others";
                    }
                    this.txtEmailId.Text = ObjApplicantInfo.EmailID.ToString();
                    this.txtContactNumber.Text = ObjApplicantInfo.ContactNumber.ToString();
                    this.txtOfficeTelNo.Text = ObjApplicantInfo.OfficeTelNO.ToString();
                    this.txtFAXNo.Text = ObjApplicantInfo.FAXNO.ToString();
                    this.txtResTelNo.Text = ObjApplicantInfo.ResTelNO.ToString();
                    this.txtNationality.Text = ObjApplicantInfo.Nationality.ToString();
                }
            }
            catch (Exception exp)
            {
                Log4FenbeNor.LogError(exp.ToString());
            }

        }


        /// <summary>
        /// Clears the same eighteen boxes the fill sets, the date picker included, so the control
        /// can show blank details.
        /// </summary>
        public void ClearFields()
        {
            try
            {
                this.txtMiddleName.Text = string.Empty;
                this.txtLastName.Text = string.Empty;
                this.txtFatherName.Text = string.Empty;
                this.txtAddress1.Text = string.Empty;
                this.txtAddress2.Text = string.Empty;
                this.txtAddress3.Text = string.Empty;
                this.txtCity.Text = string.Empty;
                this.txtCountry.Text = string.Empty;
                this.txtState.Text = string.Empty;
                this.txtPinCode.Text = string.Empty;
                this.dtDateOfBirth.Text = string.Empty;
                this.txtOccupation.Text = string.Empty;
                this.txtEmailId.Text = string.Empty;
                this.txtContactNumber.Text = string.Empty;
                this.txtOfficeTelNo.Text = string.Empty;
                this.txtFAXNo.Text = string.Empty;
                this.txtResTelNo.Text = string.Empty;
                this.txtNationality.Text = string.Empty;
            }
            catch (Exception exp)
            {
                Log4FenbeNor.LogError(exp.ToString());
            }

        }
        #endregion

        #region "Methods"

        /// <summary>
        /// Letters, digits and backspace (code 8) pass; everything else, space included, is
        /// dropped.
        /// </summary>
        private void IsAlphaNumeric_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!char.IsLetter(e.KeyChar) && !char.IsNumber(e.KeyChar) && (e.KeyChar != 8))
                    e.Handled = true;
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
                // char.IsNumber accepts any Unicode numeric character, not just 0 to 9, so keys
                // such as a superscript two or a vulgar fraction also pass.
                if (!char.IsNumber(e.KeyChar) && (e.KeyChar != 8))
                    e.Handled = true;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void IsAlpha_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Letters, backspace (8) and space (32) pass, so "Mary Ann" can be typed, but a
                // hyphen or apostrophe is dropped.
                if (!char.IsLetter(e.KeyChar) && (e.KeyChar != 8) && (e.KeyChar != 32))
                    e.Handled = true;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// char.IsPunctuation accepts marks such as comma, hyphen, slash and '#', but not symbols
        /// such as '+' or '$', so those keys are dropped.
        /// </summary>
        private void IsAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Address lines accept letters, digits, punctuation, space and backspace.
                // Setting Handled to true drops the key before it reaches the box.
                if (!char.IsLetterOrDigit(e.KeyChar) && !char.IsPunctuation(e.KeyChar) && (e.KeyChar != 8) && (e.KeyChar != 32))
                    e.Handled = true;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion "Methods"
        
    }
}

/*
 * Gives a header bar where the user picks an investor and, when the product box is visible, a
 * product, then asks for a margin query. A refresh click checks the inputs and fills the
 * caller-supplied RequestObject with field values picked by RequestBoookType and the product. It
 * then clears the static CacheManager.SuccessDownload flag and raises OnRefreshClicked. Changing
 * the investor updates the name label and ClientID, and "USERNAMP" server pushes update the label
 * when they match the typed investor. Callers must set RequestObject to a TranscationsQueryRequest
 * and set the book type before refreshing; AutoRefresh and PerformRefreshClick reuse the click
 * path.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.ResourceManager;
using TranscationsQueryRequest = FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest;
namespace FenbeNor.BaseUI.Common
{
    public partial class MarginsHeader : XtraUserControl
    {
        /// <summary>
        /// Holds the selected investor's UserCode; cmbInvestor_EditValueChanged sets it and clears
        /// it to empty whenever no item is selected.
        /// </summary>
        private string _ClientID = string.Empty;
        public event ButtonClick OnRefreshClicked;
        /// <summary>
        /// The populate methods cast this to TranscationsQueryRequest and write fields into it in
        /// place, so the caller keeps seeing the same instance it supplied.
        /// </summary>
        private BaseObject m_RequestObject;
        /// <summary>
        /// Chooses which populate method a refresh runs; types other than the four margin types
        /// fill no fields, yet the refresh still clears SuccessDownload and raises
        /// OnRefreshClicked.
        /// </summary>
        private BookType m_ReqBookType;
        private Manager m_ObjResManager;

        public BaseObject RequestObject
        {
            get { return m_RequestObject; }
            set { m_RequestObject = value; }
        }

        public BookType RequestBoookType
        {
            get { return m_ReqBookType; }
            set { m_ReqBookType = value; }
        }

        public BaseControls.Controls.TxLayoutControl LayoutControl
        {
            get { return this.txLayoutControl1; }
            // Replaces only the field; the control already added to this header's Controls stays
            // there.
            set { this.txLayoutControl1 = value; }
        }
        public string ClientID
        {
            get { return _ClientID; }
            set { _ClientID = value; }
        }
        public void PerformRefreshClick()
        {
            // Runs cmdRefresh_Click through the button, so the same validation, SuccessDownload
            // check and event apply.
            this.cmdRefresh.PerformClick();
        }
        public BaseControls.Controls.InvestorCombo GetInvestorObject
        {
            get { return this.cmbInvestor; }
        }
        public BaseControls.Controls.TxQueryBookProduct SetProductObject
        {
            get
            {
                return this.cmbProduct;
            }
        }
        public MarginsHeader()
        {
            try
            {
                // Any exception from designer setup or binding is logged and swallowed, so a
                // header can be built partly set up.
                InitializeComponent();
                this.InitializeMarginHeader();
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        private void InitializeMarginHeader()
        {
            try
            {
                m_ObjResManager = new Manager();
                // The English resources are loaded only when the file exists under the startup
                // folder; otherwise the manager is left unloaded.
                if (File.Exists(Application.StartupPath + @"\CFG\Language\English.Resources"))
                {
                    m_ObjResManager.ResourceManager(ResourceTypes.ResFile, "English", "en-US", Application.StartupPath + @"\CFG\Language\");
                }

                this.cmbInvestor.EditValueChanged += new EventHandler(cmbInvestor_EditValueChanged);

                this.cmdRefresh.ShowToolTips = true;
                this.cmdRefresh.ToolTip = "Refresh";

                System.Drawing.Image img = null;
                img = CacheManager.CacheManager.GridImageResource.GetImage("refresh");

                this.cmdRefresh.Image = img;
                this.cmdRefresh.Text = "";
                this.cmdRefresh.ImageLocation = ImageLocation.MiddleLeft;


                this.cmbInvestor.AllowNewInvestor = true;
                // AllowNewInvestor is set true before binding, overriding the false the designer
                // sets.
                this.cmbInvestor.BindControl();
                
                this.cmbInvestor.ActionObject = this.cmdRefresh;
                this.cmbInvestor.EnableAutoFocus = false;

                // The product list drops every entry whose DisplayString is "ALL". An empty list
                // is used when the cache has no "CSE" key.
                if (cmbProduct.Visible)
                {
                    BindingList<FenbenorEnum> allProducts;
                    BindingList<FenbenorEnum> products = new BindingList<FenbenorEnum>();
                    if (CacheManager.CacheManager.QueryBookProducts.ContainsKey("CSE"))
                    {
                        allProducts = CacheManager.CacheManager.QueryBookProducts["CSE"];
                    }
                    else
                    {
                        allProducts = new BindingList<FenbenorEnum>() { };
                    }
                    foreach (FenbenorEnum product in allProducts)
                    {
                        if (!product.DisplayString.Equals("ALL"))
                        {
                            products.Add(product);
                        }
                    }
                    this.cmbProduct.BindControl(products);
                    // Selects the value of the first remaining product, so refresh validation
                    // passes by default when the list is not empty.
                    this.cmbProduct.EditValue = this.cmbProduct.Properties.GetDataSourceValue(this.cmbProduct.Properties.ValueMember, 0);
                }
                // Every header resets this static flag to true when built, so a new header can
                // refresh even if an earlier refresh left it false.
                CacheManager.CacheManager.SuccessDownload = true;
                // Removing before adding keeps this instance subscribed once to the static event
                // even if this method runs again.
                CacheManager.CacheManager.ServerDataRecived -= new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
                CacheManager.CacheManager.ServerDataRecived += new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);

            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void CacheManager_ServerDataRecived(object Data = null, string Topic = null, string UID = null)
        {
            try
            {
                // Only "USERNAMP" pushes with data are handled. Data that is not EQInvesterDetails
                // becomes null, throws on the next line and is logged.
                if (Topic != null && Topic == "USERNAMP" && Data != null)
                {
                    EQInvesterDetails eqInvesterDetails = Data as EQInvesterDetails;
                    // The push may be for any investor, so the label changes only when the typed
                    // text equals its UserCode or UserID.
                    if (this.cmbInvestor.Text == eqInvesterDetails.UserCode || this.cmbInvestor.Text == eqInvesterDetails.UserID)
                    {
                        CacheManager.CacheManager.SetInvestorName(this.cmbInvestor, this.lblInvestorName, Data as EQInvesterDetails);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // While the flag is false the click does nothing: no message, no populate, no
                // event.
                if (CacheManager.CacheManager.SuccessDownload)
                {
                    // Text equal to the configured office code counts as no investor, the same as
                    // blank text or a null EditValue.
                    if (this.cmbInvestor.Text.Trim() == string.Empty || this.cmbInvestor.EditValue == null || this.cmbInvestor.Text.Trim() == CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode)
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Enter the Investor ID", "Investor ID", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.cmbInvestor.Focus();

                        return;
                    }
                    if (cmbProduct.Visible)
                    {
                        if (cmbProduct.Text.Trim() == string.Empty || cmbProduct.EditValue == null)
                        {
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Enter the Product", "Product", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            this.cmbProduct.Focus();
                            return;
                        }
                    }

                    switch (m_ReqBookType)
                    {
                        case BookType.Margin:
                        case BookType.EQMRGS:

                            // For margin types the product picks the field set: a product whose
                            // APIValue is "9" gets the debt fields, any other product or no
                            // selection gets the standard fields.
                            if (cmbProduct.SelectedItem != null)
                            {
                                if (cmbProduct.SelectedItem.APIValue == "9")
                                {
                                    PopulateDebtRequestObject();
                                }
                                else
                                {
                                    PopulateRequestObject();
                                }
                            }
                            else
                            {
                                PopulateRequestObject();
                            }
                            break;
                        case BookType.DebtMargin:
                        case BookType.DEBTMRGS:
                            PopulateDebtRequestObject();
                            break;
                    }

                    // Cleared before the event is raised, so further clicks are ignored until
                    // something sets the flag true again.
                    CacheManager.CacheManager.SuccessDownload = false;

                    if (OnRefreshClicked != null)
                        OnRefreshClicked(sender, e);
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        public void PopulateRequestObject()
        {
            try
            {
                // If RequestObject is null or another type, the cast or the next assignment
                // throws; the error is logged and no fields are written.
                TranscationsQueryRequest objRequestObject = (TranscationsQueryRequest)this.m_RequestObject;
                // ClientID comes from the selected investor's UserCode when it is non-empty.
                // Otherwise the text typed in the investor box is used.
                if (this.cmbInvestor.SelectedItem != null && this.cmbInvestor.SelectedItem.UserCode != "")
                {
                    // ClientID comes from the selected investor's UserCode when it is non-empty;
                    // otherwise the trimmed typed text is used.
                    objRequestObject.ClientID = this.cmbInvestor.SelectedItem.UserCode;
                }
                else
                {
                    objRequestObject.ClientID = this.cmbInvestor.Text.Trim();
                }
                // These constants are the standard margin field set; PopulateDebtRequestObject
                // writes the same fields with its own values.
                objRequestObject.MarginType = "4";
                objRequestObject.MKINumber = 0L;
                objRequestObject.LastSecRecv = "4";
                objRequestObject.CashMargin = " ";
                objRequestObject.Product = "5";
                objRequestObject.BoardID = " ";

                this.m_RequestObject = objRequestObject;
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        public void PopulateDebtRequestObject()
        {
            try
            {
                // Resolves ClientID the same way as PopulateRequestObject, then writes the debt
                // field set.
                TranscationsQueryRequest objRequestObject = (TranscationsQueryRequest)this.m_RequestObject;
                if (this.cmbInvestor.SelectedItem != null && this.cmbInvestor.SelectedItem.UserCode != "")
                {
                    objRequestObject.ClientID = this.cmbInvestor.SelectedItem.UserCode;
                }
                else
                {
                    objRequestObject.ClientID = this.cmbInvestor.Text.Trim();
                }
                objRequestObject.MarginType = "2";
                objRequestObject.MKINumber = 0L;
                objRequestObject.LastSecRecv = "2";
                objRequestObject.CashMargin = " ";
                objRequestObject.Product = "9";
                objRequestObject.BoardID = " ";

                this.m_RequestObject = objRequestObject;
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void cmbInvestor_EditValueChanged(object sender, EventArgs e)
        {
            // The label, tooltip and ClientID are cleared first, so typing text that matches no
            // item leaves them empty.
            this.lblInvestorName.Text = string.Empty;
            this.lblInvestorName.ToolTip = null;
            _ClientID = string.Empty;
            if (this.cmbInvestor.SelectedItem != null)
            {
                string value = CacheManager.CacheManager.GetDisplayValue(this.cmbInvestor.SelectedItem);
                // Long names are cut to 40 characters. A 55-character name shows its first 40
                // characters plus "..." and the full name in the tooltip.
                if (value != null && value.Length > 40)
                {
                    this.lblInvestorName.ToolTip = value;
                    this.lblInvestorName.Text = String.Format("{0}...", value.Substring(0, 40));
                }
                else
                {
                    this.lblInvestorName.Text = value;
                }
                _ClientID = this.cmbInvestor.SelectedItem.UserCode;
            }
        }
        public bool AutoRefresh()
        {
            bool result = false;
            try
            {
                // Both switch branches set the same value, so only the four margin book types
                // allow an automatic refresh.
                bool blnSearch = false;
                var isVal = !string.IsNullOrEmpty(cmbInvestor.Text.Trim());
                switch (m_ReqBookType)
                {
                    case BookType.Margin:
                    case BookType.EQMRGS:
                        blnSearch = true;
                        break;
                    case BookType.DebtMargin:
                    case BookType.DEBTMRGS:
                        blnSearch = true;
                        break;
                    default:
                        blnSearch = false;
                        break;
                }

                if (blnSearch)
                {
                    // Blank text and text equal to the office code are skipped here, matching the
                    // click's own investor check.
                    if (isVal && cmbInvestor.Text.Trim() != CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode)
                    {
                        cmdRefresh_Click(cmdRefresh, EventArgs.Empty);
                        // True means the click handler ran, not that a request was built; the
                        // handler may still stop on SuccessDownload or product validation.
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return result;
        }

        protected override void Dispose(bool disposing)
        {
            // Detaches from the static event, which would otherwise keep a reference to this
            // disposed header.
            CacheManager.CacheManager.ServerDataRecived -= new ServerDataRecivedCompleted(this.CacheManager_ServerDataRecived);
            CacheManager.CacheManager.DisposeAllChilds(this);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

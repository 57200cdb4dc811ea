/*
 * Lets the user build price or index alerts from a row of editors (exchange, product, optional
 * settlement type, symbol or index, factor, condition, value) and lists existing alerts from the
 * cache's shared alert collection in a grid. Editor change handlers keep the lists in step: a new
 * exchange rebinds products and symbols, a bill or bond product shows the settlement editor and
 * rebinds symbols by security type, and the alert type switches between symbol and index entry.
 * The OK button checks the fields in a fixed order, builds an AlertEngine and hands it to
 * UIProcessCompleted subscribers with request type "ALERTREQ". Double-clicking a grid row's Cancel
 * or Modify icon sends a removal or loads that alert into the editors, and the next OK then sends
 * it as a modification.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Dapfor.Net.Data;
using Dapfor.Net.Ui;
using Dapfor.Net.Formats;
using Dapfor.Net.Editors;

using FenbeNor;
using FenbeNor.ObjectFactory;
using StockMasters = FenbeNor.ObjectFactory.StockMasters;

using FenbeNor.Utilities;
using FenbeNor.CacheManager;
using FenbeNor.VersionControler;
using FenbeNor.BaseUI.Common;

using FenbeNor.BaseControls;
using FenbeNor.BaseControls.Controls;

namespace FenbeNor.BaseUI.Common
{
    public partial class AlertSettings : DevExpress.XtraEditors.XtraUserControl, Interfaces.IPersistentWidget
    {
        /// <summary>
        /// Raised with a UIManagerTransactions whose ParamObject is the alert, plus _type; both the
        /// OK button and the Cancel cell use it, and nothing is sent when no handler is attached.
        /// </summary>
        public event OperationCompeled UIProcessCompleted;
        /// <summary>
        /// Raised only for PRICE alerts, with the instrument's unique symbol and the action
        /// "MarketwatchScriptAdd".
        /// </summary>
        public event ScriptOperations ScriptEvent;

        /// <summary>
        /// Request type sent both as the event's second argument and as the transaction's
        /// RequestType.
        /// </summary>
        string _type = "ALERTREQ";
        /// <summary>
        /// Becomes the new alert's APITopic: "ADD" normally, switched to "MODIFY" by the Modify
        /// cell and set back to "ADD" only after OK has actually raised UIProcessCompleted.
        /// </summary>
        private string _alertType = "ADD";
        /// <summary>
        /// Alert last chosen through the Modify cell, or a fresh AlertEngine until then; every OK
        /// sends it as the transaction's RequestObject.
        /// </summary>
        private AlertEngine _alertModifyObject = new AlertEngine();

        ThreadSafeBindingList<StockMasters.StockInfo> m_DataBinding = new ThreadSafeBindingList<StockMasters.StockInfo>();

        /// <summary>
        /// Creates a new instance of AlertSettings.
        /// </summary>
        public AlertSettings()
        {
            // Any exception during setup is caught without logging, so the control can still
            // appear with only part of this setup applied.
            try
            {
                InitializeComponent();
                // Runs after InitializeComponent because it writes the captions of layout items
                // created there.
                ProcessResources();
                
                // These handlers are attached here, after the designer code; the settlement
                // handler and the empty cmdOk_Click_1 are attached by the designer instead.
                cmbExchange.EditValueChanged += cmbExchange_EditValueChanged;

                cmbProduct.EditValueChanged += cmbProduct_EditValueChanged;

                cmbScript.EditValueChanged += cmbScript_EditValueChanged;

                cmbAlerType.EditValueChanged += cmbAlerType_EditValueChanged;

                // cmdOk now has two Click handlers; this one does the work, the designer's one is
                // empty.
                this.cmdOk.Click += cmdOk_Click;
                // Binds the exchange list, picks its first entry, binds products and symbols for
                // it and picks the first product; the change handlers attached above already fire
                // during this.
                BindControls(true, true);
                
                cmbIndex.BindControl();
                // Selects the first exchange and product again after the index list is bound.
                cmbExchange.EditValue = cmbExchange.Properties.GetDataSourceValue(cmbExchange.Properties.DisplayMember, 0);
                cmbProduct.EditValue = cmbProduct.Properties.GetDataSourceValue(cmbProduct.Properties.DisplayMember, 0);
                   
                cmbAlerType.BindControl();
                // Selecting the first alert type runs cmbAlerType_EditValueChanged, which sets
                // symbol or index mode for that type.
                cmbAlerType.EditValue = cmbAlerType.Properties.GetDataSourceValue(cmbAlerType.Properties.DisplayMember, 0);

                cmbCondition.BindControl();
                // Condition and factor start on their first list entry, so a fresh form passes
                // their empty-text checks in cmdOk_Click.
                cmbCondition.EditValue = cmbCondition.Properties.GetDataSourceValue(cmbCondition.Properties.DisplayMember, 0);

                cmbFactor.BindControl();
                cmbFactor.EditValue = cmbFactor.Properties.GetDataSourceValue(cmbFactor.Properties.DisplayMember, 0);

                grdSettings.PaintCell += new EventHandler<PaintCellEventArgs>(grdSettings_PaintCell);
                grdSettings.MouseDoubleClick += new MouseEventHandler(grdSettings_MouseDoubleClick);
                // Loads the saved column layout before the cache's grid settings and the fixed
                // column rules below, so those rules win over the saved file.
                grdSettings.RestoreLayout(CacheManager.CacheManager.GetLayoutFileName("AlertSettings_Grid_Layout.xml"), null);

                CacheManager.CacheManager.ApplyGridSettings(grdSettings, "MarketAlertSettings", true);

                grdSettings.Headers[0].Configurable = false;
                // Repetive and Validity are the only editable columns; they are locked against
                // moving and header configuration so the saved layout cannot rearrange them.
                grdSettings.Headers[0]["IsRepetive"].Editable = true;
                grdSettings.Headers[0]["IsRepetive"].Editor = new CheckBoxEditor();
                grdSettings.Headers[0]["IsRepetive"].Configurable = false;
                grdSettings.Headers[0]["IsRepetive"].Movable = false;
                grdSettings.Headers[0]["Validity"].Editable = true;
                grdSettings.Headers[0]["Validity"].Configurable = false;
                grdSettings.Headers[0]["Validity"].Movable = false;
                grdSettings.EditInPlace.Enabled = true;
                // Grid rows are the shared cache's alert objects; the double-click handler treats
                // each row's DataObject as an AlertEngine.
                grdSettings.DataSource = CacheManager.CacheManager.AlertSettings;

                // Starts in symbol mode regardless of the first alert type chosen above.
                layIndex.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                grdSettings.Headers[0]["Validity"].Format = new TxDateEditorFormat();

                grdSettings.Headers[0]["Cancel"].Configurable = false;
                grdSettings.Headers[0]["Cancel"].Movable = false;
                grdSettings.Headers[0]["Modify"].Configurable = false;
                grdSettings.Headers[0]["Modify"].Movable = false;
                grdSettings.Headers[0].StretchMode = ColumnStretchMode.NormalInstant;
            }
            catch
            {
            }

        }

        /// <summary>
        /// Switches the form between symbol entry (PRICE) and index entry (INDEX); any other value
        /// changes nothing, and EditValue must be non-null here.
        /// </summary>
        void cmbAlerType_EditValueChanged(object sender, EventArgs e)
        {
            if (cmbAlerType.EditValue.ToString().Equals("PRICE"))
            {
                layIndex.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                laySymbol.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                cmbExchange.Enabled = true;
                cmbProduct.Enabled = true;

                // Resets the factor to its first entry because INDEX mode had cleared it.
                cmbFactor.EditValue = cmbFactor.Properties.GetDataSourceValue(cmbFactor.Properties.DisplayMember, 0);
                cmbFactor.Enabled = true;
            }
            else if (cmbAlerType.EditValue.ToString().Equals("INDEX"))
            {
                laySymbol.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layIndex.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                // In INDEX mode exchange, product and factor are disabled; cmdOk_Click skips the
                // product and factor checks for disabled editors and substitutes an "IndexValue"
                // factor itself.
                cmbExchange.Enabled = false;
                cmbProduct.Enabled = false;

                cmbFactor.EditValue = null;
                cmbFactor.Enabled = false;
                cmbIndex.Enabled = true;
            }
        }

        /// <summary>
        /// Left double-click on a Cancel or Modify cell, found by hit-testing the click point, asks
        /// for confirmation and then removes or loads that row's alert.
        /// </summary>
        void grdSettings_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                string validationKey = null;
                string[] validationValue = null;

                Cell cell = grdSettings.HitTests.CellTest(e.Location);
                DialogResult dr = DialogResult.No;

                if (cell != null && cell.Column != null )
                {
                    if (cell.Column.Id.Equals("Cancel"))
                    {
                        // Resource strings hold "message~caption"; for the fallback, splitting at
                        // '~' gives the message "Do you want to cancel this alert" and the caption
                        // "Warning".
                        validationKey = CacheManager.CacheManager.LanguageResource.GetString("VALID_CANCELALERT");
                        if (validationKey == null)
                        {
                            validationKey = "Do you want to cancel this alert~Warning";
                        }
                        validationValue = validationKey.Split('~');
                        dr = CacheManager.CacheManager.CustomMessageBox.Show(this, validationValue[0], validationValue[1], MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        // Removal needs both a Yes answer and an attached handler; the grid's own
                        // row object gets APITopic "REMOVE" and is sent as ParamObject, with no
                        // RequestType set on the transaction.
                        if (dr == DialogResult.Yes && UIProcessCompleted != null)
                        {
                            AlertEngine alert = cell.Row.DataObject as AlertEngine;
                            UIManagerTransactions t1 = new UIManagerTransactions();
                            t1.ParamObject = alert;
                            alert.APITopic = "REMOVE";
                            UIProcessCompleted(t1,_type);
                        }
                    }
                    if (cell.Column.Id.Equals("Modify"))
                    {
                        validationKey = CacheManager.CacheManager.LanguageResource.GetString("VALID_MODIFYALERT");
                        if (validationKey == null)
                        {
                            validationKey = "Do you want to modify this alert~Warning";
                        }
                        validationValue = validationKey.Split('~');
                        dr = CacheManager.CacheManager.CustomMessageBox.Show(this, validationValue[0], validationValue[1], MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dr == DialogResult.Yes)
                        {
                            AlertEngine alert = cell.Row.DataObject as AlertEngine;
                            if (alert != null)
                            {
                                _alertModifyObject = alert;

                                // Exchange is set before product so its change handler rebinds the
                                // product list first; product in turn rebinds the symbol list
                                // before the symbol is chosen.
                                cmbExchange.EditValue = alert.Exchange;
                                cmbProduct.EditValue = alert.Instrument.StockItemData.Product;

                                if (alert.AlertTypes.DisplayString.Equals("PRICE"))
                                {
                                    cmbScript.EditValue = alert.Instrument.StockItemData ;
                                    cmbFactor.EditValue = alert.AlertFactors.DisplayString;
                                }
                                else
                                {
                                    // The index is selected by IndexName + "_" + ExDestination,
                                    // the same key cmdOk_Click later looks up in IndexCacheDict.
                                    cmbIndex.EditValue = alert.IndexObject.IndexName + "_" + alert.IndexObject.ExDestination;
                                    cmbFactor.EditValue = null;
                                }

                                // Setting the alert type runs its change handler, which for PRICE
                                // resets the factor to the first entry; the factor is therefore
                                // assigned again right after.
                                cmbAlerType.EditValue = alert.AlertType;
                                if (alert.AlertTypes.DisplayString.Equals("PRICE"))
                                    cmbFactor.EditValue = alert.AlertFactors.DisplayString;
                                cmbCondition.EditValue = alert.AlertConditions.DisplayString;
                                txtValue.EditValue = alert.AlertValue;

                                // Locks the alert's identity (exchange, product, symbol, index,
                                // type, settlement) and the grid, so only factor, condition and
                                // value can change until OK re-enables them.
                                cmbExchange.Enabled = false;
                                cmbProduct.Enabled = false;
                                cmbScript.Enabled = false;
                                cmbAlerType.Enabled = false;
                                if (laySettlementType.Visible)
                                    cmbSettlement.Enabled = false;
                                grdSettings.Enabled = false;
                                cmbIndex.Enabled = false;

                                // Makes the next OK send APITopic "MODIFY" together with this
                                // alert as RequestObject.
                                _alertType = "MODIFY";
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws an icon in place of text in Cancel and Modify cells; the icons mark where a
        /// double-click acts.
        /// </summary>
        void grdSettings_PaintCell(object sender, PaintCellEventArgs e)
        {
            if (e.Cell.Row != null && e.Cell.Column != null)
            {
                if (e.Cell.Column.Id == "Cancel" || e.Cell.Column.Id == "Modify")
                {
                    e.Image = GetImage(e.Cell.Column.Id);
                    e.Text = string.Empty;
                    e.ImageSettings.Alignment = ContentAlignment.MiddleCenter;
                }
            }
        }

        /// <summary>
        /// Maps a column id to its cell icon; any other id gives null.
        /// </summary>
        Image GetImage(string Name)
        {
            switch (Name)
            {
                case "Cancel":
                    return Properties.Resources.fatal;
                case "Modify":
                    return Properties.Resources.EditTask_16x16;
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// Checks the fields in a fixed order; the first failure shows a message, focuses that
        /// editor and returns, so at most one message appears per click.
        /// </summary>
        void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                string validationKey = null;
                string[] validationValue = null;

                // With no language resource loaded, the whole click does nothing: no checks, no
                // request and no reset.
                if (CacheManager.CacheManager.LanguageResource != null)
                {
                    if (string.IsNullOrEmpty(cmbExchange.Text))
                    {
                        validationKey = CacheManager.CacheManager.LanguageResource.GetString("VALID_EXCHANGE");
                        if (validationKey == null)
                        {
                            validationKey = "Select the valid exchange~Exchange field is required";
                        }
                        validationValue = validationKey.Split('~');
                        CacheManager.CacheManager.CustomMessageBox.Show(this, validationValue[0], validationValue[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        cmbExchange.Focus();
                        return;
                    }
                    // Product is only required while enabled, which excludes INDEX mode.
                    if (string.IsNullOrEmpty(cmbProduct.Text) && cmbProduct.Enabled)
                    {
                        validationKey = CacheManager.CacheManager.LanguageResource.GetString("VALID_PRODUCT");
                        if (validationKey == null)
                        {
                            validationKey = "Select the valid product~Product field is required";
                        }
                        validationValue = validationKey.Split('~');
                        CacheManager.CacheManager.CustomMessageBox.Show(this, validationValue[0], validationValue[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        cmbProduct.Focus();
                        return;
                    }
                    if (string.IsNullOrEmpty(cmbAlerType.Text))
                    {
                        validationKey = CacheManager.CacheManager.LanguageResource.GetString("VALID_ALERTTYPE");
                        if (validationKey == null)
                        {
                            validationKey = "Select Valid Alert Type~Alert Type field is required";
                        }
                        validationValue = validationKey.Split('~');
                        CacheManager.CacheManager.CustomMessageBox.Show(this, validationValue[0], validationValue[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        cmbAlerType.Focus();
                        return;
                    }
                    // Applies only while the symbol editor is shown, i.e. in PRICE mode.
                    if (cmbScript.EditValue == null || string.IsNullOrEmpty(cmbExchange.Text))
                    {
                        if (cmbScript.Visible)
                        {
                            validationKey = CacheManager.CacheManager.LanguageResource.GetString("VALID_SYM");
                            if (validationKey == null)
                            {
                                validationKey = "Select the valid symbol~Symbol field is required";
                            }
                            validationValue = validationKey.Split('~');
                            CacheManager.CacheManager.CustomMessageBox.Show(this, validationValue[0], validationValue[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            cmbScript.Focus();
                            return;
                        }
                    }
                    // Applies only while the index editor is shown, i.e. in INDEX mode.
                    if (cmbIndex.EditValue == null || string.IsNullOrEmpty(cmbIndex.Text))
                    {
                        if (cmbIndex.Visible)
                        {
                            validationKey = CacheManager.CacheManager.LanguageResource.GetString("VALIDINDEX");
                            if (validationKey == null)
                            {
                                validationKey = "Select the valid Index~Index field is required";
                            }
                            validationValue = validationKey.Split('~');
                            CacheManager.CacheManager.CustomMessageBox.Show(this, validationValue[0], validationValue[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            cmbIndex.Focus();
                            return;
                        }
                    }
                    if (string.IsNullOrEmpty(cmbFactor.Text) && cmbFactor.Enabled)
                    {
                        validationKey = CacheManager.CacheManager.LanguageResource.GetString("VALID_ALERTFACTOR");
                        if (validationKey == null)
                        {
                            validationKey = "Select Valid Alert Factor~Factor Type field is required";
                        }
                        validationValue = validationKey.Split('~');
                        CacheManager.CacheManager.CustomMessageBox.Show(this, validationValue[0], validationValue[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        cmbFactor.Focus();
                        return;
                    }
                    if (string.IsNullOrEmpty(cmbCondition.Text))
                    {
                        validationKey = CacheManager.CacheManager.LanguageResource.GetString("VALID_ALERTCONDITION");
                        if (validationKey == null)
                        {
                            validationKey = "Select Valid Alert Condition~Condition field is required";
                        }
                        validationValue = validationKey.Split('~');
                        CacheManager.CacheManager.CustomMessageBox.Show(this, validationValue[0], validationValue[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        cmbCondition.Focus();
                        return;
                    }
                    // Zero and negative values are rejected; a cleared value box fails here too if
                    // GetDoubleValue reads it as zero or less.
                    double value = CacheManager.CacheManager.GetDoubleValue(txtValue.EditValue);
                    if (value <= 0)
                    {
                        validationKey = CacheManager.CacheManager.LanguageResource.GetString("VALID_ALERTVALUE");
                        if (validationKey == null)
                        {
                            validationKey = "Enter Valid Alert Value~Value field is required";
                        }
                        validationValue = validationKey.Split('~');
                        CacheManager.CacheManager.CustomMessageBox.Show(this, validationValue[0], validationValue[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtValue.Focus();
                        return;
                    }

                    // Without a handler no request is built, but the form below is still unlocked
                    // and cleared and _alertType stays as it was.
                    if (UIProcessCompleted != null)
                    {
                        UIManagerTransactions t1 = new UIManagerTransactions();
                        AlertEngine alert = new AlertEngine();
                        alert.APITopic = _alertType;
                        alert.AlertConditions = cmbCondition.SelectedItem;
                        alert.AlertTypes = cmbAlerType.SelectedItem;
                        alert.AlertValue = value;
                        alert.Exchange = cmbExchange.EditValue.ToString();
                        // Every request from this button is marked repetitive; the grid's Repetive
                        // column is where that is edited.
                        alert.IsRepetive = true;

                        // The mode is read from the type's text in upper case here, while other
                        // handlers compare EditValue.
                        if (cmbAlerType.Text.ToUpper().Equals("PRICE"))
                        {
                            alert.AlertFactors = cmbFactor.SelectedItem;
                            // Symbol, currency flag and product are copied from the selected
                            // instrument's stock data.
                            alert.Instrument = cmbScript.GetSelectedDataRow() as InstrumentMaster;
                            alert.Symbol = alert.Instrument.StockItemData.DisplayName;
                            alert.IsCurrency = alert.Instrument.StockItemData.IsCurrency;
                            alert.Product = alert.Instrument.StockItemData.Product;

                            // Asks subscribers to add the alerted symbol to the market watch.
                            if (ScriptEvent != null)
                                ScriptEvent(alert.Instrument.StockItemData.UniqueSymbol,"MarketwatchScriptAdd");
                        }
                        else
                        {
                            // Index alerts have no factor editor value, so a factor with display
                            // and API value "IndexValue" is built here.
                            FenbenorEnum ge = new FenbenorEnum();
                            ge.DisplayString = "IndexValue";
                            ge.APIValue = "IndexValue";
                            alert.AlertFactors = ge;
                            // The cache key is the index editor's value, formatted like IndexName
                            // + "_" + ExDestination as set in the Modify path.
                            if (cmbIndex.Text != null && cmbIndex.EditValue != null && CacheManager.CacheManager.IndexCacheDict.ContainsKey(cmbIndex.EditValue.ToString()))
                            {
                                alert.IndexObject = CacheManager.CacheManager.IndexCacheDict[cmbIndex.EditValue.ToString()];
                            }
                            // For index alerts the exchange taken from the editor above is
                            // replaced by the index's own display exchange, and product is left
                            // empty.
                            alert.Exchange = alert.IndexObject.ExDestinationDisplay;
                            alert.Symbol = alert.IndexObject.IndexName;
                            alert.IsCurrency = false;
                            alert.Product = string.Empty;
                        }
                        // Joins factor and condition display strings with one space; for an index
                        // alert it starts with "IndexValue ".
                        alert.AlertDisplayConditions = alert.AlertFactors.DisplayString + " " + alert.AlertConditions.DisplayString;
                        
                        t1.ParamObject = alert;
                        t1.RequestObject = _alertModifyObject;
                        t1.RequestType = _type;
                        UIProcessCompleted(t1,_type);
                        // Modify mode ends once the request is sent; the next OK adds a new alert.
                        _alertType = "ADD";
                    }
                    // Exchange and product are re-enabled only in PRICE mode because INDEX mode
                    // keeps them disabled.
                    if (cmbAlerType.EditValue.ToString().Equals("PRICE"))
                    {
                        cmbExchange.Enabled = true;
                        cmbProduct.Enabled = true;
                    }

                    // Undoes the Modify lock and clears symbol, index and value; exchange,
                    // product, type, factor and condition keep their choices for the next alert.
                    cmbScript.Enabled = true;
                    cmbAlerType.Enabled = true;
                    grdSettings.Enabled = true;
                    if (laySettlementType.Visible)
                        cmbSettlement.Enabled = true;
                    cmbScript.EditValue = null;
                    cmbIndex.EditValue = null;
                    cmbIndex.Enabled = true;
                    txtValue.EditValue = null;
                    txtValue.Text = string.Empty;
                    cmbExchange.Focus();
                }
            }
            catch (Exception exception)
            {
                // Failures are logged and the form is left as it was at the point of failure.
                Log4FenbeNor.LogError(exception.ToString());
            }
        }

        /// <summary>
        /// Sets layout captions from the language resource, using English fallbacks for missing
        /// keys; when no resource is loaded the designer captions stay.
        /// </summary>
        void ProcessResources()
        {
            try
            {
                string value;
                if (CacheManager.CacheManager.LanguageResource != null)
                {
                    value = CacheManager.CacheManager.LanguageResource.GetString("Exchange");
                    if (value != null)
                    {
                        layExchange.Text = value;
                    }
                    else
                    {
                        layExchange.Text = "Exchange";
                    }

                    value = CacheManager.CacheManager.LanguageResource.GetString("Product");
                    if (value != null)
                    {
                        layProduct.Text = value;
                    }
                    else
                    {
                        layProduct.Text = "Product";
                    }

                    value = CacheManager.CacheManager.LanguageResource.GetString("Symbol");
                    if (value != null)
                    {
                        laySymbol.Text = value;
                    }
                    else
                    {
                        laySymbol.Text = "Symbol";
                    }

                    value = CacheManager.CacheManager.LanguageResource.GetString("ALERTFACTOR");
                    if (value != null)
                    {
                        layFactor.Text = value;
                    }
                    else
                    {
                        layFactor.Text = "Factor";
                    }

                    value = CacheManager.CacheManager.LanguageResource.GetString("ALERTCONDITION");
                    if (value != null)
                    {
                        layCondition.Text = value;
                    }
                    else
                    {
                        layCondition.Text = "Condition";
                    }

                    value = CacheManager.CacheManager.LanguageResource.GetString("ALERTTYPE");
                    if (value != null)
                    {
                        layAlertType.Text = value;
                    }
                    else
                    {
                        layAlertType.Text = "Alert Type";
                    }

                    value = CacheManager.CacheManager.LanguageResource.GetString("ALERTVALUE");
                    if (value != null)
                    {
                        layValue.Text = value;
                    }
                    else
                    {
                        // The fallback caption "Alert Value" differs from the designer's "Value",
                        // as "Alert Index" below differs from "Index".
                        layValue.Text = "Alert Value";
                    }

                    value = CacheManager.CacheManager.LanguageResource.GetString("ALERTINDEX");
                    if (value != null)
                    {
                        layIndex.Text = value;
                    }
                    else
                    {
                        layIndex.Text = "Alert Index";
                    }
                }
            }
            catch (Exception exception)
            {
                Log4FenbeNor.LogError(exception.ToString());
            }
        }

        /// <summary>
        /// Sets the value box format and limits for the chosen instrument; a null selection, such
        /// as after OK clears the symbol, leaves the previous format and limits in place.
        /// </summary>
        void cmbScript_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                InstrumentMaster selectedObject = cmbScript.GetSelectedDataRow() as InstrumentMaster;

                if (selectedObject != null)
                {
                   
                    // Number format first, overridden by the currency format when the instrument
                    // is a currency.
                    txtValue.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                    txtValue.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.NumberFormat;

                    if (selectedObject.StockItemData.IsCurrency)
                    {
                        txtValue.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                        txtValue.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                    }

                    // Limits are looked up by the instrument's exchange-product key and unique
                    // symbol.
                    txtValue.SetLimits(selectedObject.StockItemData.Exchange_Product, selectedObject.StockItemData.UniqueSymbol);

                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

        }

        /// <summary>
        /// BILL, ZBOND and CORPBOND show the settlement editor and filter symbols by security type
        /// and settlement; every other product hides it and rebinds the plain lists.
        /// </summary>
        void cmbProduct_EditValueChanged(object sender, EventArgs e)
        {
            if (cmbProduct.Text.Equals("BILL") || cmbProduct.Text.Equals("ZBOND") || cmbProduct.Text.Equals("CORPBOND"))
            {
                laySettlementType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                cmbSettlement.BindControl("ALL");
                // The first settlement is picked by ValueMember, unlike the other editors, which
                // use DisplayMember; this also raises cmbSettlement_EditValueChanged.
                cmbSettlement.EditValue = cmbSettlement.Properties.GetDataSourceValue(cmbSettlement.Properties.ValueMember, 0);
                if (!string.IsNullOrEmpty(cmbSettlement.Text))
                {
                    // Same list filters as BindControls, plus the security type from
                    // GetSecurityTypeKey and the settlement's API value.
                    cmbScript.BindControl(GetExchangeProdAPIKey(), GetSecurityTypeKey(), "A", "NR",cmbSettlement.SelectedItem.APIValue);
                }
            }
            else
            {
                // Rebinds the product and symbol lists for the current exchange without picking a
                // new product.
                BindControls();
                laySettlementType.Visibility =  DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// A new exchange rebinds its product and symbol lists and selects the first product.
        /// </summary>
        void cmbExchange_EditValueChanged(object sender, EventArgs e)
        {
            BindControls(false, true);
        }

        /// <summary>
        /// Product list follows the exchange text; symbol list follows the exchange-product key.
        /// Selecting the first product afterwards can raise the product handler, which rebinds the
        /// symbol list again for that product.
        /// </summary>
        private void BindControls(bool BindExchange = false,bool SetProduct = false)
        {
            if(BindExchange)
            {
                cmbExchange.BindControl();
                cmbExchange.EditValue = cmbExchange.Properties.GetDataSourceValue(cmbExchange.Properties.DisplayMember, 0);
            }

            cmbProduct.BindControl(cmbExchange.Text, false);
            // The key is built from whatever product text is current at this point, before the
            // optional first-product selection below.
            cmbScript.BindControl(GetExchangeProdAPIKey(),"A","NR");

            if (SetProduct)
                cmbProduct.EditValue = cmbProduct.Properties.GetDataSourceValue(cmbProduct.Properties.DisplayMember, 0);
        }

        /// <summary>
        /// Joins the exchange display string and product text with "_", e.g. "ABC" and "BILL" give
        /// "ABC_BILL"; returns an empty string when no exchange is selected.
        /// </summary>
        private string GetExchangeProdAPIKey()
        {
            if (cmbExchange.SelectedItem != null)
            {
                return (cmbExchange.SelectedItem.DisplayString + "_" + cmbProduct.Text).ToString();
            }
            return "";
        }

        #region IPersistentWidget Members

        public string WorkspaceName
        {
            get;
            set;
        }

        /// <summary>
        /// Does nothing; the grid layout is only loaded in the constructor from the cached layout
        /// file.
        /// </summary>
        public void RestoreIDefaultGridLayout()
        {
        
        }

        public void SaveIGridLayout()
        {
          
        }

        public bool ShowGridLayoutContextMenu
        {
            get { return false; }
        }

        /// <summary>
        /// Fixed class name "ALERTSETTINGS"; the symbol below is always empty.
        /// </summary>
        public string WidgetClassName
        {
            get { return "ALERTSETTINGS"; }
        }

        public string WidgetClassUSymbol
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Click handler attached by the designer; it is empty, and the work for the same click
        /// runs in cmdOk_Click.
        /// </summary>
        private void cmdOk_Click_1(object sender, EventArgs e)
        {

        }
        #endregion


        /// <summary>
        /// These interface members do nothing or return an empty string.
        /// </summary>
        public void ResetData() { }

        public void InitializeControl() { }

        public string SaveInternalLayout()
        {
            return string.Empty;
        }

        public void LoadInternalLayout(string FileName)
        {
        }

        public void LoadInternalLayout(string FileName, params object[] Values)
        {
        }

        public string SaveInternalLayout(params object[] Values)
        {
            return string.Empty;
        }

        /// <summary>
        /// UIMode and SyncLink are only stored and returned; this control does not read them.
        /// </summary>
        private string _uiMode;
        public string UIMode
        {
            set { _uiMode = value; }
            get { return this._uiMode; }
        }

        public string SyncLink
        {
            set{ _syncLink = value;}
            get{ return _syncLink;}
        }

        private string _syncLink;

        /// <summary>
        /// Rebinds symbols when a settlement is chosen, including the automatic first pick made in
        /// cmbProduct_EditValueChanged; an empty settlement text leaves the list as it was.
        /// </summary>
        private void cmbSettlement_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(cmbSettlement.Text))
                {
                    cmbScript.BindControl(GetExchangeProdAPIKey(), GetSecurityTypeKey(), "A", "NR",cmbSettlement.SelectedItem.APIValue);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Maps the product to a security type code: BILL gives "BL", ZBOND "BD", CORPBOND "BC",
        /// any other product "EQ", and no selected product an empty string.
        /// </summary>
        private string GetSecurityTypeKey()
        {
            if (cmbProduct.SelectedItem != null)
            {
                if (cmbProduct.Text.Equals("BILL"))
                {
                    return "BL";
                }
                if (cmbProduct.Text.Equals("ZBOND"))
                {
                    return "BD";
                }
                if (cmbProduct.Text.Equals("CORPBOND"))
                {
                    return "BC";
                }
                return "EQ";
            }
            return "";
        }

    }
}

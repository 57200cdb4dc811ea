/*
 * Lets the user pick a basket type and a basket, view the basket's weighted symbol rows in a grid,
 * and build or edit user baskets. Choosing a type fills the basket list. Choosing a basket clears
 * the grid. View downloads a missing predefined file, reads it, and adds one row per symbol it
 * finds among the cached instruments. Add appends a row from the exchange, product, symbol and
 * weight boxes. Save writes the rows to the user basket folder, but only when the Weightage column
 * totals exactly 100. The grid's bound list and the running total in _totalWeightage are shared by
 * the grid event handlers, the caption painter and the button handlers.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dapfor.Net.Ui;
using System.Linq;
using Dapfor.Net.Data;
using FenbeNor.CacheManager;
using System.IO;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.BaseControls.Controls;
using Dapfor.Net.Theming;
namespace FenbeNor.BaseUI.Common
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;

    /// <summary>
    /// The controls are created by InitializeComponent. The constructor wires every event and sets
    /// the first selections, and does so only outside design mode.
    /// </summary>
    public class BasketCreator : XtraUserControl
    {
        #region Fields
        /// <summary>
        /// The grid's data source. Adding, removing or clearing basket rows is done on this list,
        /// and the grid raises its row events in response.
        /// </summary>
        private ThreadSafeBindingList<Orders> _data = new ThreadSafeBindingList<Orders>();
        /// <summary>
        /// Number format used for the sums drawn in captions. It is set once from the active
        /// language at construction, and stays empty if no language is active then.
        /// </summary>
        private string _sumFormat = string.Empty;
        /// <summary>
        /// A bold copy of the control's font, built once in the constructor for drawing caption
        /// sums. Being readonly, it is never replaced afterwards.
        /// </summary>
        private readonly System.Drawing.Font _summaryFont;
        /// <summary>
        /// Last sum of the Weightage column, written only by Summary. Save compares it with 100,
        /// and SetWeightage subtracts it from 100.
        /// </summary>
        private decimal _totalWeightage = 0;
        /// <summary>
        /// Set by ShowProcessSpashForm and closed by CloaseProcessSpashForm. It stays null until
        /// the wait form has been shown once.
        /// </summary>
        private TxSplashScreenManager _processSplashForm;
        /// <summary>
        /// Weightage cell colours before Modify recolours them. Save and the end of Modify write
        /// them back.
        /// </summary>
        private System.Drawing.Color _backColor;
        private System.Drawing.Color _foreColor;
        #endregion

        #region Designer Fields
        /// <summary>
        /// Container for the designer components. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// Its selected row is a BasketMaster. The BasketType of that row decides whether the
        /// predefined or the user-defined code paths run.
        /// </summary>
        private BasketTypes cmbBasketType;
        private DevExpress.XtraLayout.LayoutControlItem layBasketType;
        /// <summary>
        /// BindBasketLists replaces its data source. Display and value are both BasketName, so
        /// assigning a basket name to EditValue selects that basket.
        /// </summary>
        private TxLookUpEdit cmbBasketList;
        private DevExpress.XtraLayout.LayoutControlItem layBaskets;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        /// <summary>
        /// Its caption is replaced with "View" in the constructor.
        /// </summary>
        private CommandButton btnLoad;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private ExchangeCombo cmbExchange;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layExchange;
        /// <summary>
        /// Weight for the next Add. After every row add or remove it is refilled with the remainder
        /// up to 100.
        /// </summary>
        private TxSpinEdit txtWeightage;
        /// <summary>
        /// Symbol list, bound by BindControls for the current exchange and product.
        /// </summary>
        private ScriptCombo cmbScript;
        private TxGridControl scriptCombo1View;
        private ProductCombo cmbProduct;
        private DevExpress.XtraLayout.LayoutControlItem layProduct;
        private DevExpress.XtraLayout.LayoutControlItem laySymbol;
        private DevExpress.XtraLayout.LayoutControlItem layWeightage;
        private CommandButton cmdDelete;
        private CommandButton cmdAdd;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private CommandButton cmdSaveAs;
        private CommandButton cmdSave;
        private CommandButton cmdModify;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private CommandButton cmdClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        /// <summary>
        /// Bound to _data. Code here finds the "Weightage" and "Action" columns by id in
        /// Headers[0].
        /// </summary>
        private TxGrid grdOrders;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        /// <summary>
        /// Starts disabled in the designer. Only ChangeButtonState(true) turns it on, which happens
        /// when the UserDefined type is chosen.
        /// </summary>
        private CommandButton cmdCreateBasket;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        #endregion

        #region Constructor
        /// <summary>
        /// The order of steps matters. Controls are built first, then the layout and theme, then
        /// the handlers, and last the initial selections, whose change events fill the lists.
        /// </summary>
        public BasketCreator()
        {
            // Every line below uses the controls this creates, so it has to run first.
            InitializeComponent();

            if (!DesignMode)
            {
                #region Fields intialization
                // The font comes from the control's own Font after InitializeComponent, in points,
                // so the summary keeps the caption size.
                _summaryFont = new Font(Font.FontFamily, Font.SizeInPoints, FontStyle.Bold);
                if (!DesignMode && CacheManager.ActiveLanguage != null)
                {
                    _sumFormat = CacheManager.ActiveLanguage.NumberFormat;
                }
                #endregion

                // A saved column layout is optional. When the file is missing, the grid keeps the
                // columns it already has.
                string path = System.Windows.Forms.Application.StartupPath + "\\\\CFG\\Layout\\\\BasketCreatorGridLayout.xml";
                if (File.Exists(path))
                {
                    grdOrders.RestoreLayout(path, null);
                }

                // Grid settings are applied after any saved layout has been restored.
                CacheManager.ApplyGridSettings(grdOrders, "BasketCreationSettings", true);

                // The first header holds the Weightage and Action columns. Each later lookup in
                // this control also goes through Headers[0].
                var _header = grdOrders.Headers[0];
                if (_header != null)
                {
                    // The header is made 3.5 times the caption font size so the caption and the
                    // sum drawn under it both fit.
                    _header.ColumnPanelHeight = (int)(_header.Appearance.ColumnCaptionFont.SizeInPoints * 3.5);
                    _header.Configurable = false;

                    if ((_header["Weightage"]) != null)
                    {
                        // The Weightage cell colours are captured so they can be restored when
                        // leaving Modify. They are captured again after every theme change,
                        // because the theme replaces them.
                        _backColor = _header["Weightage"].Appearance.CellBackColor;
                        _foreColor = _header["Weightage"].Appearance.CellForeColor;
                    }
                }

                // The data source is bound only after the header is set up. From here on every
                // change to _data raises the grid's row events.
                grdOrders.DataSource = _data;

                // A look-and-feel change rebuilds the grid theme from the current theme name. The
                // Weightage colours are then captured again.
                LookAndFeel.StyleChanged += (s, e) =>
                {
                    if (CacheManager.CurrentTheme != null)
                    {
                        // The theme name stored in CacheManager must match a KnownTheme member,
                        // ignoring case. Enum.Parse throws otherwise.
                        KnownTheme MyType = (KnownTheme)System.Enum.Parse(typeof(KnownTheme), CacheManager.CurrentTheme.GridThemeName, true);
                        // A theme parsed from the stored name replaces the grid theme as a whole.
                        grdOrders.Theme = Theme.FromKnownTheme(MyType);
                    }
                    else
                    {
                        // With no current theme, the grid always falls back to the same built-in
                        // theme.
                        grdOrders.Theme = Theme.YellowNight;
                    }

                    // This lambda uses the header captured at construction. If the header was null
                    // then, this line throws when the style changes.
                    if ((_header["Weightage"]) != null)
                    {
                        _backColor = _header["Weightage"].Appearance.CellBackColor;
                        _foreColor = _header["Weightage"].Appearance.CellForeColor;
                    }
                };

                // The weight box accepts 0 to 100 in steps of 0.01, with at most 6 characters, for
                // example "100.00". cmdAdd_Click still rejects 0.
                txtWeightage.Properties.MinValue = 0.0M;
                txtWeightage.Properties.MaxValue = 100;
                txtWeightage.Properties.Increment = .01M;
                txtWeightage.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                txtWeightage.Properties.MaxLength = 6;
                if (CacheManager.GetActiveLanguage() != null)
                {
                    // The trailing ";" gives the numeric mask an empty negative section.
                    txtWeightage.Properties.Mask.EditMask = CacheManager.GetActiveLanguage().NumberFormat + ";";
                }
                else
                {
                    // Without an active language the mask allows digit grouping and two decimals,
                    // for example "1,234.50".
                    txtWeightage.Properties.Mask.EditMask = "###,###,###,##0.00;";
                }
                // The same mask formats the value on display, so the box shows exactly what it
                // accepts.
                txtWeightage.Properties.Mask.UseMaskAsDisplayFormat = true;

                // Each handler is detached before it is attached so that it is never registered
                // twice on the same event.
                grdOrders.PaintColumnCaption -= new EventHandler<PaintColumnCaptionEventArgs>(grdOrders_PaintColumnCaption);
                grdOrders.PaintColumnCaption += new EventHandler<PaintColumnCaptionEventArgs>(grdOrders_PaintColumnCaption);

                grdOrders.PaintCell -= new EventHandler<PaintCellEventArgs>(grdOrders_PaintCell);
                grdOrders.PaintCell += new EventHandler<PaintCellEventArgs>(grdOrders_PaintCell);

                grdOrders.MouseClick -= new MouseEventHandler(grdOrders_MouseClick);
                grdOrders.MouseClick += new MouseEventHandler(grdOrders_MouseClick);

                grdOrders.MouseMove -= new MouseEventHandler(grdOrders_MouseMove);
                grdOrders.MouseMove += new MouseEventHandler(grdOrders_MouseMove);

                // Every row add recomputes the total and refills the weight box with the remainder
                // up to 100.
                grdOrders.RowAdded += (sender, e) =>
                {
                    try
                    {
                        Dapfor.Net.Ui.Column _col = null;
                        _col = e.Row.Header["Weightage"];
                        if (_col != null)
                        {
                            // Invalidating the Weightage column makes the grid repaint it, so its
                            // caption sum is drawn again.
                            _col.Invalidate();
                        }

                        // Runs for each added row, so a View that adds n rows recomputes the total
                        // n times.
                        UpdateWeightage();
                    }
                    catch (Exception ex)
                    {
                        // Only the follow-up work is logged on failure. The row is already in the
                        // grid.
                        Log4FenbeNor.LogError("grdOrders.RowAdded :: " + ex.ToString());
                    }
                };

                // Removing a row frees up weight, so the remainder is recomputed here as well.
                grdOrders.RowRemoved += (s, e) =>
                {
                    // The total and the prefilled remainder are recomputed here. For example,
                    // removing a 30 row from a total of 100 leaves 70 and prefills 30.
                    UpdateWeightage();
                };

                // Before a row leaves the grid, the Weightage column is invalidated so that it is
                // repainted. The total itself is recomputed in RowRemoved.
                grdOrders.RowRemoving += (sender, e) =>
                {
                    try
                    {
                        Dapfor.Net.Ui.Column _col = null;
                        _col = e.Row.Header["Weightage"];
                        if (_col != null)
                        {
                            _col.Invalidate();
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError("grdOrders.RowRemoving :: " + ex.ToString());
                    }
                };

                // After an inline weight edit the column is invalidated. The new value reaches
                // _totalWeightage only through a later Summary run, such as the caption repaint.
                grdOrders.RowUpdated += (sender, e) =>
                {
                    try
                    {
                        Dapfor.Net.Ui.Column _col = null;
                        _col = e.Row.Header["Weightage"];
                        if (_col != null)
                        {
                            _col.Invalidate();
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError("grdOrders.RowUpdated :: " + ex.ToString());
                    }
                };

                // Rows that are shown or hidden also trigger a repaint of the Weightage column.
                grdOrders.RowVisibilityChanged += (sender, e) =>
                {
                    try
                    {
                        Dapfor.Net.Ui.Column _col = null;
                        _col = e.Row.Header["Weightage"];
                        if (_col != null)
                        {
                            _col.Invalidate();
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError("grdOrders.RowVisibilityChanged :: " + ex.ToString());
                    }
                };

                // This must be attached before Bindcontrol and before the initial type selection,
                // so that setting the type fills the basket list.
                cmbBasketType.EditValueChanged -= new EventHandler(cmbBasketType_EditValueChanged);
                cmbBasketType.EditValueChanged += new EventHandler(cmbBasketType_EditValueChanged);

                // The caption and tooltip are set here, which overrides the designer text.
                btnLoad.Text = "View";
                btnLoad.ShowToolTips = true;
                btnLoad.ToolTip = "Click here to load the selected basket";
                btnLoad.Click -= new EventHandler(btnLoad_Click);
                btnLoad.Click += new EventHandler(btnLoad_Click);

                // This binds the exchange list first and then the product and symbol lists, before
                // any exchange handler is attached.
                BindControls(true);
                // This fills the basket type lookup. The first type is selected a few lines later.
                cmbBasketType.Bindcontrol();

                // Each of these is attached once, without a prior detach. Either one rebinds the
                // product and symbol lists from the exchange text.
                cmbExchange.EditValueChanged += new EventHandler(cmbExchange_EditValueChanged);
                cmbProduct.EditValueChanged += new EventHandler(cmbProduct_EditValueChanged);

                // The selection is set after the change handlers are attached, so setting it binds
                // the product and symbol lists and fills the basket list. Product reads the value
                // member from the exchange combo's data source.
                cmbExchange.EditValue = cmbExchange.Properties.GetDataSourceValue(cmbExchange.Properties.ValueMember, 0);
                cmbProduct.EditValue = cmbExchange.Properties.GetDataSourceValue(cmbProduct.Properties.ValueMember, 0);
                // Selecting the first type runs cmbBasketType_EditValueChanged. That handler
                // clears the grid, sets the button state and fills the basket list.
                cmbBasketType.EditValue = cmbBasketType.Properties.GetDataSourceValue(cmbBasketType.Properties.ValueMember, 0);


                // The Close and Modify handlers are added without first being removed.
                cmdClose.Click += new EventHandler(cmdClose_Click);
                cmdModify.Click += new EventHandler(cmdModify_Click);
                cmdCreateBasket.Click -= new EventHandler(cmdCreateBasket_Click);
                cmdCreateBasket.Click += new EventHandler(cmdCreateBasket_Click);
                cmdSave.Click -= new EventHandler(cmdSave_Click);
                cmdSave.Click += new EventHandler(cmdSave_Click);
                cmdAdd.Click -= new EventHandler(cmdAdd_Click);
                cmdAdd.Click += new EventHandler(cmdAdd_Click);
                cmdDelete.Click -= new EventHandler(cmdDelete_Click);
                cmdDelete.Click += new EventHandler(cmdDelete_Click);

                cmbBasketList.EditValueChanged -= new EventHandler(cmbBasketList_EditValueChanged);
                cmbBasketList.EditValueChanged += new EventHandler(cmbBasketList_EditValueChanged);

                cmdSaveAs.Click -= new EventHandler(cmdSaveAs_Click);
                cmdSaveAs.Click += new EventHandler(cmdSaveAs_Click);

                // The range check runs before the spin edit accepts a value, whether it comes from
                // typing, spinning or SetWeightage.
                txtWeightage.EditValueChanging -= new DevExpress.XtraEditors.Controls.ChangingEventHandler(txtWeightage_EditValueChanging);
                txtWeightage.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(txtWeightage_EditValueChanging);
            }
        }

        /// <summary>
        /// Convert.ToDecimal turns a null NewValue into 0, so clearing the box counts as 0 and is
        /// accepted.
        /// </summary>
        private void txtWeightage_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Any value outside the 0 to 100 range set in the constructor is rejected, and the
            // previous value stays. The check uses MaxValue and MinValue, so it follows any later
            // change to them.
            Decimal _newValue = Convert.ToDecimal(e.NewValue);
            e.Cancel = _newValue > txtWeightage.Properties.MaxValue || _newValue < txtWeightage.Properties.MinValue;
        }

        /// <summary>
        /// Only cells in the Action column are changed. They show the image centred with no text
        /// and serve as the per-row delete target that MouseClick and MouseMove react to.
        /// </summary>
        private void grdOrders_PaintCell(object sender, PaintCellEventArgs e)
        {
            if (e.Cell.Row != null && e.Cell.Column != null && e.Cell.Column.Id == "Action")
            {
                e.Image = Properties.Resources.fatal;
                e.Text = string.Empty;
                e.ImageSettings.Alignment = ContentAlignment.MiddleCenter;
            }
        }

        private void cmdSaveAs_Click(object sender, EventArgs e)
        {
            // Checks run in this order: basket name, at least one grid row, basket type, source
            // file on disk, and then the new name. The first check that fails shows its message
            // and ends the method.
            try
            {
                // Save As copies the selected basket's file as it is on disk. Unsaved changes in
                // the grid are not part of the copy.
                if (string.IsNullOrEmpty(cmbBasketList.Text))
                {
                    CacheManager.CustomMessageBox.Show(this, "Enter / select the valid basket to save", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbBasketList.Focus();
                    return;
                }

                // The row check counts grid rows, not rows in the file that is copied.
                if (grdOrders.Rows.Count <= 0)
                {
                    CacheManager.CustomMessageBox.Show(this, "No Records To Save", "Save Basket", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (string.IsNullOrEmpty(cmbBasketType.Text))
                {
                    CacheManager.CustomMessageBox.Show(this, "Enter / select the valid basket type to save", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbBasketType.Focus();
                    return;
                }

                string path = string.Empty;
                // Predefined baskets are read from CFG\MasterFiles under the startup folder, and
                // user baskets from the basket order path. The copy always goes to the user basket
                // folder.
                if (cmbBasketType.Text.ToUpper() != "UserDefined".ToUpper())
                {
                    // The file name is the basket list's text plus ".xml".
                    path = System.Windows.Forms.Application.StartupPath + "\\CFG\\MasterFiles\\" + cmbBasketList.Text + ".xml";
                    if (!File.Exists(path))
                    {
                        CacheManager.CustomMessageBox.Show(this, "Basket [" + cmbBasketList.Text + "] file not found", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    // For user baskets the path comes from the basket order path and the list
                    // text.
                    path = CacheManager.GetBasketOrderPath(cmbBasketList.Text);
                    if (!File.Exists(path))
                    {
                        CacheManager.CustomMessageBox.Show(this, "Basket [" + cmbBasketList.Text + "] file not found", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // The copy's name is asked for only after the source file has been found.
                InputBox _ib = new InputBox("Enter the Basket Name", "Enter the New Basket Name");
                _ib.MaxLength = 15;
                _ib.ShowDialog();
                // When the box returns no data, the method ends with no message.
                if (_ib.Data == null) return;

                // Basket names are upper-cased before the name check and the length check, so
                // names that differ only in case refer to the same file.
                string _basketName = _ib.Data.ToUpper();

                // Both an OK result and a valid file name are needed. If either is missing, the
                // method ends without a message.
                if (_ib.m_MWResult == DialogResult.OK && UtilitiesBase.IsValidFilename(_basketName))
                {
                    // The name is checked against 15 characters here even though the input box
                    // already has MaxLength 15.
                    if (_basketName.Length > 15)
                    {
                        CacheManager.CustomMessageBox.Show(this, "Maximum length should be 15 characters only", "Basket Copy", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        if (File.Exists(CacheManager.GetBasketOrderPath(_basketName)))
                        {
                            DialogResult dResult = CacheManager.CustomMessageBox.Show(this, "Basket [" + _basketName + "] already found\nDo you want to overwrite?", "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dResult != DialogResult.Yes)
                            {
                                return;
                            }
                        }

                        // The user basket folder is created on first use, so the copy has
                        // somewhere to go.
                        if (!Directory.Exists(CacheManager.GetBasketOrderPath("")))
                        {
                            Directory.CreateDirectory(CacheManager.GetBasketOrderPath(""));
                        }

                        // The copy overwrites any existing file. The user has already agreed to
                        // overwrite above, if a file with that name exists.
                        File.Copy(path, CacheManager.GetBasketOrderPath(_basketName), true);
                        // Switching the type to UserDefined reloads the basket list, so the new
                        // name can then be selected.
                        cmbBasketType.EditValue = "UserDefined";
                        // Selecting the new basket runs cmbBasketList_EditValueChanged, which
                        // clears the grid. The copied rows come back only through View.
                        cmbBasketList.EditValue = _basketName;

                        CacheManager.CustomMessageBox.Show(this, "Basket Saved Successfully", "Save Basket", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged. The user sees no message.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Any change of basket clears the grid, so rows from one basket never stay under another
        /// basket's name. They come back only through View.
        /// </summary>
        private void cmbBasketList_EditValueChanged(object sender, EventArgs e)
        {
            // The finally block ends the grid update even if clearing throws.
            grdOrders.BeginUpdate();
            try
            {
                _data.Clear();
            }
            finally
            {
                grdOrders.EndUpdate();
            }
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            // Checks run in this order: type present, type is UserDefined, basket present, and
            // then the user confirms. The file is deleted only when all of these pass.
            try
            {
                if (string.IsNullOrEmpty(cmbBasketType.Text))
                {
                    CacheManager.CustomMessageBox.Show(this, "Enter / select the basket type to delete", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbBasketType.Focus();
                    return;
                }

                // Only user-defined baskets can be deleted. Predefined baskets are refused here,
                // although the button state also hides this action for them.
                if (cmbBasketType.Text.ToUpper() != "UserDefined".ToUpper())
                {
                    CacheManager.CustomMessageBox.Show(this, "Delete operation not allowed for this basket", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbBasketType.Focus();
                    return;
                }

                if (string.IsNullOrEmpty(cmbBasketList.Text))
                {
                    CacheManager.CustomMessageBox.Show(this, "Enter / select the valid basket to delete", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbBasketList.Focus();
                    return;
                }

                // Confirmation is needed before anything on disk changes.
                if (CacheManager.CustomMessageBox.Show(this, "Do you want to delete the " + cmbBasketList.Text + " Basket?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // When the file is already gone, nothing is deleted and the list is not
                    // rebuilt.
                    if (File.Exists(CacheManager.GetBasketOrderPath(cmbBasketList.Text)))
                    {
                        // Only the file is removed. Rows already in the grid stay until the
                        // selection changes.
                        File.Delete(CacheManager.GetBasketOrderPath(cmbBasketList.Text));

                        // After a delete the list is rebuilt from disk and the first entry is
                        // selected. That selection also clears the grid.
                        BindBasketLists(LoadUserDefineBasketList());
                        cmbBasketList.EditValue = cmbBasketList.Properties.GetDataSourceValue(cmbBasketList.Properties.ValueMember, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed delete is only logged.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Validation runs top to bottom, and each failure focuses the matching control. The weight
        /// has to be positive, and the exchange, product and symbol together must not already be in
        /// the basket.
        /// </summary>
        private void cmdAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(cmbExchange.Text))
                {
                    CacheManager.CustomMessageBox.Show(this, "Enter / select the valid exchange", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbExchange.Focus();
                    return;
                }

                if (string.IsNullOrEmpty(cmbProduct.Text))
                {
                    CacheManager.CustomMessageBox.Show(this, "Enter / select the valid product", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbProduct.Focus();
                    return;
                }

                if (string.IsNullOrEmpty(cmbScript.Text))
                {
                    CacheManager.CustomMessageBox.Show(this, "Enter / select the valid symbol", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbScript.Focus();
                    return;
                }

                // An empty box is rejected before parsing, even though the spin edit normally
                // holds a value.
                if (string.IsNullOrEmpty(txtWeightage.Text))
                {
                    CacheManager.CustomMessageBox.Show(this, "Enter the valid weightage", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtWeightage.Focus();
                    return;
                }

                double _percentage = 0.0;
                // If the text does not parse, _percentage stays 0 and the entry is rejected by the
                // check that follows.
                Double.TryParse(txtWeightage.Text, out _percentage);

                if (_percentage <= 0)
                {
                    CacheManager.CustomMessageBox.Show(this, "Enter the valid weightage", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtWeightage.Focus();
                    return;
                }

                // A row is a duplicate when symbol, exchange and product are all the same. The
                // same symbol under another exchange or product is allowed.
                List<Orders> _orders = _data.Where(s => s.DisplaySymbol == cmbScript.Text
                                                     && s.ExDestination == cmbExchange.Text
                                                     && s.Product == cmbProduct.Text).ToList();

                if (_orders.Count > 0)
                {
                    CacheManager.CustomMessageBox.Show(this, "Symbol already found in the basket", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbScript.Focus();
                    return;
                }

                // Unlike rows loaded from a file, a new row leaves InstrumentGroup and Price at
                // their defaults.
                Orders _details = new Orders();
                _details.ExDestination = cmbExchange.Text;
                _details.DisplaySymbol = cmbScript.Text;
                _details.Weightage = _percentage;
                _details.Product = cmbProduct.Text;
                _details.Action = string.Empty;

                // The add raises RowAdded, which refills the weight box. For example, adding 24.5
                // to rows totalling 75.5 brings the total to 100 and prefills 0.
                _data.Add(_details);

                // Adding a row makes the grid differ from the file, so Modify and Save As stay off
                // until a successful Save turns them back on.
                cmdModify.ThreadSafeEnableDisable(false);
                cmdSaveAs.ThreadSafeEnableDisable(false);

                // Clearing the symbol means the next Add needs a new symbol, while exchange and
                // product stay as they are.
                cmbScript.EditValue = null;
                cmbScript.Focus();
            }
            catch (Exception ex)
            {
                // An exception here is logged and the grid is left as it was.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Checks run in this order: basket name, at least one row, and a total of exactly 100.
        /// Only then is the file written.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(cmbBasketList.Text))
                {
                    CacheManager.CustomMessageBox.Show(this, "Enter / select the valid basket to save", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbBasketList.Focus();
                    return;
                }

                // An empty grid is never written, so a freshly created basket stays empty on disk
                // until rows are added.
                if (grdOrders.Rows.Count <= 0)
                {
                    CacheManager.CustomMessageBox.Show(this, "No Records To Save", "Save Basket", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Save requires the weights to sum to exactly 100. _totalWeightage holds the last
                // total computed by Summary, from a row add or remove or from painting the
                // Weightage caption, so inline edits count only once one of these has run.
                if (_totalWeightage != 100)
                {
                    CacheManager.CustomMessageBox.Show(this, "Invalid weightage value..", "Save Basket", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // A new BasketOrderInfo is built on every save, so the file holds exactly the
                // current rows.
                BasketOrderInfo _orderObj = new BasketOrderInfo();
                // The header is always written with the same author value and a minimum stock
                // limit of 5. Both timestamps are the local time, using the current culture's
                // format.
                _orderObj.Header.CreatedBy = "USER";
                _orderObj.Header.CreatedOn = System.DateTime.Now.ToString();
                _orderObj.Header.EffectiveFrom = System.DateTime.Now.ToString();
                _orderObj.Header.MinStockLimit = 5;

                // Only exchange, product, symbol and weight go into the file. InstrumentGroup and
                // Price are not saved.
                foreach (var _order in _data)
                {
                    FenbeNor.ObjectFactory.DB_Layers.BasketOrder _od = new FenbeNor.ObjectFactory.DB_Layers.BasketOrder();
                    _od.Exchange = _order.ExDestination;
                    _od.Product = _order.Product;
                    _od.Symbol = _order.DisplaySymbol;
                    _od.Weightage = _order.Weightage;
                    _orderObj.Orders.Add(_od);
                }

                // The folder is created if it is missing, as in Save As and Create New.
                if (!Directory.Exists(CacheManager.GetBasketOrderPath("")))
                {
                    Directory.CreateDirectory(CacheManager.GetBasketOrderPath(""));
                }

                // The rows are written under the basket list's current text in the user basket
                // folder, replacing any file of that name.
                CacheManager.SaveBasketOrders(_orderObj, CacheManager.GetBasketOrderPath(cmbBasketList.Text));

                // After saving, the Weightage column leaves edit mode and gets its theme colours
                // back, the same as ending Modify.
                var _header = grdOrders.Headers[0];
                if ((_header["Weightage"]) != null)
                {
                    _header["Weightage"].Editable = false;
                    _header["Weightage"].Editor = null;

                    _header["Weightage"].Appearance.CellBackColor = _backColor;
                    _header["Weightage"].Appearance.CellForeColor = _foreColor;

                    // The edit-mode buttons are turned back on only inside this branch, that is,
                    // only when a Weightage column exists.
                    ChangeButtonStateForEdit(true);
                }

                // These two are turned back on whether or not the Weightage column exists.
                cmdModify.ThreadSafeEnableDisable(true);
                cmdSaveAs.ThreadSafeEnableDisable(true);

                CacheManager.CustomMessageBox.Show(this, "Basket Saved Successfully", "Save Basket", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // A failed write is only logged, so no success message appears.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Creating a basket writes an empty BasketOrderInfo file straight away, so the basket
        /// appears in the list before any symbol is added.
        /// </summary>
        private void cmdCreateBasket_Click(object sender, EventArgs e)
        {
            // The name handling matches Save As: upper-case, at most 15 characters, a valid file
            // name, and confirmation before overwriting.
            try
            {
                InputBox _ib = new InputBox("Enter the Basket Name", "Enter the New Basket Name");
                _ib.MaxLength = 15;
                _ib.ShowDialog();
                // When the box returns no data, no file is created.
                if (_ib.Data == null) return;

                string _basketName = _ib.Data.ToUpper();

                if (_ib.m_MWResult == DialogResult.OK && UtilitiesBase.IsValidFilename(_basketName))
                {
                    if (_basketName.Length > 15)
                    {
                        CacheManager.CustomMessageBox.Show(this, "Maximum length should be 15 characters only", "New Basket", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        if (!Directory.Exists(CacheManager.GetBasketOrderPath("")))
                        {
                            Directory.CreateDirectory(CacheManager.GetBasketOrderPath(""));
                        }

                        // An existing basket of the same name is replaced with an empty one only
                        // after the user agrees.
                        if (File.Exists(CacheManager.GetBasketOrderPath(_basketName)))
                        {
                            DialogResult dResult = CacheManager.CustomMessageBox.Show(this, "Basket [" + _basketName + "] already found\nDo you want to overwrite?", "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dResult != DialogResult.Yes)
                            {
                                return;
                            }
                        }

                        // Loading this file later gives a basket with no rows.
                        CacheManager.SaveBasketOrders(new BasketOrderInfo(), CacheManager.GetBasketOrderPath(_basketName));

                        // The list is rebuilt from disk so the new file is in it. Selecting the
                        // name then clears the grid.
                        BindBasketLists(LoadUserDefineBasketList());
                        cmbBasketList.EditValue = _basketName;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Modify toggles inline editing of the Weightage column. When it is on, the editor accepts
        /// 0.01 to 100, which is a stricter minimum than the entry box.
        /// </summary>
        private void cmdModify_Click(object sender, EventArgs e)
        {
            // Modify needs at least one row. This message appears both when switching on and when
            // switching off.
            if (grdOrders.Rows.Count <= 0)
            {
                CacheManager.CustomMessageBox.Show(this, "No Records To Modify Order(s)", "Modify Order", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            var _header = grdOrders.Headers[0];
            if ((_header["Weightage"]) != null)
            {
                // Each click flips edit mode, and the lines below apply the matching editor,
                // buttons and colours.
                _header["Weightage"].Editable = !_header["Weightage"].Editable;

                if (_header["Weightage"].Editable)
                {
                    // A new editor is created each time edit mode is switched on.
                    TxInPlaceEditorNumericEditor _editor = new TxInPlaceEditorNumericEditor();
                    _editor.MinValue = 0.01M;
                    _editor.MaxValue = 100;
                    // A length of 6 allows values such as "100.00" or "99.995".
                    _editor.MaxLength = 6;
                    _editor.ForeColor = System.Drawing.Color.Black;
                    _editor.BackColor = System.Drawing.SystemColors.Info;
                    _header["Weightage"].Editor = _editor;

                    // While editing, every action that would change or reload the basket is
                    // disabled. Add stays on, so symbols can still be added.
                    ChangeButtonStateForEdit(false);
                    cmdAdd.ThreadSafeEnableDisable(true);
                }
                else
                {
                    // Removing the editor together with Editable being false leaves the column
                    // read-only again.
                    _header["Weightage"].Editor = null;

                    ChangeButtonStateForEdit(true);
                }

                if (_header["Weightage"].Editable)
                {
                    // The edit colours are fixed values. The theme colours saved earlier restore
                    // the normal look.
                    _header["Weightage"].Appearance.CellForeColor = System.Drawing.Color.Black;
                    _header["Weightage"].Appearance.CellBackColor = System.Drawing.Color.BurlyWood;
                }
                else
                {
                    _header["Weightage"].Appearance.CellBackColor = _backColor;
                    _header["Weightage"].Appearance.CellForeColor = _foreColor;
                }
            }
        }

        /// <summary>
        /// Closes the nearest TxForm that contains this control. Without one, the click does
        /// nothing.
        /// </summary>
        private void cmdClose_Click(object sender, EventArgs e)
        {
            try
            {
                Control parentForm = CacheManager.FindControlParent(this, typeof(TxForm));

                if (parentForm != null)
                {
                    (parentForm as TxForm).Close();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// A product change rebinds the product and symbol lists from the exchange text.
        /// </summary>
        private void cmbProduct_EditValueChanged(object sender, EventArgs e)
        {
            BindControls();
        }

        /// <summary>
        /// A change of exchange rebinds only the product and symbol lists. The exchange list keeps
        /// its entries.
        /// </summary>
        private void cmbExchange_EditValueChanged(object sender, EventArgs e)
        {
            BindControls();
        }

        /// <summary>
        /// The grid is emptied before anything is checked, so a failed or cancelled load always
        /// leaves it empty.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // The splash form is shown before validation. ValidateLoad and each error path close
            // it themselves, and the finally block closes it once more.
            ShowProcessSpashForm();
            // The grid update is opened here and closed in finally, so rows added during the load
            // are painted once at the end.
            grdOrders.BeginUpdate();
            try
            {
                _data.Clear();
                if (ValidateLoad() == false)
                {
                    CloaseProcessSpashForm();
                    return;
                }

                string _path = string.Empty;
                // If no BasketMaster is selected, nothing is loaded and the grid stays empty.
                BasketMaster _master = cmbBasketType.GetSelectedDataRow() as BasketMaster;
                BasketOrderInfo _basketOrders = null;
                if (_master != null)
                {
                    // Predefined baskets are downloaded over HTTP from the RMWEB connection only
                    // when no local copy exists. An existing file is never refreshed.
                    if (_master.BasketType.ToUpper() != "UserDefined".ToUpper())
                    {
                        BasketInfo _basket = cmbBasketList.GetSelectedDataRow() as BasketInfo;
                        // An inactive predefined basket loads nothing: _basketOrders stays null,
                        // and PopulateObjectData logs the exception and adds no rows.
                        if (_basket != null && _basket.Status == "Active")
                        {
                            // The host and port of the RMWEB connection form the download address.
                            Attributes _attr = CacheManager.ConnectionAttributes.GetConnectionAttribute(ConnectionAttributesType.RMWEB);

                            _path = _basket.FileName;
                            // A file already in CFG\MasterFiles is used as it is.
                            if (!(File.Exists(System.Windows.Forms.Application.StartupPath + "\\CFG\\MasterFiles\\" + _path)))
                            {
                                bool _status = UtilitiesBase.HTTPFileDownload("http://" + _attr.HostAddress + ":" + _attr.HostPort + @"//" + _basket.FilePath.Trim() + _path, System.Windows.Forms.Application.StartupPath + "\\CFG\\MasterFiles\\", _path, false);
                                if (!_status)
                                {
                                    CloaseProcessSpashForm();
                                    CacheManager.AddMessageCenterData(MessgeCenterType.Error, "Error downloading file : " + _path);
                                    CacheManager.CustomMessageBox.Show(this, "Error downloading file : " + _path, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    Log4FenbeNor.LogInformation("File Downloading Failed : " + _path);
                                    return;
                                }
                                else
                                {
                                    Log4FenbeNor.LogInformation("Data File " + _path + " Successfully Downloaded");
                                }
                            }

                            // The local copy is read in both cases, whether it was just downloaded
                            // or already there.
                            _basketOrders = CacheManager.LoadBasketOrders(System.Windows.Forms.Application.StartupPath + "\\CFG\\MasterFiles\\" + _path);
                        }
                    }
                    else
                    {
                        BasketInfo _basket = cmbBasketList.GetSelectedDataRow() as BasketInfo;
                        // For an inactive user basket _path stays empty, so the load runs against
                        // the folder path itself.
                        if (_basket != null && _basket.Status == "Active")
                        {
                            _path = _basket.FileName;
                        }

                        // User baskets are read from the basket order folder joined with the file
                        // name.
                        _basketOrders = CacheManager.LoadBasketOrders(CacheManager.GetBasketOrderPath("") + _path);
                    }

                    // Every row PopulateObjectData adds raises RowAdded, so the total and the
                    // prefilled weight follow the loaded rows.
                    PopulateObjectData(_basketOrders);
                }
            }
            catch (Exception ex)
            {
                // Load errors are logged. The finally block still ends the update and closes the
                // wait form.
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                grdOrders.EndUpdate();
                CloaseProcessSpashForm();
            }
        }

        /// <summary>
        /// A type change always empties the grid first. It then sets the button state and swaps the
        /// basket list's source.
        /// </summary>
        private void cmbBasketType_EditValueChanged(object sender, EventArgs e)
        {
            grdOrders.BeginUpdate();
            try
            {
                if (!DesignMode)
                {
                    BasketMaster _master = cmbBasketType.GetSelectedDataRow() as BasketMaster;
                    if (_master != null)
                    {
                        _data.Clear();

                        if (_master.BasketType.ToUpper() != "UserDefined".ToUpper())
                        {
                            // Predefined baskets are read-only here: the edit buttons and the
                            // per-row delete column are hidden.
                            ChangeButtonState(false);
                            // Predefined baskets come from the BasketList of the selected master
                            // and are not read from disk.
                            BindBasketLists(_master.BasketList);
                        }
                        else
                        {
                            ChangeButtonState(true);
                            // User baskets are listed from the files currently in the user basket
                            // folder.
                            BindBasketLists(LoadUserDefineBasketList());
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
                // Ends the update even if binding failed.
                grdOrders.EndUpdate();
            }
        }

        /// <summary>
        /// Switches the controls that can change a basket's contents on or off, together with the
        /// Action column. False is used for predefined baskets, true for user baskets.
        /// </summary>
        private void ChangeButtonState(bool State)
        {
            try
            {
                cmdAdd.ThreadSafeEnableDisable(State);
                cmdDelete.ThreadSafeEnableDisable(State);
                cmdModify.ThreadSafeEnableDisable(State);
                cmdSave.ThreadSafeEnableDisable(State);
                cmdCreateBasket.ThreadSafeEnableDisable(State);

                // Hiding the Action column also removes the per-row delete icons, which PaintCell
                // draws only in that column.
                if (grdOrders.Headers[0]["Action"] != null)
                {
                    grdOrders.Headers[0]["Action"].Visible = State;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Switches the controls that would reload, rename or discard the basket. Add and Save are
        /// not part of this set.
        /// </summary>
        private void ChangeButtonStateForEdit(bool State)
        {
            try
            {
                cmdDelete.ThreadSafeEnableDisable(State);
                cmdModify.ThreadSafeEnableDisable(State);
                cmdCreateBasket.ThreadSafeEnableDisable(State);
                cmdSaveAs.ThreadSafeEnableDisable(State);
                btnLoad.ThreadSafeEnableDisable(State);
                cmbBasketType.ThreadSafeEnableDisable(State);
                cmbBasketList.ThreadSafeEnableDisable(State);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the basket lookup with a single BasketName column. The same name serves as
        /// display text and as value.
        /// </summary>
        private void BindBasketLists(List<BasketInfo> Source)
        {
            try
            {
                cmbBasketList.Properties.Columns.Clear();
                // The old columns are cleared first, so repeated calls never stack up duplicate
                // columns.
                LookUpColumnInfo column1 = new LookUpColumnInfo("BasketName", "BasketName");

                cmbBasketList.Properties.Columns.Add(column1);

                cmbBasketList.Properties.DataSource = Source;
                cmbBasketList.Properties.DisplayMember = "BasketName";
                cmbBasketList.Properties.ValueMember = "BasketName";
                cmbBasketList.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                cmbBasketList.Properties.PopupFormMinSize = new Size(10, 10);
                // A popup width of 0 together with the best-fit mode lets the popup size itself to
                // the names.
                cmbBasketList.Properties.PopupWidth = 0;
                if (CacheManager.Exchange != null)
                {
                    // The visible dropdown rows are capped. For example, three baskets show three
                    // rows, and a count above DEFAULTPOPUPCOUNT shows DEFAULTPOPUPCOUNT. The rows
                    // are only adjusted when CacheManager.Exchange is set.
                    if (Source.Count <= AppConstants.DEFAULTPOPUPCOUNT)
                    {
                        cmbBasketList.Properties.DropDownRows = Source.Count;
                    }
                    else
                    {
                        cmbBasketList.Properties.DropDownRows = AppConstants.DEFAULTPOPUPCOUNT;
                    }
                }

                cmbBasketList.Properties.ShowFooter = false;
                cmbBasketList.Properties.ShowHeader = false;
                cmbBasketList.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
                cmbBasketList.Properties.AutoSearchColumnIndex = 0;
                // The new source is applied at once. Callers then select a basket directly after
                // binding.
                cmbBasketList.Properties.ForceInitialize();
                column1 = null;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Handles every column caption, but draws a sum only for Weightage. Because it calls
        /// Summary, each repaint of that caption also refreshes _totalWeightage.
        /// </summary>
        private void grdOrders_PaintColumnCaption(object sender, PaintColumnCaptionEventArgs e)
        {
            try
            {
                Grid.GridHitTests _hitTests = grdOrders.HitTests;

                // The column is found by a hit test just below the caption's bottom-left corner,
                // not taken from the event.
                Dapfor.Net.Ui.Column _column = _hitTests.ColumnTest(new System.Drawing.Point(e.VisibleBounds.X, e.VisibleBounds.Bottom));
                if (_column != null)
                {
                    if (_column.Id == "Weightage")
                    {
                        // Moving the caption text to the top leaves the lower half free for the
                        // sum.
                        _column.Appearance.CaptionTextAlignment = ContentAlignment.TopCenter;
                    }
                }

                // The grid paints the whole caption first. The sum is then drawn over the lower
                // half of the same bounds, and Handled stops the default caption painting from
                // drawing over it.
                e.PaintAll();
                e.Handled = true;

                // The summary box is the lower half of the caption, shifted up by one pixel and
                // kept 5 pixels off the right edge. For example, a 40-pixel-high caption at Y=0
                // gives a box at Y=19 that is 20 pixels high.
                Rectangle newBounds = e.VirtualBounds;
                newBounds.Y += (newBounds.Height / 2) - 1;
                newBounds.Height = newBounds.Height / 2;
                newBounds.Width -= 5;
                double dSum = 0;

                if (_column != null)
                {
                    if (_column.Id == "Weightage")
                    {
                        // Summing here is the step that records inline edits in _totalWeightage.
                        dSum = Summary(_column, _column.Id);

                        using (StringFormat strFormat = new StringFormat())
                        {
                            // Right-aligned on one line, so a long number is cut off instead of
                            // wrapping.
                            strFormat.Alignment = StringAlignment.Far;
                            strFormat.FormatFlags = StringFormatFlags.NoWrap;
                            using (SolidBrush brush = new SolidBrush(_column.Appearance.CaptionColor.ForeColor))
                            {
                                // The percent sign and the quantity formatting are used only when
                                // the column's Format is a TxCustomDataFormat.
                                TxCustomDataFormat _dataformat = _column.Format as TxCustomDataFormat;
                                string unit = "{0}";
                                if (_dataformat != null)
                                {
                                    // With a two-decimal number format, a total of 75.5 appears as
                                    // "75.50 %".
                                    if (_column.Id == "Weightage" || _column.Id == "AdjustedWeightage")
                                    {
                                        unit = "{0} %";
                                    }

                                    // Quantity-typed columns with a zero sum draw a literal "0"
                                    // instead of formatting the value.
                                    if (_dataformat.DataType == FenbeNorDataTypes.QTY_DATATYPE && dSum == 0)
                                    {
                                        e.Graphics.DrawString(string.Format(unit, "0"), _summaryFont, brush, newBounds, strFormat);
                                    }
                                    else if (_dataformat.DataType == FenbeNorDataTypes.QTY_DATATYPE)
                                    {
                                        // Quantity columns use the active language's quantity
                                        // format instead of _sumFormat.
                                        e.Graphics.DrawString(string.Format(unit, dSum.ToString(CacheManager.ActiveLanguage.QtyFormat)), _summaryFont, brush, newBounds, strFormat);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(string.Format(unit, dSum.ToString(_sumFormat)), _summaryFont, brush, newBounds, strFormat);
                                    }
                                }
                                else
                                {
                                    // Without a custom format there is no percent sign. For
                                    // example, 75.5 is drawn with the plain "{0}" pattern.
                                    e.Graphics.DrawString(string.Format(unit, dSum.ToString(_sumFormat)), _summaryFont, brush, newBounds, strFormat);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A painting error is logged, and the caption drawn by PaintAll stays.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// A left click on an Action cell asks for confirmation and then removes that row's Orders
        /// object from _data. The grid removes the row, and RowRemoved recomputes the total.
        /// </summary>
        private void grdOrders_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    Dapfor.Net.Ui.Cell _cell = grdOrders.HitTests.CellTest(e.Location);
                    if (_cell != null)
                    {
                        // The column id is checked for null before it is compared.
                        if (_cell.Column.Id != null && _cell.Column.Id.Equals("Action"))
                        {
                            // Clicks on rows whose data object is not an Orders do nothing.
                            Orders _selectedData = _cell.Row.DataObject as Orders;
                            if (_selectedData != null)
                            {
                                if (CacheManager.CustomMessageBox.Show(this, string.Format("Do you want to delete the Symbol {0} from Basket {1}?", _selectedData.DisplaySymbol, cmbBasketList.Text), "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    // The row is removed from the bound list and not from the grid
                                    // directly, so the grid and _data stay in step.
                                    _data.Remove(_selectedData);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Shows a hand cursor over Action cells and the default cursor over any other cell.
        /// </summary>
        private void grdOrders_MouseMove(object sender, MouseEventArgs e)
        {
            if (grdOrders.Headers.Count > 0)
            {
                Row oRow = grdOrders.HitTests.RowTest(e.Location);
                Cell oCell = grdOrders.HitTests.CellTest(e.Location);

                // Outside any cell the cursor is not reset, so it keeps whichever cursor was set
                // last.
                if (oCell != null && oRow != null)
                {
                    if (oCell.Column.Id != null)
                    {
                        if (oCell.Column.Id.Equals("Action"))
                        {
                            grdOrders.Cursor = Cursors.Hand;
                        }
                        else
                        {
                            grdOrders.Cursor = Cursors.Default;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Inverts every channel, including alpha. For example, opaque white (255,255,255,255)
        /// becomes fully transparent black.
        /// </summary>
        private System.Drawing.Color NegativeColor(System.Drawing.Color MyColor)
        {
            try
            {
                // Each channel is 255 minus a value from 0 to 255, so the result always stays in
                // range.
                return Color.FromArgb(255 - MyColor.A, 255 - MyColor.R, 255 - MyColor.G, 255 - MyColor.B);
            }
            catch
            {
                return MyColor;
            }
        }

        /// <summary>
        /// Method to summarise
        /// </summary>
        private Double Summary(Dapfor.Net.Ui.Column column, string ID)
        {
            // Sums the given column over the grid's rows, not over _data, and returns the sum. As
            // a side effect it updates _totalWeightage when the id is "Weightage".
            Double _total = 0;
            try
            {
                // For example, rows of 30.0 and 45.5 give 75.5.
                foreach (Row r in grdOrders.Rows)
                {
                    if (r != null)
                    {
                        // Only Double and Int64 fields count toward the total. Negative Int64
                        // values are skipped, and any other field type adds nothing.
                        if (r[column.Id].DataField.FieldType.Equals(typeof(Double)))
                        {
                            // The cell value is unboxed as a Double, which matches the field type
                            // checked just above.
                            _total += (Double)r[column.Id].Value;
                        }
                        else if (r[column.Id].DataField.FieldType.Equals(typeof(Int64)) && (Int64)r[column.Id].Value >= 0)
                        {
                            _total += (Int64)r[column.Id].Value;
                        }
                    }
                }

                // Only the Weightage column updates _totalWeightage. cmdSave_Click compares this
                // value with exactly 100, so the summed doubles must come to 100 with no rounding
                // residue.
                if (ID == "Weightage")
                {
                    // Convert.ToDecimal keeps at most 15 significant digits. For example, a double
                    // sum of 0.30000000000000004 becomes 0.3.
                    _totalWeightage = Convert.ToDecimal(_total);
                }
            }
            catch
            {
            }
            return _total;
        }

        #region Form Specish Functions

        /// <summary>
        /// Shows the wait form on the UI thread. When called from another thread it re-invokes
        /// itself there.
        /// </summary>
        private void ShowProcessSpashForm()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new InvokeProcessCallback(ShowProcessSpashForm));
                return;
            }

            // Only a direct TxForm parent gets a wait form. Controls nested deeper show none.
            if (this.Parent != null)
            {
                TxForm _form = this.Parent as TxForm;
                if (_form != null)
                {
                    TxWaitForm tempForm = new TxWaitForm();
                    // The wait form only appears when this control sits directly on a TxForm. In
                    // any other case _processSplashForm keeps whatever it held before.
                    _processSplashForm = new TxSplashScreenManager(_form, tempForm.GetType(), false, false);
                    _processSplashForm.ShowWaitForm();
                }
            }
        }

        /// <summary>
        /// Closes the wait form on the UI thread. A call made when it is already closed or was
        /// never created does nothing, so the repeated calls from btnLoad_Click add nothing
        /// further.
        /// </summary>
        private void CloaseProcessSpashForm()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new InvokeProcessCallback(CloaseProcessSpashForm));
                return;
            }

            if (_processSplashForm != null)
            {
                if (_processSplashForm.IsSplashFormVisible)
                {
                    _processSplashForm.CloseWaitForm();
                }
            }
        }

        /// <summary>
        /// Only checks that a type and a basket are selected, that is, that neither EditValue is
        /// null. On failure it closes the wait form and shows the message itself.
        /// </summary>
        private Boolean ValidateLoad()
        {
            Boolean _ret = true;
            try
            {
                if (cmbBasketType.EditValue == null)
                {
                    CloaseProcessSpashForm();
                    CacheManager.CustomMessageBox.Show(this, "Select / enter the valid basket type", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbBasketType.Focus();
                    return false;
                }

                if (cmbBasketList.EditValue == null)
                {
                    CloaseProcessSpashForm();
                    CacheManager.CustomMessageBox.Show(this, "Select / enter the valid basket", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbBasketList.Focus();
                    return false;
                }
            }
            catch (Exception ex)
            {
                // If a check throws, the error is logged and the method still returns true.
                Log4FenbeNor.LogError(ex.ToString());
            }

            return _ret;
        }

        /// <summary>
        /// Adds a grid row for each file entry that matches a cached active instrument. It returns
        /// true once at least one row is added, and false for an empty or null order list.
        /// </summary>
        private Boolean PopulateObjectData(BasketOrderInfo Orders)
        {
            Boolean _ret = false;
            try
            {
                // A null BasketOrderInfo throws here. The exception is logged and the method
                // returns false.
                foreach (var _order in Orders.Orders)
                {
                    // Entries whose instrument is not found among active ("A") instruments are
                    // logged and left out. The grid can then show fewer rows, and a total below
                    // 100, than the file holds.
                    InstrumentMaster _im = GetInstrumentObject(_order.Exchange, _order.Product, _order.Symbol);
                    if (_im == null)
                    {
                        Log4FenbeNor.LogInformation("Basket [Type : " + cmbBasketType.Text + ", Basket : " + cmbBasketList.Text + "] Order [Exchange : " + _order.Exchange + ", Symbol : " + _order.Symbol + ", Product : " + _order.Product + ", Weightage" + _order.Weightage + "] Skipped Symbol not found..");
                        continue;
                    }

                    Orders _details = new Orders();
                    // Exchange and symbol come from the instrument master rather than from the
                    // file.
                    _details.ExDestination = _im.StockItemData.ExDestination;
                    _details.DisplaySymbol = _im.StockItemData.TradingCode;
                    _details.InstrumentGroup = _im.StockItemData.InstrumentGroup;
                    // The weight is taken from the file unchanged. Price starts at 0 for every
                    // loaded row.
                    _details.Weightage = _order.Weightage;
                    _details.Price = 0;
                    _details.Product = _order.Product;
                    _details.Action = string.Empty;

                    _data.Add(_details);
                    _ret = true;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            return _ret;
        }

        /// <summary>
        /// Scans every cached instrument for an exact, case-sensitive match on exchange, product
        /// and trading code with status "A". It returns null when there is no match or the lookup
        /// throws.
        /// </summary>
        private InstrumentMaster GetInstrumentObject(string Exchange, string Product, string Symbol)
        {
            InstrumentMaster _ret = null;
            try
            {
                var values = CacheManager.GetInstrumentMaster.Values
                                           .Where(_i => _i.StockItemData.ExDestination == Exchange &&
                                                        _i.StockItemData.Product == Product &&
                                                        _i.StockItemData.TradingCode == Symbol &&
                                                        _i.StockItemData.Status == "A");
                // Count() and ElementAt each enumerate the filtered sequence, so the cache is
                // scanned twice for each lookup.
                if (values != null && values.Count() > 0)
                {
                    // When several active instruments match, the first one in the cache's
                    // enumeration order is used.
                    _ret = values.ElementAt(0);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return _ret;
        }

        /// <summary>
        /// With true it also rebinds the exchange list. In every case it rebinds product and symbol
        /// from the exchange text, but only when that exchange has an EQUITY product.
        /// </summary>
        private void BindControls(Boolean BindExchange = false)
        {
            if (BindExchange)
            {
                // Only exchanges bound to the EQUITY product are offered.
                cmbExchange.BindControlProductBased(new String[] { "EQUITY" });
            }

            BindingList<FenbenorEnum> itm = new BindingList<FenbenorEnum>();
            // The product list holds at most the single EQUITY product of the selected exchange.
            // If the exchange has none, the product and symbol lists are left unchanged.
            FenbenorEnum _selectedItem = CacheManager.GetProduct(cmbExchange.Text, "EQUITY");
            if (_selectedItem != null)
            {
                // The product is looked up a second time here, not taken from _selectedItem.
                itm.Add(CacheManager.GetProduct(cmbExchange.Text, "EQUITY"));
                cmbProduct.BindControl(itm);
                // Symbols are looked up with the key "<exchange>_<product>", using the texts just
                // bound.
                cmbScript.BindControlTradingCode(cmbExchange.Text + "_" + cmbProduct.Text, cmbProduct.Text);
            }
        }

        /// <summary>
        /// Lists the user basket folder as BasketInfo entries. Every entry is marked "Active" with
        /// the folder as its FilePath, so btnLoad_Click always uses its FileName. A failure returns
        /// an empty list.
        /// </summary>
        private List<BasketInfo> LoadUserDefineBasketList()
        {
            List<BasketInfo> Ret = new List<BasketInfo>();
            try
            {
                // Every file in the user basket folder becomes a basket, whatever its extension.
                // FileName assumes each one is "<name>.xml".
                List<String> _files = CacheManager.GetFilesInDirectory(new DirectoryInfo(CacheManager.GetBasketOrderPath("")), "*.*", false);

                foreach (var _file in _files)
                {
                    BasketInfo _info = new BasketInfo();
                    _info.BasketName = _file;
                    _info.FileName = _file + ".xml";
                    _info.Status = "Active";
                    _info.FilePath = CacheManager.GetBasketOrderPath("");
                    Ret.Add(_info);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            return Ret;
        }

        /// <summary>
        /// Public, so other code can prefill the weight box from the last total. It does not
        /// recompute the total itself.
        /// </summary>
        public void SetWeightage()
        {
            try
            {
                // The spin edit is prefilled with the weight still needed to reach 100. For
                // example, rows of 30 and 45.5 give a total of 75.5, so the box shows 24.5. A
                // total above 100 is clamped to 0 rather than going negative.
                decimal _weightage = 100 - _totalWeightage;

                if (_weightage < 0)
                {
                    _weightage = 0;
                }

                // Row events can arrive off the UI thread, so the editor is only written on the
                // thread that owns the control.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        txtWeightage.EditValue = _weightage;
                    }));

                }
                else
                {
                    txtWeightage.EditValue = _weightage;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Public entry point that recomputes the Weightage total from the grid and then prefills
        /// the remaining weight. Row add and remove events call it.
        /// </summary>
        public void UpdateWeightage()
        {
            try
            {
                // Summary recomputes _totalWeightage from the grid rows as a side effect.
                // SetWeightage reads that field, so the order of these two calls matters: swapping
                // them would prefill the spin edit from a stale total.
                Summary(grdOrders.Headers[0]["Weightage"], "Weightage");
                this.SetWeightage();
            }
            catch
            {
            }
        }
        #endregion
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Releases the designer's component container before the base class disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer code that builds the layout, the grid and the editors. The BeginInit and
        /// EndInit pairs hold back initialization until every property is set. The basket type
        /// lookup's first data source is loaded from the control's resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BasketCreator));
            this.txLayoutControl1 = new TxLayoutControl();
            this.cmdCreateBasket = new CommandButton(this.components);
            this.grdOrders = new TxGrid();
            this.cmdClose = new CommandButton(this.components);
            this.cmdSaveAs = new CommandButton(this.components);
            this.cmdSave = new CommandButton(this.components);
            this.cmdModify = new CommandButton(this.components);
            this.cmdDelete = new CommandButton(this.components);
            this.cmdAdd = new CommandButton(this.components);
            this.txtWeightage = new TxSpinEdit();
            this.cmbScript = new ScriptCombo();
            this.scriptCombo1View = new TxGridControl();
            this.cmbProduct = new ProductCombo(this.components);
            this.cmbExchange = new ExchangeCombo(this.components);
            this.cmbBasketList = new TxLookUpEdit(this.components);
            this.cmbBasketType = new BasketTypes();
            this.btnLoad = new CommandButton(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layBasketType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layBaskets = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layExchange = new DevExpress.XtraLayout.LayoutControlItem();
            this.layProduct = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySymbol = new DevExpress.XtraLayout.LayoutControlItem();
            this.layWeightage = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeightage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scriptCombo1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBasketList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBasketType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBasketType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBaskets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExchange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layWeightage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.cmdCreateBasket);
            this.txLayoutControl1.Controls.Add(this.grdOrders);
            this.txLayoutControl1.Controls.Add(this.cmdClose);
            this.txLayoutControl1.Controls.Add(this.cmdSaveAs);
            this.txLayoutControl1.Controls.Add(this.cmdSave);
            this.txLayoutControl1.Controls.Add(this.cmdModify);
            this.txLayoutControl1.Controls.Add(this.cmdDelete);
            this.txLayoutControl1.Controls.Add(this.cmdAdd);
            this.txLayoutControl1.Controls.Add(this.txtWeightage);
            this.txLayoutControl1.Controls.Add(this.cmbScript);
            this.txLayoutControl1.Controls.Add(this.cmbProduct);
            this.txLayoutControl1.Controls.Add(this.cmbExchange);
            this.txLayoutControl1.Controls.Add(this.cmbBasketList);
            this.txLayoutControl1.Controls.Add(this.cmbBasketType);
            this.txLayoutControl1.Controls.Add(this.btnLoad);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(367, 205, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(575, 416);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // cmdCreateBasket
            // 
            this.cmdCreateBasket.Enabled = false;
            this.cmdCreateBasket.Location = new System.Drawing.Point(495, 24);
            this.cmdCreateBasket.Name = "cmdCreateBasket";
            this.cmdCreateBasket.Size = new System.Drawing.Size(75, 22);
            this.cmdCreateBasket.StyleController = this.txLayoutControl1;
            this.cmdCreateBasket.TabIndex = 3;
            this.cmdCreateBasket.Text = "&Create New";
            // 
            // grdOrders
            // 
            this.grdOrders.Appearance.HorizontalLines = true;
            this.grdOrders.Appearance.VerticalLines = true;
            this.grdOrders.AutoAdjustRowHeight = true;
            this.grdOrders.DataConnection.AllowNew = false;
            this.grdOrders.EnableBaloonToolTip = true;
            this.grdOrders.EnableLayoutChangeNotification = false;
            this.grdOrders.EnableOneTimeSort = false;
            this.grdOrders.EnablePattrenNotification = false;
            this.grdOrders.EnableToolTip = false;
            this.grdOrders.ExportFieldDelimiter = ",";
            this.grdOrders.ExportFieldWrapper = "\"";
            this.grdOrders.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Row;
            this.grdOrders.HeaderAutoStrech = false;
            this.grdOrders.HideHeaderMenu = false;
            this.grdOrders.HideScroolBars = false;
            this.grdOrders.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.DisplayIfHasChildren;
            this.grdOrders.HighlighMode = NotifyMode.Cell;
            this.grdOrders.Highlighting.Enabled = false;
            this.grdOrders.Highlighting.Fading = false;
            this.grdOrders.LayoutChanged = false;
            this.grdOrders.LayoutChangeWarningCaptionResID = null;
            this.grdOrders.LayoutChangeWarningResID = null;
            this.grdOrders.LayoutFilePath = null;
            this.grdOrders.Location = new System.Drawing.Point(2, 144);
            this.grdOrders.MatchType = SearchMatchType.StartsWith;
            this.grdOrders.Name = "grdOrders";
            this.grdOrders.NotifyRowChange = false;
            this.grdOrders.RegularExpression = null;
            this.grdOrders.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.grdOrders.SearchField = null;
            this.grdOrders.ShowNegative = true;
            this.grdOrders.ShowZeroValue = true;
            this.grdOrders.Size = new System.Drawing.Size(571, 270);
            this.grdOrders.TabIndex = 15;
            this.grdOrders.Text = "txGrid1";
            this.grdOrders.TreatTabAsNextRowNavigation = false;
            // 
            // cmdClose
            // 
            this.cmdClose.Location = new System.Drawing.Point(518, 115);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(52, 22);
            this.cmdClose.StyleController = this.txLayoutControl1;
            this.cmdClose.TabIndex = 13;
            this.cmdClose.Text = "&Close";
            // 
            // cmdSaveAs
            // 
            this.cmdSaveAs.Location = new System.Drawing.Point(447, 115);
            this.cmdSaveAs.Name = "cmdSaveAs";
            this.cmdSaveAs.Size = new System.Drawing.Size(67, 22);
            this.cmdSaveAs.StyleController = this.txLayoutControl1;
            this.cmdSaveAs.TabIndex = 12;
            this.cmdSaveAs.Text = "Save &As";
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(390, 115);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(53, 22);
            this.cmdSave.StyleController = this.txLayoutControl1;
            this.cmdSave.TabIndex = 11;
            this.cmdSave.Text = "&Save";
            // 
            // cmdModify
            // 
            this.cmdModify.Location = new System.Drawing.Point(334, 115);
            this.cmdModify.Name = "cmdModify";
            this.cmdModify.Size = new System.Drawing.Size(52, 22);
            this.cmdModify.StyleController = this.txLayoutControl1;
            this.cmdModify.TabIndex = 10;
            this.cmdModify.Text = "&Modify";
            // 
            // cmdDelete
            // 
            this.cmdDelete.Location = new System.Drawing.Point(270, 115);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(60, 22);
            this.cmdDelete.StyleController = this.txLayoutControl1;
            this.cmdDelete.TabIndex = 9;
            this.cmdDelete.Text = "&Delete";
            // 
            // cmdAdd
            // 
            this.cmdAdd.Location = new System.Drawing.Point(208, 115);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(58, 22);
            this.cmdAdd.StyleController = this.txLayoutControl1;
            this.cmdAdd.TabIndex = 8;
            this.cmdAdd.Text = "&Add";
            // 
            // txtWeightage
            // 
            this.txtWeightage.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtWeightage.Location = new System.Drawing.Point(505, 91);
            this.txtWeightage.Name = "txtWeightage";
            this.txtWeightage.Size = new System.Drawing.Size(65, 20);
            this.txtWeightage.StyleController = this.txLayoutControl1;
            this.txtWeightage.TabIndex = 7;
            // 
            // cmbScript
            // 
            this.cmbScript.EnableAutoFocus = true;
            this.cmbScript.Exchange = null;
            this.cmbScript.Location = new System.Drawing.Point(190, 91);
            this.cmbScript.Name = "cmbScript";
            this.cmbScript.Properties.AutoComplete = false;
            this.cmbScript.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbScript.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbScript.Properties.NullText = "";
            this.cmbScript.Properties.PopupFormSize = new System.Drawing.Size(310, 20);
            this.cmbScript.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbScript.Properties.View = this.scriptCombo1View;
            this.cmbScript.Size = new System.Drawing.Size(311, 20);
            this.cmbScript.StyleController = this.txLayoutControl1;
            this.cmbScript.TabIndex = 6;
            // 
            // scriptCombo1View
            // 
            this.scriptCombo1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.scriptCombo1View.Name = "scriptCombo1View";
            this.scriptCombo1View.OptionsFilter.AllowColumnMRUFilterList = false;
            this.scriptCombo1View.OptionsFilter.AllowFilterEditor = false;
            this.scriptCombo1View.OptionsFilter.AllowMRUFilterList = false;
            this.scriptCombo1View.OptionsMenu.EnableColumnMenu = false;
            this.scriptCombo1View.OptionsMenu.EnableFooterMenu = false;
            this.scriptCombo1View.OptionsMenu.EnableGroupPanelMenu = false;
            this.scriptCombo1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.scriptCombo1View.OptionsView.ShowGroupPanel = false;
            // 
            // cmbProduct
            // 
            this.cmbProduct.EnableAutoFocus = true;
            this.cmbProduct.Location = new System.Drawing.Point(94, 91);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbProduct.Properties.NullText = "";
            this.cmbProduct.Size = new System.Drawing.Size(92, 20);
            this.cmbProduct.StyleController = this.txLayoutControl1;
            this.cmbProduct.TabIndex = 5;
            // 
            // cmbExchange
            // 
            this.cmbExchange.EnableAutoFocus = true;
            this.cmbExchange.Location = new System.Drawing.Point(5, 91);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExchange.Properties.NullText = "";
            this.cmbExchange.Size = new System.Drawing.Size(85, 20);
            this.cmbExchange.StyleController = this.txLayoutControl1;
            this.cmbExchange.TabIndex = 4;
            // 
            // cmbBasketList
            // 
            this.cmbBasketList.AllowNew = false;
            this.cmbBasketList.EnableAutoFocus = true;
            this.cmbBasketList.Location = new System.Drawing.Point(259, 24);
            this.cmbBasketList.Name = "cmbBasketList";
            this.cmbBasketList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBasketList.Properties.NullText = "";
            this.cmbBasketList.Size = new System.Drawing.Size(185, 20);
            this.cmbBasketList.StyleController = this.txLayoutControl1;
            this.cmbBasketList.TabIndex = 1;
            // 
            // cmbBasketType
            // 
            this.cmbBasketType.Location = new System.Drawing.Point(68, 24);
            this.cmbBasketType.Name = "cmbBasketType";
            this.cmbBasketType.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.cmbBasketType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBasketType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BasketType", "BasketType"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BasketType", "BasketType"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BasketType", "BasketType")});
            this.cmbBasketType.Properties.DataSource = resources.GetObject("cmbBasketType.Properties.DataSource");
            this.cmbBasketType.Properties.DisplayMember = "BasketType";
            this.cmbBasketType.Properties.DropDownRows = 1;
            this.cmbBasketType.Properties.NullText = "";
            this.cmbBasketType.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            this.cmbBasketType.Properties.ShowFooter = false;
            this.cmbBasketType.Properties.ShowHeader = false;
            this.cmbBasketType.Properties.ValueMember = "BasketType";
            this.cmbBasketType.Size = new System.Drawing.Size(124, 20);
            this.cmbBasketType.StyleController = this.txLayoutControl1;
            this.cmbBasketType.TabIndex = 0;
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(448, 24);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(43, 22);
            this.btnLoad.StyleController = this.txLayoutControl1;
            this.btnLoad.TabIndex = 2;
            this.btnLoad.Text = "&Load";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.layoutControlItem8});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(575, 416);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.ExpandButtonVisible = true;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layBasketType,
            this.layBaskets,
            this.layoutControlItem1,
            this.layoutControlItem9});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(575, 51);
            this.layoutControlGroup2.Text = "Basket Options";
            // 
            // layBasketType
            // 
            this.layBasketType.Control = this.cmbBasketType;
            this.layBasketType.CustomizationFormText = "Basket Type";
            this.layBasketType.Location = new System.Drawing.Point(0, 0);
            this.layBasketType.Name = "layBasketType";
            this.layBasketType.Size = new System.Drawing.Size(191, 26);
            this.layBasketType.Text = "Basket Type";
            this.layBasketType.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layBaskets
            // 
            this.layBaskets.Control = this.cmbBasketList;
            this.layBaskets.CustomizationFormText = "Basket List";
            this.layBaskets.Location = new System.Drawing.Point(191, 0);
            this.layBaskets.Name = "layBaskets";
            this.layBaskets.Size = new System.Drawing.Size(252, 26);
            this.layBaskets.Text = "Basket List";
            this.layBaskets.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnLoad;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(443, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(47, 26);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(47, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(47, 26);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.cmdCreateBasket;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(490, 0);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(79, 26);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(79, 26);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(79, 26);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "layoutControlItem9";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextToControlDistance = 0;
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            this.layoutControlGroup3.ExpandButtonVisible = true;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layExchange,
            this.layProduct,
            this.laySymbol,
            this.layWeightage,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emptySpaceItem2,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 51);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(575, 91);
            this.layoutControlGroup3.Text = "Script Options";
            // 
            // layExchange
            // 
            this.layExchange.Control = this.cmbExchange;
            this.layExchange.CustomizationFormText = "Exchange";
            this.layExchange.Location = new System.Drawing.Point(0, 0);
            this.layExchange.MaxSize = new System.Drawing.Size(89, 40);
            this.layExchange.MinSize = new System.Drawing.Size(89, 40);
            this.layExchange.Name = "layExchange";
            this.layExchange.Size = new System.Drawing.Size(89, 40);
            this.layExchange.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layExchange.Text = "Exchange";
            this.layExchange.TextLocation = DevExpress.Utils.Locations.Top;
            this.layExchange.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layProduct
            // 
            this.layProduct.Control = this.cmbProduct;
            this.layProduct.CustomizationFormText = "Product";
            this.layProduct.Location = new System.Drawing.Point(89, 0);
            this.layProduct.MaxSize = new System.Drawing.Size(96, 40);
            this.layProduct.MinSize = new System.Drawing.Size(96, 40);
            this.layProduct.Name = "layProduct";
            this.layProduct.Size = new System.Drawing.Size(96, 40);
            this.layProduct.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layProduct.Text = "Product";
            this.layProduct.TextLocation = DevExpress.Utils.Locations.Top;
            this.layProduct.TextSize = new System.Drawing.Size(59, 13);
            // 
            // laySymbol
            // 
            this.laySymbol.Control = this.cmbScript;
            this.laySymbol.CustomizationFormText = "Symbol";
            this.laySymbol.Location = new System.Drawing.Point(185, 0);
            this.laySymbol.Name = "laySymbol";
            this.laySymbol.Size = new System.Drawing.Size(315, 40);
            this.laySymbol.Text = "Symbol";
            this.laySymbol.TextLocation = DevExpress.Utils.Locations.Top;
            this.laySymbol.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layWeightage
            // 
            this.layWeightage.Control = this.txtWeightage;
            this.layWeightage.CustomizationFormText = "Weightage";
            this.layWeightage.Location = new System.Drawing.Point(500, 0);
            this.layWeightage.MaxSize = new System.Drawing.Size(69, 40);
            this.layWeightage.MinSize = new System.Drawing.Size(69, 40);
            this.layWeightage.Name = "layWeightage";
            this.layWeightage.Size = new System.Drawing.Size(69, 40);
            this.layWeightage.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layWeightage.Text = "Weightage";
            this.layWeightage.TextLocation = DevExpress.Utils.Locations.Top;
            this.layWeightage.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cmdAdd;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(203, 40);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(62, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(62, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(62, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cmdDelete;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(265, 40);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(64, 26);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(64, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(64, 26);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 40);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(203, 26);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cmdModify;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(329, 40);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(56, 26);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(56, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(56, 26);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.cmdSave;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(385, 40);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(57, 26);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(57, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(57, 26);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.cmdSaveAs;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(442, 40);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(71, 26);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(71, 26);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(71, 26);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.cmdClose;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(513, 40);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(56, 26);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(56, 26);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(56, 26);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.grdOrders;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 142);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(575, 274);
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // BasketCreator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "BasketCreator";
            this.Size = new System.Drawing.Size(575, 416);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeightage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scriptCombo1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBasketList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBasketType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBasketType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBaskets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExchange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layWeightage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

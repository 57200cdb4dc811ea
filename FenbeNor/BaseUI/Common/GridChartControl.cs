/*
 * Shows option-strategy payoff data either as a grid or as a step-line chart in one user control,
 * with a button that switches between them. ProcessData runs the pricing loop: it turns each
 * payoff row into a gridDB record with the expiry value, the total profit or loss and a recomputed
 * current-day value. It then binds the records to the grid, rebuilds the chart series through
 * BuildChart, and resets the logarithmic Y-axis controls. Any work that touches controls is sent
 * through Invoke when the caller is off the UI thread. The Logarithmic and LogarithmicBase
 * properties read and write the chart's Y axis through GetAxisY, and fall back to defaults when
 * the diagram has no Y axis.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Strategies;
using FenbeNor.Utilities;
using ViewType = DevExpress.XtraCharts.ViewType;
#endregion

namespace FenbeNor.BaseUI.Common
{
    public partial class GridChartControl : XtraUserControl
    {
        public GridChartControl()
        {
            // The designer sets the toggle button's caption and image, and the lines below
            // override them at run time. At design time the designer's caption and image stay as
            // they are.
            InitializeComponent();
            // The control opens in grid mode: the chart and both logarithmic layout items are
            // hidden, and the button offers to show the chart.
            if (!DesignMode)
            {
                this.btnToggle.Text = String.Empty;
                this.btnToggle.Image = global::FenbeNor.BaseUI.Properties.Resources.chart_curve;
                this.btnToggle.ImageLocation = ImageLocation.TopLeft;
                this.btnToggle.ShowToolTips = true;
                // The button's Tag holds the current mode label, and btnToggle_Click compares it
                // to the literal "Show Chart". Both places must use the same string, or the toggle
                // will always take the else branch.
                this.btnToggle.Tag = "Show Chart";
                this.btnToggle.ToolTip = this.btnToggle.Tag.ToString();

                this.lciGrid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.lciChart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                this.lciLogarithmic.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.lciLogarithmicBase.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                // If the chart has no Y axis yet, Logarithmic returns false and LogarithmicBase
                // returns 10.0, so the editors start unchecked with the text "10".
                this.chLogarithmic.Checked = this.Logarithmic;
                // The combo box's text editor is disabled in the designer, so a user can only pick
                // one of these bases. This keeps the Double.Parse call in
                // cbLogarithmicBase_SelectedIndexChanged working on a plain integer string.
                this.cbLogarithmicBase.Properties.Items.AddRange(new string[] { "2", "5", "10", "20", "50", "100" });
                this.cbLogarithmicBase.Text = this.LogarithmicBase.ToString();
            }
        }
        /// <summary>
        /// Shared row store for the grid and chart. ProcessData replaces this field with a new list
        /// on every run and rebinds the grid to it, so code that holds the old reference will not
        /// see later rows.
        /// </summary>
        private BindingList<gridDB> gridDBList = new BindingList<gridDB>();

        /// <summary>
        /// One row per underlying price. The grid makes a column from each public property, and the
        /// names Underlying, Price, CurrentDayPrice and MidDayPrice are looked up as strings in
        /// SetGridColumnAttrib and SetColumnCaption.
        /// </summary>
        private class gridDB
        {
            private double _underlying;
            private double _price;
            private double _currentDayPrice;
            private double _midDayPrice;

            public double Underlying
            {
                get { return _underlying; }
                set { _underlying = value; }
            }

            public double Price
            {
                get { return _price; }
                set { _price = value; }
            }

            public double CurrentDayPrice
            {
                get { return _currentDayPrice; }
                set { _currentDayPrice = value; }
            }

            public gridDB()
            {
                _underlying = 0;
                _price = 0;
                _currentDayPrice = 0;    
                _midDayPrice = 0;
            }

            public double MidDayPrice
            {
                get { return _midDayPrice; }
                set { _midDayPrice = value; }
            }
        }

        /// <summary>
        /// Shows the point details in xChart_MouseMove. It is created once per control so that the
        /// same hint window is reused as the mouse moves.
        /// </summary>
        ToolTipController MyToolTipController = new ToolTipController();
        
        private void GridChartControl_Load(object sender, EventArgs e)
        {
            // The chart source is set here, but BuildChart later adds series with explicit points,
            // so the chart's contents come from those points.
            this.xChart.DataSource = gridDBList;
                        

            // The grid is read-only and fixed in layout: no editing, grouping, filtering, column
            // moving, column menus or detail views.
            grdView.OptionsMenu.EnableColumnMenu = false;
            grdView.OptionsMenu.EnableGroupPanelMenu = false;
            grdView.OptionsMenu.EnableFooterMenu = false;
            grdView.OptionsFilter.AllowFilterEditor = false;
            grdView.OptionsView.ShowGroupPanel = false;
            grdView.OptionsView.ShowIndicator = false;
            grdView.OptionsBehavior.Editable = false;
            grdView.OptionsCustomization.AllowGroup = false;
            grdView.OptionsCustomization.AllowFilter = false;
            grdView.OptionsFilter.AllowFilterEditor = false;
            grdView.OptionsCustomization.AllowColumnMoving = false;
            grdView.OptionsDetail.EnableMasterViewMode = false;

            this.xGrid.DataSource = gridDBList;
            // Before ProcessData fills the list, it is empty, and this call still formats whatever
            // columns the grid has made from gridDB.
            SetGridColumnAttrib();
        }

        /// <summary>
        /// Each column is formatted only if the grid has made it, so the method is harmless when
        /// the columns do not exist yet. It runs again after each rebind in ProcessData.
        /// </summary>
        private void SetGridColumnAttrib()
        {
            if (grdView.Columns["Underlying"] != null)
            {
                grdView.Columns["Underlying"].DisplayFormat.FormatType = FormatType.Numeric;
                // "#,#0.00" keeps at least one digit before the decimal point and groups
                // thousands, so 0.5 shows as "0.50" and 1234.567 shows as "1,234.57".
                grdView.Columns["Underlying"].DisplayFormat.FormatString = "#,#0.00";
            }
            if (grdView.Columns["Price"] != null)
            {
                grdView.Columns["Price"].DisplayFormat.FormatType = FormatType.Numeric;
                grdView.Columns["Price"].DisplayFormat.FormatString = "#,#0.00";
            }
            if (grdView.Columns["CurrentDayPrice"] != null)
            {
                grdView.Columns["CurrentDayPrice"].DisplayFormat.FormatType = FormatType.Numeric;
                grdView.Columns["CurrentDayPrice"].DisplayFormat.FormatString = "#,#0.00";
            }
            if (grdView.Columns["MidDayPrice"] != null)
            {
                grdView.Columns["MidDayPrice"].DisplayFormat.FormatType = FormatType.Numeric;
                grdView.Columns["MidDayPrice"].DisplayFormat.FormatString = "#,#0.00";
            }

            // The list uses "column~caption" pairs separated by commas. For example, "Price~Total
            // Profit Loss" gives the Price column the caption "Total Profit Loss".
            SetColumnCaption("Underlying~Underlying Price,Price~Total Profit Loss,CurrentDayPrice~Theoretical P&L,MidDayPrice~Mid Day Price");
            // MidDayPrice is still computed and stored in each row, but its grid column is hidden.
            if (grdView.Columns["MidDayPrice"] != null)
            {
                grdView.Columns["MidDayPrice"].Visible = false;
            }            
        }

        private void xChart_MouseMove(object sender, MouseEventArgs e)
        {
            // The hit test finds the series point under the cursor. When there is none, the hint
            // is hidden so that it does not linger over empty chart space.
            ChartHitInfo hitInfo = this.xChart.CalcHitInfo(e.X, e.Y);
            SeriesPoint point = hitInfo.SeriesPoint;
            if (point != null)
            {
                string TimeInfo = "Time: " + point.Argument.ToString();
                // The first value is always shown, and any further values of a multi-value point
                // follow after commas. With "#,#.00", 1234.5 becomes "1,234.50" and 0.5 becomes
                // ".50".
                string ValueInfo = "Value(s): " + String.Format("{0:#,#.00}", point.Values[0]);

                if (point.Values.Length > 1)
                {
                    for (int idx = 1; idx < point.Values.Length; idx++)
                        ValueInfo += ", " + String.Format("{0:#,#.00}", point.Values[idx]);
                }
                MyToolTipController.ShowHint(TimeInfo + "\n" + ValueInfo, "SeriesPoint Data");
            }
            else
                MyToolTipController.HideHint();

        }

        private void btnToggle_Click(object sender, EventArgs e)
        {
            // BeginUpdate and EndUpdate group the visibility changes into one layout pass, so the
            // grid and chart items do not relayout one by one.
            this.lcgMain.BeginUpdate();

            // The Tag string chooses the direction: "Show Chart" hides the grid and shows the
            // chart, and the other value does the reverse. The Tag, tooltip and icon are then
            // switched to offer the opposite action.
            if (this.btnToggle.Tag.Equals("Show Chart"))
            {
                this.btnToggle.Tag = "Show Grid";
                this.btnToggle.ToolTip = this.btnToggle.Tag.ToString();
                this.btnToggle.Image = global::FenbeNor.BaseUI.Properties.Resources.db_table;
                
                this.lciGrid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.lciChart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                // The logarithmic check box and base selector are only shown or hidden when the
                // chart diagram has a Y axis. Otherwise they keep their current visibility.
                if (this.GetAxisY() != null)
                {
                    this.lciLogarithmic.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    this.lciLogarithmicBase.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
            }
            else
            {
                this.btnToggle.Tag = "Show Chart";
                this.btnToggle.ToolTip = this.btnToggle.Tag.ToString();
                this.btnToggle.Image = global::FenbeNor.BaseUI.Properties.Resources.chart_curve;

                this.lciGrid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.lciChart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                if (this.GetAxisY() != null)
                {
                    this.lciLogarithmic.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    this.lciLogarithmicBase.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
            this.lcgMain.EndUpdate();
        }       

        /// <summary>
        /// Reads and writes the Y axis's Logarithmic flag. With no Y axis, reading gives false and
        /// writing does nothing.
        /// </summary>
        private bool Logarithmic
        {
            get
            {
                AxisBase axisY = this.GetAxisY();
                if (axisY == null)
                    return false;

                return axisY.Logarithmic;
            }
            set
            {
                AxisBase axisY = this.GetAxisY();
                if (axisY != null)
                    axisY.Logarithmic = value;
            }
        }
        /// <summary>
        /// Reads and writes the Y axis's logarithmic base. With no Y axis, reading gives 10.0 and
        /// writing is ignored.
        /// </summary>
        private double LogarithmicBase
        {
            get
            {
                AxisBase axisY = this.GetAxisY();
                if (axisY == null)
                    return 10.0;

                return axisY.LogarithmicBase;
            }
            set
            {
                AxisBase axisY = this.GetAxisY();
                if (axisY != null)                
                    axisY.LogarithmicBase = value;                
            }
        }

        /// <summary>
        /// Only XY, 3D XY and radar diagrams have a Y axis here. Any other diagram type, or no
        /// diagram at all, gives null, and callers treat null as "no logarithmic support".
        /// </summary>
        private AxisBase GetAxisY()
        {
            if (this.xChart.Diagram is XYDiagram)
                return ((XYDiagram)this.xChart.Diagram).AxisY;
            if (this.xChart.Diagram is XYDiagram3D)
                return ((XYDiagram3D)this.xChart.Diagram).AxisY;
            if (this.xChart.Diagram is RadarDiagram)
                return ((RadarDiagram)this.xChart.Diagram).AxisY;

            return null;
        }

        private void chLogarithmic_CheckedChanged(object sender, EventArgs e)
        {
            this.Logarithmic = this.chLogarithmic.Checked;
            // The base selector's enabled state is read back from the axis, not from the check
            // box. If there is no Y axis, Logarithmic returns false and the selector is disabled
            // even while the box is checked.
            this.cbLogarithmicBase.Enabled = Logarithmic;
        }

        private void cbLogarithmicBase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no list item is selected, so nothing is parsed then.
            // Otherwise the text is one of the listed bases, for example "20", which sets the axis
            // base to 20.0.
            if (this.cbLogarithmicBase.SelectedIndex != -1)
            {
                this.LogarithmicBase = Double.Parse(this.cbLogarithmicBase.Text);
            }
        }

        /// <summary>
        /// isDataComputed is set to the control's Name only when the payoff has at least one order
        /// and the grid and chart have been rebuilt. It stays null when there are no orders, and
        /// also when any step throws, because the exception is logged and not passed on.
        /// </summary>
        public void ProcessData(StrategyPayoffDetails strategyPayoffDetails, out object isDataComputed)
        {
            object _result = null;

            try
            {
                OptionFormula _cOptionFormula = new OptionFormula();
                // Fixed pricing inputs for every order: a risk-free rate of 10, a volatility of 25
                // and no dividend, all passed straight to OptionPriceCalculation.
                float _riskFreeRate = 10;
                float _volatility = 25;
                float timeToExpiry = 0;
                float timetomaturity = 0;
                float _dividend = 0;
                gridDB _gridDB = null;

                gridDBList = new BindingList<gridDB>();

                float currentDayPrice = 0;//current day
                float midDayPrice = 0;//afterwards
                float optionPrice = 0;

                string[] enumType = null;
                // These defaults are used unless the control's Tag holds exactly two
                // comma-separated OptionCalcType names.
                OptionCalcType calcCall = OptionCalcType.Call;
                OptionCalcType calcPut = OptionCalcType.PUT;

                // The Tag is a control property, so it is read on the UI thread. Invoke runs the
                // delegate synchronously, so calcCall and calcPut are set before the pricing loop
                // starts.
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        // For example, a Tag of "Call,PUT" splits into two names that replace the
                        // call and put calculation types. A Tag with any other number of parts
                        // leaves the defaults in place. A null Tag throws here, and the catch
                        // block handles it.
                        enumType = this.Tag.ToString().Split(',');
                        if (enumType.Length == 2)
                        {
                            calcCall = (OptionCalcType)Enum.Parse(typeof(OptionCalcType), enumType[0]);
                            calcPut = (OptionCalcType)Enum.Parse(typeof(OptionCalcType), enumType[1]);
                        }
                        
                    });
                }
                else
                {
                    enumType = this.Tag.ToString().Split(',');
                    if (enumType.Length == 2)
                    {
                        calcCall = (OptionCalcType)Enum.Parse(typeof(OptionCalcType), enumType[0]);
                        calcPut = (OptionCalcType)Enum.Parse(typeof(OptionCalcType), enumType[1]);
                    }                    
                
                }
                 
                // The outer loop makes one grid row per option-chain entry. The inner loop prices
                // every order at that row's underlying price.
                if (strategyPayoffDetails != null && strategyPayoffDetails.OrderDetails.Count > 0)
                {
                    foreach (PayoffOptionChainDetails _payoffOptionChainDetails in strategyPayoffDetails.OptionChainDetails)
                    {
                        _gridDB = new gridDB();

                        _gridDB.Underlying = Math.Round(_payoffOptionChainDetails.Underlyingprice, 2);
                        _gridDB.Price = Math.Round(_payoffOptionChainDetails.TotalProfitLoss, 2);

                        // The running totals are reset for each chain row, so each row's values
                        // cover only the orders priced at its own underlying price.
                        timeToExpiry = 0;
                        timetomaturity = 0;
                        currentDayPrice = 0;
                        midDayPrice = 0;

                        foreach (StrategyOrderDetails _strategyOrderDetails in strategyPayoffDetails.OrderDetails)
                        {
                            if (_strategyOrderDetails.OptionType.Equals("Call"))
                            {
                                timeToExpiry = _cOptionFormula.GetExpiryTime(new string[] { _strategyOrderDetails.expiryDate }, 1, true);
                                optionPrice = _cOptionFormula.OptionPriceCalculation(calcCall, (float)_payoffOptionChainDetails.Underlyingprice,
                                    (float)_strategyOrderDetails.strikePrice, timeToExpiry, _riskFreeRate, _dividend, _volatility);

                                // Sold orders count against the total. For example, a price of 4.5
                                // with Lot 50 and quantity 2 adds -450 for SELL and +450
                                // otherwise. The verb is compared in upper case, so "sell" and
                                // "Sell" count as SELL too.
                                if (_strategyOrderDetails.Verb.ToUpper().Equals("SELL"))
                                {
                                    currentDayPrice += (optionPrice * (-1 * _strategyOrderDetails.Lot) * _strategyOrderDetails.quantity);
                                }
                                else
                                {
                                    currentDayPrice += (optionPrice * _strategyOrderDetails.Lot * _strategyOrderDetails.quantity);
                                }

                                timetomaturity = _cOptionFormula.GetExpiryTime(new string[] { _strategyOrderDetails.expiryDate }, 1, true);
                                // The mid-day figure adds the raw option price for each call
                                // order, with no lot, quantity or buy/sell sign.
                                midDayPrice += _cOptionFormula.OptionPriceCalculation(calcCall, (float)_payoffOptionChainDetails.Underlyingprice, (float)_strategyOrderDetails.strikePrice, timetomaturity, _riskFreeRate, _dividend, _volatility);
                            }
                            else if (_strategyOrderDetails.OptionType.Equals("Put"))
                            {
                                timeToExpiry = _cOptionFormula.GetExpiryTime(new string[] { _strategyOrderDetails.expiryDate }, 1, true);
                                optionPrice = _cOptionFormula.OptionPriceCalculation(calcPut, (float)_payoffOptionChainDetails.Underlyingprice,
                                   (float)_strategyOrderDetails.strikePrice, timeToExpiry, _riskFreeRate, _dividend, _volatility);

                                if (_strategyOrderDetails.Verb.ToUpper().Equals("SELL"))
                                {
                                    currentDayPrice += (optionPrice * (-1 * _strategyOrderDetails.Lot) * _strategyOrderDetails.quantity);
                                }
                                else
                                {
                                    currentDayPrice += (optionPrice * _strategyOrderDetails.Lot * _strategyOrderDetails.quantity);
                                }

                                timetomaturity = _cOptionFormula.GetExpiryTime(new string[] { _strategyOrderDetails.expiryDate }, 1, true);
                                midDayPrice += _cOptionFormula.OptionPriceCalculation(calcPut, (float)_payoffOptionChainDetails.Underlyingprice, (float)_strategyOrderDetails.strikePrice, timetomaturity, _riskFreeRate, _dividend, _volatility);
                            }
                        }
                        // The strategy's net value is added once per chain row, after all orders
                        // are priced. This shifts the current-day value by the same amount at
                        // every underlying price.
                        currentDayPrice += (float)strategyPayoffDetails.NetValue;
                        Log4FenbeNor.LogInformation(string.Format("TOTAL : CALC : currentDayPrice : {0}, strategyPayoffDetails.NetValue : {1} ", currentDayPrice, (float)strategyPayoffDetails.NetValue));

                        // Values are rounded to two decimals for storage, so the grid and chart
                        // show the rounded figures.
                        _gridDB.CurrentDayPrice = Math.Round(currentDayPrice, 2);
                        _gridDB.MidDayPrice = Math.Round(midDayPrice, 2);

                        gridDBList.Add(_gridDB);
                    }

                    // The first name labels the expiry profit-and-loss series (Price) and the
                    // second labels the current-day series (CurrentDayPrice). BuildChart uses them
                    // both as series names and as lookup keys.
                    string[] _seriesName = new string[] { "Profit & Loss", "Current Day" };

                    if (this.InvokeRequired)
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            ((GridControl)this.xGrid).DataSource = gridDBList;
                            // The grid rebuilds its columns for the new list, so formats and
                            // captions are applied again after the rebind.
                            SetGridColumnAttrib();

                            BuildChart(gridDBList, _seriesName, calcCall.ToString() + "," + calcPut.ToString());

                            // The base is set before the check box so that it is ready when the
                            // axis turns logarithmic. Checked is cleared so that the Y axis stays
                            // linear and zero or negative values and the zero line remain
                            // visible.
                            this.cbLogarithmicBase.Text = "10";
                            this.chLogarithmic.Checked = false;

                            _result = this.Name;
                        });
                    }
                    else
                    {
                        ((GridControl)this.xGrid).DataSource = gridDBList;
                        SetGridColumnAttrib();

                        BuildChart(gridDBList, _seriesName, calcCall.ToString() + "," + calcPut.ToString());

                        // The same reset as in the invoked branch: the base goes back to 10 and
                        // the Y axis is set to linear.
                        this.cbLogarithmicBase.Text = "10";
                        this.chLogarithmic.Checked = false;

                        _result = this.Name;
                    }

                }

                // This logs Tags that did not split into two types, so it is visible when the
                // default Call/PUT types were used.
                if (enumType.Length < 2)
                {
                    Log4FenbeNor.LogInformation(string.Format("GridChartControl.ProcessData >> enumType.Length={0}", enumType.Length));
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            isDataComputed = _result;
        }

        /// <summary>
        /// Series are only rebuilt when there are at least two rows, because a step line needs two
        /// points. With fewer rows, the chart keeps its previous series and an error is logged.
        /// Info is used only in the log message.
        /// </summary>
        private void BuildChart(BindingList<gridDB> list, String[] SeriesName, String Info = "")
        {
            double dblMin = 0.0, dblMax = 0.0;

            if (list.Count > 1)
            {
                try
                {
                    // Old series and titles are cleared first, so repeated ProcessData calls do
                    // not stack series.
                    this.xChart.Series.Clear();
                    this.xChart.Titles.Clear();

                    Series seriesProfitLoss = new Series(SeriesName[0], ViewType.StepLine);
                    Series seriesCurrent = new Series(SeriesName[1], ViewType.StepLine);

                    foreach (gridDB _gridDB in list)
                    {

                        // Both series share the underlying price as their argument. Each point
                        // holds one value: the expiry profit or loss, or the current-day value.
                        seriesProfitLoss.Points.Add(new SeriesPoint(_gridDB.Underlying, new double[] { _gridDB.Price }));
                        seriesCurrent.Points.Add(new SeriesPoint(_gridDB.Underlying, new double[] { _gridDB.CurrentDayPrice }));
                        if (_gridDB.Underlying < dblMin || dblMin == 0)
                        {
                            dblMin = _gridDB.Underlying;
                        }

                        if (_gridDB.Underlying> dblMax)
                        {
                            dblMax = _gridDB.Underlying;
                        }
                    }

                    this.xChart.Series.Add(seriesProfitLoss);
                    this.xChart.Series.Add(seriesCurrent);

                    // With a qualitative argument scale, each underlying price is a separate
                    // category, and points are spaced evenly in list order rather than by numeric
                    // distance.
                    seriesProfitLoss.ArgumentScaleType = ScaleType.Qualitative;
                    seriesCurrent.ArgumentScaleType = ScaleType.Qualitative;

                    seriesProfitLoss.ValueScaleType = ScaleType.Numerical;
                    seriesCurrent.ValueScaleType = ScaleType.Numerical;

                    ((LineSeriesView)seriesProfitLoss.View).LineMarkerOptions.Kind = MarkerKind.Star;
                    ((LineSeriesView)seriesCurrent.View).LineMarkerOptions.Kind = MarkerKind.Star;

                    this.xChart.Series[SeriesName[0]].LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
                    this.xChart.Series[SeriesName[1]].LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;

                    // Once StepLine series are added, the chart's diagram is an XYDiagram, so this
                    // cast holds. If it fails, the exception is caught and logged below.
                    XYDiagram diagram = (XYDiagram)this.xChart.Diagram;
                    diagram.EnableAxisXZooming = true;
                    diagram.EnableAxisXScrolling = true;
                    // Scrolling along the X axis is limited to the scroll bars, and mouse,
                    // keyboard and touch scrolling are turned off. Zooming is still allowed.
                    diagram.ScrollingOptions.UseTouchDevice = false;
                    diagram.ScrollingOptions.UseKeyboard = false;
                    diagram.ScrollingOptions.UseMouse = false;
                    diagram.ScrollingOptions.UseScrollBars = true;
                    diagram.AxisX.Range.Auto = true;
                    diagram.AxisY.Range.Auto = true;

                    diagram.AxisX.GridLines.Visible = true;
                    diagram.AxisY.GridLines.MinorVisible = true;

                    diagram.AxisX.GridLines.Visible = true;
                    diagram.AxisY.GridLines.MinorVisible = true;

                    this.xChart.Legend.Visible = false;

                    diagram.AxisX.Title.Visible = true;
                    diagram.AxisX.Title.Alignment = StringAlignment.Center;
                    diagram.AxisX.Title.Text = "Price";
                    diagram.AxisX.Title.Antialiasing = true;
                    diagram.AxisX.Title.Font = new Font(this.Font.FontFamily.Name, 11, FontStyle.Bold);

                    diagram.AxisY.Title.Visible = true;
                    diagram.AxisY.Title.Alignment = StringAlignment.Center;
                    diagram.AxisY.Title.Text = "Underlying"; 
                    diagram.AxisY.Title.Antialiasing = true;
                    diagram.AxisY.Title.Font = new Font(this.Font.FontFamily.Name, 11, FontStyle.Bold);

                    // A dashed red line marks Y = 0, the break-even level between profit and loss.
                    DrawConstantLine(diagram,0);

                    diagram.DefaultPane.BackColor = Color.AliceBlue;
                    this.xChart.Visible = true;
                    Log4FenbeNor.LogInformation(string.Format("PopulateChart: {0} Chart drawn for {1} series.", Info, this.xChart.Series.Count));
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError("BuildChart: " + ex.ToString());
                }
            }
            else
            {
                Log4FenbeNor.LogError(string.Format("PopulateChart: Chart requires atleast 2-points to draw; received={0}", list.Count));
            }
        }

        /// <summary>
        /// Builds a dashed red constant line at dblYpos on the Y axis, titled "Check", drawn behind
        /// the series and left out of the legend. The line is added to the axis before its
        /// properties are set.
        /// </summary>
        private void DrawConstantLine(XYDiagram diagram,double dblYpos=0)
        {
            ConstantLine cl = new ConstantLine("Check");
            diagram.AxisY.ConstantLines.Add(cl);

            cl.AxisValue = dblYpos;
            cl.Visible = true;
            cl.ShowInLegend = false;
            cl.ShowBehind = true;
            cl.Title.Visible = true;
            cl.Title.Text = "Check";
            cl.Title.TextColor = Color.Red;
            cl.Title.Antialiasing = false;
            cl.Title.ShowBelowLine = false;
            cl.Title.Alignment = ConstantLineTitleAlignment.Far;
            cl.Color = Color.Red;
            cl.LineStyle.DashStyle = DashStyle.Dash;
            cl.LineStyle.Thickness=1;
        }

        /// <summary>
        /// Captions are applied one pair at a time, and names of columns the grid does not have are
        /// skipped. Each pair needs a '~', or _caption[1] is out of range.
        /// </summary>
        private void SetColumnCaption(string columns)
        {
            string[] _cols = columns.Split(new char[] { ',' });
            GridColumn _clm = null;

            GridView grdView = this.xGrid.MainView as GridView;

            foreach (String _col in _cols)
            {
                string[] _caption = _col.Split(new char[] { '~' });
                _clm = grdView.Columns[_caption[0]];
                if (_clm != null)
                {
                    // The caption is set on the grid's UI thread, because SetGridColumnAttrib can
                    // run on either thread.
                    if (xGrid.InvokeRequired)
                    {
                        xGrid.Invoke((MethodInvoker)delegate
                        {
                            _clm.Caption = _caption[1];
                        });
                    }
                    else {
                        _clm.Caption = _caption[1];
                    }
                }
            }
        }
    }
}

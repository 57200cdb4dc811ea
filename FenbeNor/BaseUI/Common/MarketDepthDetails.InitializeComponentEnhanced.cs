/*
 * Builds the market-details panel as one DevExpress layout control that fills the whole 549×120
 * user control and holds a right-aligned value label for each field, each wrapped in a captioned
 * layout item. The items form a grid of three columns, 156, 167 and 186 px wide, separated by two
 * 20 px empty-space items (156 + 20 + 167 + 20 + 186 = 549), with rows 17 px high starting at y =
 * 0, 17, 34, 51, 68 and 85. A handful of Size and Point locals created up front are shared by many
 * items, so editing one of them changes every item that uses it. All components are created first,
 * then BeginInit and SuspendLayout bracket the property setting, and the matching EndInit and
 * ResumeLayout calls at the end release it.
 */
namespace FenbeNor.BaseUI.Common
{
  using FenbeNor.BaseControls.Controls;

  /// <summary>
  /// Initialize component- ehnhanced version
  /// </summary>
  public partial class MarketDepthDetails
  {
    /// <summary>
    /// Designer file code.
    /// </summary>
    private void InitializeComponentEnhanced()
    {
      // point1 is the shared origin: the layout control, the root group and the High Price item
      // all start at (0, 0).
      System.Drawing.Point point1 = new System.Drawing.Point(0, 0);
      // padding1 is given only to the root group, so the group adds no inner margin and the items
      // reach the control's edges.
      DevExpress.XtraLayout.Utils.Padding padding1 = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      // size1 gives the two empty-space items a zero caption area, since they show no text.
      System.Drawing.Size size1 = new System.Drawing.Size(0, 0);
      // size2 (79×13) is the caption size shared by every captioned item; one common caption width
      // is what puts the value labels at the same offset inside each column.
      System.Drawing.Size size2 = new System.Drawing.Size(79, 13);
      // size3 (167×17) is the cell size of the middle-column items, which run from x = 176 to 176
      // + 167 = 343.
      System.Drawing.Size size3 = new System.Drawing.Size(167, 17);
      // size4 (99×13) sizes the right-column value labels: 448 + 99 = 547 stays inside the 549 px
      // width.
      System.Drawing.Size size4 = new System.Drawing.Size(99, 13);
      // size5 (80×13) sizes the middle-column value labels: 261 + 80 = 341 stays inside the column
      // that ends at 343.
      System.Drawing.Size size5 = new System.Drawing.Size(80, 13);
      // size6 (69×13) sizes the left-column value labels: 85 + 69 = 154 stays inside the 156 px
      // column.
      System.Drawing.Size size6 = new System.Drawing.Size(69, 13);
      // size7 (186×17) is the cell size of the right column; 363 + 186 = 549 makes it end at the
      // control's right edge.
      System.Drawing.Size size7 = new System.Drawing.Size(186, 17);
      // size8 (156×17) is the cell size of the left column, which spans x = 0 to 156, where the
      // first spacer begins.
      System.Drawing.Size size8 = new System.Drawing.Size(156, 17);
      // Every component is created before any property is set, so assignments such as
      // StyleController = lcMain and item.Control = label never see a null reference.
      this.lcMain = new TxLayoutControl();
      this.lblSpotNetChange = new TxLabelNumericControl();
      this.lblSpotLTP = new TxLabelNumericControl();
      this.lblNetChangePercentage = new TxLabelNumericControl();
      this.lblNetchange = new TxLabelNumericControl();
      this.lblAvgTrdPrice = new TxLabelNumericControl();
      this.lblSpotClose = new TxLabelNumericControl();
      // The last-trade-time field uses a date-time label instead of a numeric one; it gets a time
      // pattern further down.
      this.lblLastTrdTime = new TxLabelDateTimeControl();
      this.lblCircutLow = new TxLabelNumericControl();
      this.lblCircutHigh = new TxLabelNumericControl();
      this.lbl52WeekLow = new TxLabelNumericControl();
      this.lblClosePrice = new TxLabelNumericControl();
      this.lblPreviousClosePrice = new TxLabelNumericControl();
      this.lblLastTrdPrice = new TxLabelNumericControl();
      this.lblLowPrice = new TxLabelNumericControl();
      this.lblSpotOpen = new TxLabelNumericControl();
      this.lblVolume = new TxLabelNumericControl();
      this.lbl52WeekHigh = new TxLabelNumericControl();
      this.lblOpenPrice = new TxLabelNumericControl();
      this.lblHighPrice = new TxLabelNumericControl();
      // lcGrpMain becomes the layout's root group; the items created after it are all added to it
      // in one AddRange call.
      this.lcGrpMain = new DevExpress.XtraLayout.LayoutControlGroup();
      this.lcHighPrice = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcOpenPrice = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc52WeekHigh = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcVolume = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcSpotOpen = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcLowPrice = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcLastTrdPrice = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcClosePrice = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcPreviousClosePrice = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc52WeekLow = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcCircutHigh = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcCircutLow = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcLastTrdTime = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcSpotClose = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcAvgTrdPrice = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcNetchange = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcNetChangePercentage = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcSpotLTP = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcSpotNetChange = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
      ((System.ComponentModel.ISupportInitialize)(this.lcMain)).BeginInit();
      // BeginInit defers each component's initialization and SuspendLayout stops lcMain from
      // rearranging after every property assignment; both are undone only after all properties are
      // set.
      this.lcMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.lcGrpMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcHighPrice)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcOpenPrice)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc52WeekHigh)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcVolume)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcSpotOpen)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcLowPrice)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcLastTrdPrice)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcClosePrice)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcPreviousClosePrice)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc52WeekLow)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcCircutHigh)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcCircutLow)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcLastTrdTime)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcSpotClose)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcAvgTrdPrice)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcNetchange)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcNetChangePercentage)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcSpotLTP)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcSpotNetChange)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
      // The user control's own layout is suspended as well, until lcMain has been added and the
      // control sized.
      this.SuspendLayout();
      // 
      // lcMain
      // 
      this.lcMain.AllowCustomizationMenu = false;
      // Adding the labels to lcMain's Controls makes them children of the layout control; the
      // items set up further down then tie each label to a cell.
      this.lcMain.Controls.Add(this.lblSpotNetChange);
      this.lcMain.Controls.Add(this.lblSpotLTP);
      this.lcMain.Controls.Add(this.lblNetChangePercentage);
      this.lcMain.Controls.Add(this.lblNetchange);
      this.lcMain.Controls.Add(this.lblAvgTrdPrice);
      this.lcMain.Controls.Add(this.lblSpotClose);
      this.lcMain.Controls.Add(this.lblLastTrdTime);
      this.lcMain.Controls.Add(this.lblCircutLow);
      this.lcMain.Controls.Add(this.lblCircutHigh);
      this.lcMain.Controls.Add(this.lbl52WeekLow);
      this.lcMain.Controls.Add(this.lblClosePrice);
      this.lcMain.Controls.Add(this.lblPreviousClosePrice);
      this.lcMain.Controls.Add(this.lblLastTrdPrice);
      this.lcMain.Controls.Add(this.lblLowPrice);
      this.lcMain.Controls.Add(this.lblSpotOpen);
      this.lcMain.Controls.Add(this.lblVolume);
      this.lcMain.Controls.Add(this.lbl52WeekHigh);
      this.lcMain.Controls.Add(this.lblOpenPrice);
      this.lcMain.Controls.Add(this.lblHighPrice);
      // Fill docking makes lcMain follow the user control's size, which is set to the same 549×120
      // at the end.
      this.lcMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lcMain.Location = point1;
      this.lcMain.Name = "lcMain";
      // With automatic tab order off, the layout does not derive a tab order from item positions,
      // and the labels' own TabIndex values apply.
      this.lcMain.OptionsFocus.EnableAutoTabOrder = false;
      this.lcMain.OptionsView.HighlightFocusedItem = true;
      // Root attaches the group configured below to this control, so every item added to lcGrpMain
      // is laid out inside lcMain.
      this.lcMain.Root = this.lcGrpMain;
      // The height of 120 comes from the columns: on the left and right, five 17 px rows end at y
      // = 85 and the last item is 35 high (85 + 35 = 120); the middle column has six 17 px rows
      // ending at 102 plus an 18 px item (102 + 18 = 120).
      this.lcMain.Size = new System.Drawing.Size(549, 120);
      this.lcMain.TabIndex = 0;
      this.lcMain.Text = "txLayoutControl1";
      // 
      // lblSpotNetChange
      // 
      this.lblSpotNetChange.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblSpotNetChange.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      // Horizontal auto-size lets the label widen to fit its text while keeping its 13 px height.
      this.lblSpotNetChange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      // Under .NET custom formatting, "#,#" renders a value of 0 as an empty string, while the
      // "#,#0" used by other labels renders "0"; no initial Text is set here. SetDataSource
      // replaces this pattern with the language's number or currency format once it runs.
      this.lblSpotNetChange.FormatString = "{0:#,#}";
      // Right column, row 6: each label sits 85 px into its cell and 2 px below the cell's top,
      // here 363 + 85 = 448 and 85 + 2 = 87.
      this.lblSpotNetChange.Location = new System.Drawing.Point(448, 87);
      this.lblSpotNetChange.Name = "lblSpotNetChange";
      this.lblSpotNetChange.Size = size4;
      this.lblSpotNetChange.StyleController = this.lcMain;
      this.lblSpotNetChange.TabIndex = 22;
      // 
      // lblSpotLTP
      // 
      this.lblSpotLTP.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblSpotLTP.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblSpotLTP.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblSpotLTP.FormatString = "{0:#,#0.00}";
      // Right column, row 5: 68 + 2 = 70.
      this.lblSpotLTP.Location = new System.Drawing.Point(448, 70);
      this.lblSpotLTP.Name = "lblSpotLTP";
      this.lblSpotLTP.Size = size4;
      this.lblSpotLTP.StyleController = this.lcMain;
      this.lblSpotLTP.TabIndex = 21;
      this.lblSpotLTP.Text = "0.00";
      // 
      // lblNetChangePercentage
      // 
      this.lblNetChangePercentage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblNetChangePercentage.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblNetChangePercentage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblNetChangePercentage.FormatString = "{0:#,#0.00}";
      // Right column, row 4 (51 + 2 = 53); SetDataSource later fixes this label's pattern at
      // "{0:###0.00}" whatever the language setting.
      this.lblNetChangePercentage.Location = new System.Drawing.Point(448, 53);
      this.lblNetChangePercentage.Name = "lblNetChangePercentage";
      this.lblNetChangePercentage.Size = size4;
      this.lblNetChangePercentage.StyleController = this.lcMain;
      this.lblNetChangePercentage.TabIndex = 20;
      this.lblNetChangePercentage.Text = "0";
      // 
      // lblNetchange
      // 
      this.lblNetchange.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblNetchange.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblNetchange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblNetchange.FormatString = "{0:#,#0}";
      // Right column, row 3: 34 + 2 = 36.
      this.lblNetchange.Location = new System.Drawing.Point(448, 36);
      this.lblNetchange.Name = "lblNetchange";
      this.lblNetchange.Size = size4;
      this.lblNetchange.StyleController = this.lcMain;
      this.lblNetchange.TabIndex = 19;
      this.lblNetchange.Text = "0";
      // 
      // lblAvgTrdPrice
      // 
      this.lblAvgTrdPrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblAvgTrdPrice.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblAvgTrdPrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblAvgTrdPrice.FormatString = "{0:#,#0.00}";
      // Right column, row 2: 17 + 2 = 19.
      this.lblAvgTrdPrice.Location = new System.Drawing.Point(448, 19);
      this.lblAvgTrdPrice.Name = "lblAvgTrdPrice";
      this.lblAvgTrdPrice.Size = size4;
      this.lblAvgTrdPrice.StyleController = this.lcMain;
      this.lblAvgTrdPrice.TabIndex = 18;
      this.lblAvgTrdPrice.Text = "0.00";
      // 
      // lblSpotClose
      // 
      this.lblSpotClose.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblSpotClose.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblSpotClose.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblSpotClose.FormatString = "{0:#,#0.00}";
      // Middle column, row 6: 176 + 85 = 261 and 85 + 2 = 87.
      this.lblSpotClose.Location = new System.Drawing.Point(261, 87);
      this.lblSpotClose.Name = "lblSpotClose";
      this.lblSpotClose.Size = size5;
      this.lblSpotClose.StyleController = this.lcMain;
      this.lblSpotClose.TabIndex = 17;
      this.lblSpotClose.Text = "0.00";
      // 
      // lblLastTrdTime
      // 
      this.lblLastTrdTime.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblLastTrdTime.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblLastTrdTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      // HH:mm:ss is the .NET 24-hour time pattern, so a trade at 2:05:09 PM reads 14:05:09 and no
      // date is shown.
      this.lblLastTrdTime.FormatString = "HH:mm:ss";
      // Middle column, row 5 (68 + 2 = 70); no Text is set, so the label stays blank until a value
      // is bound.
      this.lblLastTrdTime.Location = new System.Drawing.Point(261, 70);
      this.lblLastTrdTime.Name = "lblLastTrdTime";
      this.lblLastTrdTime.Size = size5;
      this.lblLastTrdTime.StyleController = this.lcMain;
      this.lblLastTrdTime.TabIndex = 16;
      // 
      // lblCircutLow
      // 
      this.lblCircutLow.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblCircutLow.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblCircutLow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblCircutLow.FormatString = "{0:#,#0.00}";
      // Middle column, row 4: 51 + 2 = 53.
      this.lblCircutLow.Location = new System.Drawing.Point(261, 53);
      this.lblCircutLow.Name = "lblCircutLow";
      this.lblCircutLow.Size = size5;
      this.lblCircutLow.StyleController = this.lcMain;
      this.lblCircutLow.TabIndex = 15;
      this.lblCircutLow.Text = "0.00";
      // 
      // lblCircutHigh
      // 
      this.lblCircutHigh.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblCircutHigh.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblCircutHigh.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblCircutHigh.FormatString = "{0:#,#0.00}";
      // Left column, row 4: 0 + 85 = 85 and 51 + 2 = 53.
      this.lblCircutHigh.Location = new System.Drawing.Point(85, 53);
      this.lblCircutHigh.Name = "lblCircutHigh";
      this.lblCircutHigh.Size = size6;
      this.lblCircutHigh.StyleController = this.lcMain;
      this.lblCircutHigh.TabIndex = 14;
      this.lblCircutHigh.Text = "0.00";
      // 
      // lbl52WeekLow
      // 
      this.lbl52WeekLow.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lbl52WeekLow.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lbl52WeekLow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lbl52WeekLow.FormatString = "{0:#,#0.00}";
      // Middle column, row 3: 34 + 2 = 36.
      this.lbl52WeekLow.Location = new System.Drawing.Point(261, 36);
      this.lbl52WeekLow.Name = "lbl52WeekLow";
      this.lbl52WeekLow.Size = size5;
      this.lbl52WeekLow.StyleController = this.lcMain;
      this.lbl52WeekLow.TabIndex = 13;
      this.lbl52WeekLow.Text = "0.00";
      // 
      // lblClosePrice
      // 
      this.lblClosePrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblClosePrice.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblClosePrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblClosePrice.FormatString = "{0:#,#0.00}";
      // Middle column, row 2: 17 + 2 = 19.
      this.lblClosePrice.Location = new System.Drawing.Point(261, 19);
      this.lblClosePrice.Name = "lblClosePrice";
      this.lblClosePrice.Size = size5;
      this.lblClosePrice.StyleController = this.lcMain;
      this.lblClosePrice.TabIndex = 12;
      this.lblClosePrice.Text = "0.00";
      // 
      // lblPreviousClosePrice
      // 
      this.lblPreviousClosePrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblPreviousClosePrice.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblPreviousClosePrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblPreviousClosePrice.FormatString = "{0:#,#0.00}";
      // These coordinates repeat Close Price's, but the label is drawn in its layout item's cell,
      // which sits at (176, 102) below Spot Close.
      this.lblPreviousClosePrice.Location = new System.Drawing.Point(261, 19);
      this.lblPreviousClosePrice.Name = "lblPreviousClosePrice";
      this.lblPreviousClosePrice.Size = size5;
      this.lblPreviousClosePrice.StyleController = this.lcMain;
      this.lblPreviousClosePrice.TabIndex = 12;
      this.lblPreviousClosePrice.Text = "0.00";
      // 
      // lblLastTrdPrice
      // 
      this.lblLastTrdPrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblLastTrdPrice.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblLastTrdPrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblLastTrdPrice.FormatString = "{0:#,#0.00}";
      // Right column, row 1: 363 + 85 = 448 and 0 + 2 = 2.
      this.lblLastTrdPrice.Location = new System.Drawing.Point(448, 2);
      this.lblLastTrdPrice.Name = "lblLastTrdPrice";
      this.lblLastTrdPrice.Size = size4;
      this.lblLastTrdPrice.StyleController = this.lcMain;
      this.lblLastTrdPrice.TabIndex = 11;
      this.lblLastTrdPrice.Text = "0.00";
      // 
      // lblLowPrice
      // 
      this.lblLowPrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblLowPrice.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblLowPrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblLowPrice.FormatString = "{0:#,#0.00}";
      // Middle column, row 1: 176 + 85 = 261 and 0 + 2 = 2.
      this.lblLowPrice.Location = new System.Drawing.Point(261, 2);
      this.lblLowPrice.Name = "lblLowPrice";
      this.lblLowPrice.Size = size5;
      this.lblLowPrice.StyleController = this.lcMain;
      this.lblLowPrice.TabIndex = 10;
      this.lblLowPrice.Text = "0.00";
      // 
      // lblSpotOpen
      // 
      this.lblSpotOpen.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblSpotOpen.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblSpotOpen.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblSpotOpen.FormatString = "{0:#,#0.00}";
      // Left column, bottom row: 85 + 2 = 87.
      this.lblSpotOpen.Location = new System.Drawing.Point(85, 87);
      this.lblSpotOpen.Name = "lblSpotOpen";
      this.lblSpotOpen.Size = size6;
      this.lblSpotOpen.StyleController = this.lcMain;
      this.lblSpotOpen.TabIndex = 9;
      this.lblSpotOpen.Text = "0.00";
      // 
      // lblVolume
      // 
      this.lblVolume.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblVolume.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblVolume.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      // Whole numbers with group separators, e.g. 1234567 shows as 1,234,567 with a comma
      // separator; SetDataSource never reassigns this label's pattern, so it stays in effect.
      this.lblVolume.FormatString = "{0:#,#0}";
      // Left column, row 5: 68 + 2 = 70.
      this.lblVolume.Location = new System.Drawing.Point(85, 70);
      this.lblVolume.Name = "lblVolume";
      this.lblVolume.Size = size6;
      this.lblVolume.StyleController = this.lcMain;
      this.lblVolume.TabIndex = 8;
      this.lblVolume.Text = "0";
      // 
      // lbl52WeekHigh
      // 
      this.lbl52WeekHigh.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lbl52WeekHigh.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lbl52WeekHigh.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lbl52WeekHigh.FormatString = "{0:#,#0.00}";
      // Left column, row 3: 34 + 2 = 36.
      this.lbl52WeekHigh.Location = new System.Drawing.Point(85, 36);
      this.lbl52WeekHigh.Name = "lbl52WeekHigh";
      this.lbl52WeekHigh.Size = size6;
      this.lbl52WeekHigh.StyleController = this.lcMain;
      this.lbl52WeekHigh.TabIndex = 6;
      this.lbl52WeekHigh.Text = "0.00";
      // 
      // lblOpenPrice
      // 
      this.lblOpenPrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblOpenPrice.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblOpenPrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblOpenPrice.FormatString = "{0:#,#0.00}";
      // Left column, row 2: 17 + 2 = 19.
      this.lblOpenPrice.Location = new System.Drawing.Point(85, 19);
      this.lblOpenPrice.Name = "lblOpenPrice";
      this.lblOpenPrice.Size = size6;
      this.lblOpenPrice.StyleController = this.lcMain;
      this.lblOpenPrice.TabIndex = 5;
      this.lblOpenPrice.Text = "0.00";
      // 
      // lblHighPrice
      // 
      this.lblHighPrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblHighPrice.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblHighPrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblHighPrice.FormatString = "{0:#,#0.00}";
      // Left column, row 1: (85, 2) inside the cell that starts at the origin.
      this.lblHighPrice.Location = new System.Drawing.Point(85, 2);
      this.lblHighPrice.Name = "lblHighPrice";
      this.lblHighPrice.Size = size6;
      this.lblHighPrice.StyleController = this.lcMain;
      this.lblHighPrice.TabIndex = 4;
      this.lblHighPrice.Text = "0.00";
      // 
      // lcGrpMain
      // 
      this.lcGrpMain.CustomizationFormText = "lcGrpMain";
      this.lcGrpMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      // The root group draws no border and, further down, no caption, so only the items inside it
      // are visible.
      this.lcGrpMain.GroupBordersVisible = false;
      // All 21 items (19 captioned fields and 2 spacers) go into the root group at once; their
      // cells come from the Location and Size each item gets below.
      this.lcGrpMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcHighPrice,
            this.lcOpenPrice,
            this.lc52WeekHigh,
            this.lcVolume,
            this.lcSpotOpen,
            this.lcLowPrice,
            this.lcLastTrdPrice,
            this.lcClosePrice,
            this.lcPreviousClosePrice,
            this.lc52WeekLow,
            this.lcCircutHigh,
            this.lcCircutLow,
            this.lcLastTrdTime,
            this.lcSpotClose,
            this.lcAvgTrdPrice,
            this.lcNetchange,
            this.lcNetChangePercentage,
            this.lcSpotLTP,
            this.lcSpotNetChange,
            this.emptySpaceItem1,
            this.emptySpaceItem2});
      this.lcGrpMain.Location = point1;
      this.lcGrpMain.Name = "lcGrpMain";
      this.lcGrpMain.Padding = padding1;
      // The root group covers the full 549×120 area, the same size as lcMain.
      this.lcGrpMain.Size = new System.Drawing.Size(549, 120);
      this.lcGrpMain.Text = "lcGrpMain";
      this.lcGrpMain.TextVisible = false;
      // 
      // lcHighPrice
      // 
      this.lcHighPrice.Control = this.lblHighPrice;
      this.lcHighPrice.CustomizationFormText = "High Price";
      this.lcHighPrice.Location = point1;
      this.lcHighPrice.Name = "lcHighPrice";
      // Left column, row 1: size8 gives a 156×17 cell at the origin.
      this.lcHighPrice.Size = size8;
      this.lcHighPrice.Text = "High Price";
      this.lcHighPrice.TextSize = size2;
      this.lcHighPrice.TrimClientAreaToControl = false;
      // 
      // lcOpenPrice
      // 
      this.lcOpenPrice.Control = this.lblOpenPrice;
      this.lcOpenPrice.CustomizationFormText = "Open Price";
      // Left column, row 2 starts one 17 px row down.
      this.lcOpenPrice.Location = new System.Drawing.Point(0, 17);
      this.lcOpenPrice.Name = "lcOpenPrice";
      this.lcOpenPrice.Size = size8;
      this.lcOpenPrice.Text = "Open Price";
      this.lcOpenPrice.TextLocation = DevExpress.Utils.Locations.Left;
      this.lcOpenPrice.TextSize = size2;
      // 
      // lc52WeekHigh
      // 
      this.lc52WeekHigh.Control = this.lbl52WeekHigh;
      this.lc52WeekHigh.CustomizationFormText = "52 Week High";
      // Left column, row 3: 2 × 17 = 34.
      this.lc52WeekHigh.Location = new System.Drawing.Point(0, 34);
      this.lc52WeekHigh.Name = "lc52WeekHigh";
      this.lc52WeekHigh.Size = size8;
      this.lc52WeekHigh.Text = "52 Week High";
      this.lc52WeekHigh.TextSize = size2;
      // 
      // lcVolume
      // 
      this.lcVolume.Control = this.lblVolume;
      this.lcVolume.CustomizationFormText = "Volume";
      // Left column, row 5; row 4 at y = 51 is Circuit High, set further down, so the order of
      // these blocks does not follow the visual order.
      this.lcVolume.Location = new System.Drawing.Point(0, 68);
      this.lcVolume.Name = "lcVolume";
      this.lcVolume.Size = size8;
      this.lcVolume.Text = "Volume ";
      this.lcVolume.TextSize = size2;
      // 
      // lcSpotOpen
      // 
      this.lcSpotOpen.Control = this.lblSpotOpen;
      this.lcSpotOpen.CustomizationFormText = "Spot Open";
      // (0, 85) is the left column's bottom cell.
      this.lcSpotOpen.Location = new System.Drawing.Point(0, 85);
      this.lcSpotOpen.Name = "lcSpotOpen";
      // The Spot Open and Spot NetChange items are 35 high instead of 17, so they fill the
      // remaining height down to 120.
      this.lcSpotOpen.Size = new System.Drawing.Size(156, 35);
      this.lcSpotOpen.Text = "Spot Open";
      this.lcSpotOpen.TextSize = size2;
      // 
      // lcLowPrice
      // 
      this.lcLowPrice.Control = this.lblLowPrice;
      this.lcLowPrice.CustomizationFormText = "Low Price";
      // The middle column starts right after the first spacer: 156 + 20 = 176.
      this.lcLowPrice.Location = new System.Drawing.Point(176, 0);
      this.lcLowPrice.Name = "lcLowPrice";
      this.lcLowPrice.Size = size3;
      this.lcLowPrice.Text = "Low Price";
      this.lcLowPrice.TextSize = size2;
      // 
      // lcLastTrdPrice
      // 
      this.lcLastTrdPrice.Control = this.lblLastTrdPrice;
      this.lcLastTrdPrice.CustomizationFormText = "Last Trd.Price";
      // The right column starts after the second spacer: 343 + 20 = 363, where 343 = 176 + 167.
      this.lcLastTrdPrice.Location = new System.Drawing.Point(363, 0);
      this.lcLastTrdPrice.Name = "lcLastTrdPrice";
      this.lcLastTrdPrice.Size = size7;
      this.lcLastTrdPrice.Text = "Last Trd.Price";
      this.lcLastTrdPrice.TextSize = size2;
      // 
      // lcClosePrice
      // 
      this.lcClosePrice.Control = this.lblClosePrice;
      this.lcClosePrice.CustomizationFormText = "Close Price";
      // Middle column, row 2.
      this.lcClosePrice.Location = new System.Drawing.Point(176, 17);
      this.lcClosePrice.Name = "lcClosePrice";
      this.lcClosePrice.Size = size3;
      this.lcClosePrice.Text = "Close Price";
      this.lcClosePrice.TextSize = size2;
      // 
      // lcPreviousClosePrice
      // 
      this.lcPreviousClosePrice.Control = this.lblPreviousClosePrice;
      this.lcPreviousClosePrice.CustomizationFormText = "Previous Close Price";
      // Previous close sits below the spot close item at (176, 102) and fills the height down to 120.
      this.lcPreviousClosePrice.Location = new System.Drawing.Point(176, 102);
      this.lcPreviousClosePrice.Name = "lcPreviousClosePrice";
      this.lcPreviousClosePrice.Size = new System.Drawing.Size(167, 18);
      this.lcPreviousClosePrice.Text = "Previous Close Price";
      this.lcPreviousClosePrice.TextSize = size2;
      // 
      // lc52WeekLow
      // 
      this.lc52WeekLow.Control = this.lbl52WeekLow;
      this.lc52WeekLow.CustomizationFormText = "52 Week Low";
      // Middle column, row 3.
      this.lc52WeekLow.Location = new System.Drawing.Point(176, 34);
      this.lc52WeekLow.Name = "lc52WeekLow";
      this.lc52WeekLow.Size = size3;
      this.lc52WeekLow.Text = "52 Week Low";
      this.lc52WeekLow.TextSize = size2;
      // 
      // lcCircutHigh
      // 
      this.lcCircutHigh.Control = this.lblCircutHigh;
      this.lcCircutHigh.CustomizationFormText = "Circut High";
      // Left column, row 4, level with Circuit Low at (176, 51).
      this.lcCircutHigh.Location = new System.Drawing.Point(0, 51);
      this.lcCircutHigh.Name = "lcCircutHigh";
      this.lcCircutHigh.Size = size8;
      this.lcCircutHigh.Text = "Circut High";
      this.lcCircutHigh.TextSize = size2;
      // 
      // lcCircutLow
      // 
      this.lcCircutLow.Control = this.lblCircutLow;
      this.lcCircutLow.CustomizationFormText = "Circut Low";
      // Middle column, row 4.
      this.lcCircutLow.Location = new System.Drawing.Point(176, 51);
      this.lcCircutLow.Name = "lcCircutLow";
      this.lcCircutLow.Size = size3;
      this.lcCircutLow.Text = "Circut Low";
      this.lcCircutLow.TextSize = size2;
      // 
      // lcLastTrdTime
      // 
      this.lcLastTrdTime.Control = this.lblLastTrdTime;
      this.lcLastTrdTime.CustomizationFormText = "Last Trd Time";
      // Middle column, row 5.
      this.lcLastTrdTime.Location = new System.Drawing.Point(176, 68);
      this.lcLastTrdTime.Name = "lcLastTrdTime";
      this.lcLastTrdTime.Size = size3;
      this.lcLastTrdTime.Text = "Last Trd. Time";
      this.lcLastTrdTime.TextSize = size2;
      // 
      // lcSpotClose
      // 
      this.lcSpotClose.Control = this.lblSpotClose;
      this.lcSpotClose.CustomizationFormText = "Spot Close";
      // Middle column, row 6; this item is only 17 high, which leaves y = 102 to 120 for the
      // previous-close item below it.
      this.lcSpotClose.Location = new System.Drawing.Point(176, 85);
      this.lcSpotClose.Name = "lcSpotClose";
      this.lcSpotClose.Size = size3;
      this.lcSpotClose.Text = "Spot Close";
      this.lcSpotClose.TextSize = size2;
      // 
      // lcAvgTrdPrice
      // 
      this.lcAvgTrdPrice.Control = this.lblAvgTrdPrice;
      this.lcAvgTrdPrice.CustomizationFormText = "Avg Trd Price";
      // Right column, row 2.
      this.lcAvgTrdPrice.Location = new System.Drawing.Point(363, 17);
      this.lcAvgTrdPrice.Name = "lcAvgTrdPrice";
      this.lcAvgTrdPrice.Size = size7;
      this.lcAvgTrdPrice.Text = "Avg. Trd. Price";
      this.lcAvgTrdPrice.TextSize = size2;
      // 
      // lcNetchange
      // 
      this.lcNetchange.Control = this.lblNetchange;
      this.lcNetchange.CustomizationFormText = "Net Change*";
      // Right column, row 3.
      this.lcNetchange.Location = new System.Drawing.Point(363, 34);
      this.lcNetchange.Name = "lcNetchange";
      this.lcNetchange.Size = size7;
      this.lcNetchange.Text = "Net Change*";
      this.lcNetchange.TextSize = size2;
      // 
      // lcNetChangePercentage
      // 
      this.lcNetChangePercentage.Control = this.lblNetChangePercentage;
      this.lcNetChangePercentage.CustomizationFormText = "Net Change %";
      // Right column, row 4.
      this.lcNetChangePercentage.Location = new System.Drawing.Point(363, 51);
      this.lcNetChangePercentage.Name = "lcNetChangePercentage";
      this.lcNetChangePercentage.Size = size7;
      this.lcNetChangePercentage.Text = "Net Change %";
      this.lcNetChangePercentage.TextSize = size2;
      // 
      // lcSpotLTP
      // 
      this.lcSpotLTP.Control = this.lblSpotLTP;
      this.lcSpotLTP.CustomizationFormText = "Spot LTP";
      // Right column, row 5.
      this.lcSpotLTP.Location = new System.Drawing.Point(363, 68);
      this.lcSpotLTP.Name = "lcSpotLTP";
      this.lcSpotLTP.Size = size7;
      this.lcSpotLTP.Text = "Spot LTP";
      this.lcSpotLTP.TextSize = size2;
      // 
      // lcSpotNetChange
      // 
      this.lcSpotNetChange.Control = this.lblSpotNetChange;
      this.lcSpotNetChange.CustomizationFormText = "Spot NetChange";
      // (363, 85) is the right column's bottom cell; its 186 px width reaches the right edge,
      // since 363 + 186 = 549.
      this.lcSpotNetChange.Location = new System.Drawing.Point(363, 85);
      this.lcSpotNetChange.Name = "lcSpotNetChange";
      this.lcSpotNetChange.Size = new System.Drawing.Size(186, 35);
      this.lcSpotNetChange.Text = "Spot NetChange";
      this.lcSpotNetChange.TextSize = size2;
      // 
      // emptySpaceItem1
      // 
      this.emptySpaceItem1.AllowHotTrack = false;
      this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
      // The first spacer fills the gap between the left column, which ends at 156, and the middle
      // column, which starts at 176, over the full 120 px height.
      this.emptySpaceItem1.Location = new System.Drawing.Point(156, 0);
      // Equal minimum and maximum widths of 20 fix the spacer's width when the control is resized;
      // under DevExpress's convention the maximum height of 0 leaves the height unbounded, and the
      // minimum height of 10 keeps the spacer from collapsing.
      this.emptySpaceItem1.MaxSize = new System.Drawing.Size(20, 0);
      this.emptySpaceItem1.MinSize = new System.Drawing.Size(20, 10);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size(20, 120);
      // Custom constraints make the layout apply the MinSize and MaxSize set above instead of its
      // default sizing.
      this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.emptySpaceItem1.Text = "emptySpaceItem1";
      this.emptySpaceItem1.TextSize = size1;
      // 
      // emptySpaceItem2
      // 
      this.emptySpaceItem2.AllowHotTrack = false;
      this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
      // The second spacer starts where the middle column ends (176 + 167 = 343) and runs up to the
      // right column at 363.
      this.emptySpaceItem2.Location = new System.Drawing.Point(343, 0);
      this.emptySpaceItem2.MaxSize = new System.Drawing.Size(20, 0);
      this.emptySpaceItem2.MinSize = new System.Drawing.Size(20, 10);
      this.emptySpaceItem2.Name = "emptySpaceItem2";
      this.emptySpaceItem2.Size = new System.Drawing.Size(20, 120);
      this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.emptySpaceItem2.Text = "emptySpaceItem2";
      this.emptySpaceItem2.TextSize = size1;
      // 
      // MarketDepthDetails
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      // lcMain is the user control's only direct child, so every label reaches the screen through
      // it.
      this.Controls.Add(this.lcMain);
      this.Name = "MarketDepthDetails";
      // This matches lcMain's design size, so Fill docking starts without any stretching.
      this.Size = new System.Drawing.Size(549, 120);
      ((System.ComponentModel.ISupportInitialize)(this.lcMain)).EndInit();
      // ResumeLayout(false) lifts the suspension without forcing an immediate layout pass; the
      // EndInit calls that follow complete each item's deferred initialization.
      this.lcMain.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.lcGrpMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcHighPrice)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcOpenPrice)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc52WeekHigh)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcVolume)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcSpotOpen)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcLowPrice)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcLastTrdPrice)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcClosePrice)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcPreviousClosePrice)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc52WeekLow)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcCircutHigh)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcCircutLow)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcLastTrdTime)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcSpotClose)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcAvgTrdPrice)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcNetchange)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcNetChangePercentage)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcSpotLTP)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcSpotNetChange)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
      // The user control's own layout resumes last, also without an immediate pass, so layout runs
      // on the next request, for example when the control is shown or resized.
      this.ResumeLayout(false);

    }
  }
}

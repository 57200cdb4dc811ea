/*
 * A user control that lists response codes and their descriptions in a two-column grid filled from
 * an XML file under the application's startup folder. The constructor builds the designer
 * controls, applies cached grid settings, binds the data and wires the print handlers, in that
 * order. Pressing the print button opens a landscape print preview of the grid, and every printed
 * page gets a title header and a footer showing the user code, the time and the page count.
 */
#region Includes
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Dapfor.Net.Ui;
using DevExpress.XtraEditors;
using FenbeNor.BaseControls.Controls;
using FenbeNor.BaseUI.Properties;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;

#endregion

namespace FenbeNor.BaseUI.Common
{
	/// <summary>
	/// Summary description for ErrorCodes.
	/// </summary>
	public class ErrorCodes : XtraUserControl
	{
		private System.ComponentModel.IContainer components;
		private TxLayoutControl txLayoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private TxGrid grdErrorCode;
		private DevExpress.XtraLayout.LayoutControlItem layGrid;
		/// <summary>
		/// Its layout row is hidden unless the control is built with the boolean constructor and
		/// true is passed.
		/// </summary>
		private CommandButton cmdPrint;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

		/// <summary>
		/// InitializeComponent must run first because ProcessResources and the lines below use the
		/// grid and layout items it creates.
		/// </summary>
		public ErrorCodes()
		{
			InitializeComponent();
			ProcessResources();

			// The path is built by adding a backslash-separated suffix to Application.StartupPath,
			// so it follows the Windows path format.
			grdErrorCode.DataSource = CacheManager.CacheManager.LoadResponseCodeDB(Application.StartupPath + @"\CFG\DataSource\ResponseCodes.xml");
			cmdPrint.Click += cmdPrint_Click;
			grdErrorCode.PrintPage += OnPrintPage;

			layoutControlItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
		}

		/// <summary>
		/// The default constructor runs first and hides the print row, so only a true argument
		/// changes anything here.
		/// </summary>
		public ErrorCodes(bool Options)
			: this()
		{
			if (Options)
				layoutControlItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			else
				layoutControlItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
		}

		/// <summary>
		/// The settings lookup sits outside the try, so an exception from it reaches the caller.
		/// Any exception after it is swallowed, which leaves the remaining settings unapplied with
		/// no report.
		/// </summary>
		private void ProcessResources()
		{
			GridSettingsMaster objGrdSettings = CacheManager.CacheManager.GetGridSettings("ErrorCodes");

			try
			{
				// A saved layout is restored only if the file exists, and it is applied before the
				// cached settings below.
				if (System.IO.File.Exists(Application.StartupPath + @"\CFG\Layout\ErrorCodes.xml"))
				{
					grdErrorCode.RestoreLayout(Application.StartupPath + @"\CFG\Layout\ErrorCodes.xml", null);
				}

				grdErrorCode.PattrenHighlightSettings = objGrdSettings.PattrenSettings;
				grdErrorCode.GridSettings = objGrdSettings.GridHeaderSettings;
				grdErrorCode.ColumnSettings = objGrdSettings.ColumnSettings;

				grdErrorCode.EnableLayoutChangeNotification = objGrdSettings.LayoutChangeWarning;
				grdErrorCode.LayoutChangeWarningCaptionResID = objGrdSettings.WarningMsgCaptionResID;
				grdErrorCode.LayoutChangeWarningResID = objGrdSettings.WarningMsgResID;
				grdErrorCode.ToolTipFieldList = objGrdSettings.TooltipFields;
				grdErrorCode.EnableToolTip = objGrdSettings.EnableToolTip;
				grdErrorCode.EnableBaloonToolTip = objGrdSettings.EnableBaloonToolTip;
				grdErrorCode.SearchField = objGrdSettings.SearchField;
				grdErrorCode.SearchType = objGrdSettings.SearchType;
				grdErrorCode.MatchType = objGrdSettings.MatchType;
				grdErrorCode.Selection.MultipleEnabled = false;

				// The application-wide fonts are used only when both are set. If either is null,
				// both fonts come from the grid's own settings.
				if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null &&
					CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
				{
					foreach (Header objHeader in grdErrorCode.Headers)
					{
						objHeader.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
						objHeader.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
					}
				}
				else
				{
					foreach (Header objHeader in grdErrorCode.Headers)
					{
						objHeader.Appearance.RowFont = objGrdSettings.GridFont;
						objHeader.Appearance.ColumnCaptionFont = objGrdSettings.GridHeaderFont;
					}
				}

				grdErrorCode.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;

				grdErrorCode.ShowNegative = objGrdSettings.ShowNegative;

				grdErrorCode.HeaderAutoStrech = objGrdSettings.HeaderAutoStrech;

				grdErrorCode.UpdateHeaderSettings();
			}
			catch { }
			finally
			{
				objGrdSettings = null;
			}
		}

		/// <summary>
		/// Page options are set again on every click. The preview dialog is modal, owned by this
		/// control, and disposed once it closes.
		/// </summary>
		private void cmdPrint_Click(object sender, EventArgs e)
		{
			grdErrorCode.PrintSettings.PageSettings.Landscape = true;
			grdErrorCode.PrintSettings.PrintHeader = true;
			grdErrorCode.PrintSettings.RepeatHeader = true;
			grdErrorCode.PrintSettings.PrintRowSelector = false;
			grdErrorCode.PrintSettings.RepeatRowSelector = false;

			using (PrintPreviewDialog objPrintPreviewDialog = new PrintPreviewDialog())
			{
				objPrintPreviewDialog.Document = grdErrorCode.PrintDocument;
				objPrintPreviewDialog.ShowDialog(this);
			}
		}

		private void OnPrintPage(object sender, PrintGridPageEventArgs e)
		{
			// The header box fills the top margin. For example, with PageBounds.Y 0 and
			// MarginBounds.Y 100 it is 100 high, and Inflate(0, -10) shrinks it to y 10, height
			// 80.
			Rectangle headerRect = new Rectangle(e.MarginBounds.X, e.PageBounds.Y, e.MarginBounds.Width, e.MarginBounds.Y - e.PageBounds.Y);

			using (StringFormat strFormat = new StringFormat())
			{
				headerRect.Inflate(0, -10);

				strFormat.LineAlignment = StringAlignment.Far;
				strFormat.Alignment = StringAlignment.Center;

				// If the control has no parent, an empty title is drawn.
				string sTitle = this.Parent != null ? this.Parent.Text : string.Empty;
				e.Graphics.DrawString(sTitle, SystemFonts.MenuFont, SystemBrushes.GrayText, headerRect, strFormat);
			}

			// The footer box runs from the bottom margin to the page bottom and is shrunk by 10 at
			// the top and bottom, like the header.
			Rectangle footerRect = new Rectangle(e.MarginBounds.X, e.MarginBounds.Bottom, e.MarginBounds.Width, e.PageBounds.Bottom - e.MarginBounds.Bottom);

			using (StringFormat strFormat = new StringFormat())
			{
				footerRect.Inflate(0, -10);

				strFormat.LineAlignment = StringAlignment.Near;
				strFormat.Alignment = StringAlignment.Center;

				// The time is taken when each page is drawn, so pages may show different times.
				e.Graphics.DrawString(string.Format("Trader ID : {0}\nDateTime : {1}\nPage {2} of {3}", CacheManager.CacheManager.UserContext.UserCode, DateTime.Now.ToString(), e.PageNumber, e.PagesCount), SystemFonts.MenuFont, SystemBrushes.GrayText, footerRect, strFormat);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// This runs before the disposing check, so it runs whether or not disposing is true.
			CacheManager.CacheManager.DisposeAllChilds(this);

			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Dapfor.Net.Ui.Header header1 = new Dapfor.Net.Ui.Header();
            Dapfor.Net.Ui.Column column1 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column2 = new Dapfor.Net.Ui.Column();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmdPrint = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.grdErrorCode = new FenbeNor.BaseControls.Controls.TxGrid();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layGrid = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdErrorCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.cmdPrint);
            this.txLayoutControl1.Controls.Add(this.grdErrorCode);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(804, 125, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(509, 341);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // cmdPrint
            // 
            this.cmdPrint.Image = global::FenbeNor.BaseUI.Properties.Resources.print;
            this.cmdPrint.Location = new System.Drawing.Point(2, 317);
            this.cmdPrint.MaximumSize = new System.Drawing.Size(20, 20);
            this.cmdPrint.MinimumSize = new System.Drawing.Size(25, 20);
            this.cmdPrint.Name = "cmdPrint";
            this.cmdPrint.Size = new System.Drawing.Size(25, 20);
            this.cmdPrint.StyleController = this.txLayoutControl1;
            this.cmdPrint.TabIndex = 2;
            // 
            // grdErrorCode
            // 
            this.grdErrorCode.Appearance.HorizontalLines = true;
            this.grdErrorCode.Appearance.VerticalLines = true;
            this.grdErrorCode.AutoAdjustRowHeight = true;
            this.grdErrorCode.DataConnection.AllowNew = false;
            this.grdErrorCode.EnableBaloonToolTip = true;
            this.grdErrorCode.EnableLayoutChangeNotification = false;
            this.grdErrorCode.EnableOneTimeSort = false;
            this.grdErrorCode.EnablePattrenNotification = false;
            this.grdErrorCode.EnableToolTip = false;
            this.grdErrorCode.ExportFieldDelimiter = ",";
            this.grdErrorCode.ExportFieldWrapper = "\"";
            this.grdErrorCode.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Movable;
            this.grdErrorCode.HeaderAutoStrech = false;
            column1.Id = "ResponseCode";
            column1.Name = "Response Code";
            column1.Width = 87;
            column2.Id = "Description";
            column2.Name = "Description";
            column2.Width = 417;
            header1.Columns.Add(column1);
            header1.Columns.Add(column2);
            header1.Configurable = false;
            this.grdErrorCode.Headers.Add(header1);
            this.grdErrorCode.HideHeaderMenu = false;
            this.grdErrorCode.HideScroolBars = false;
            this.grdErrorCode.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.None;
            this.grdErrorCode.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Default;
            this.grdErrorCode.Highlighting.Enabled = false;
            this.grdErrorCode.Highlighting.Fading = false;
            this.grdErrorCode.LayoutChanged = false;
            this.grdErrorCode.LayoutChangeWarningCaptionResID = null;
            this.grdErrorCode.LayoutChangeWarningResID = null;
            this.grdErrorCode.LayoutFilePath = null;
            this.grdErrorCode.Location = new System.Drawing.Point(2, 2);
            this.grdErrorCode.MatchType = FenbeNor.ObjectFactory.SearchMatchType.StartsWith;
            this.grdErrorCode.Name = "grdErrorCode";
            this.grdErrorCode.NotifyRowChange = false;
            this.grdErrorCode.RegularExpression = null;
            this.grdErrorCode.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.grdErrorCode.SearchField = null;
            this.grdErrorCode.ShowNegative = true;
            this.grdErrorCode.ShowZeroValue = true;
            this.grdErrorCode.Size = new System.Drawing.Size(505, 311);
            this.grdErrorCode.TabIndex = 4;
            this.grdErrorCode.Text = "txGrid1";
            this.grdErrorCode.TreatTabAsNextRowNavigation = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cmdPrint;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 315);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(509, 26);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layGrid,
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(509, 341);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layGrid
            // 
            this.layGrid.Control = this.grdErrorCode;
            this.layGrid.CustomizationFormText = "layGrid";
            this.layGrid.Location = new System.Drawing.Point(0, 0);
            this.layGrid.Name = "layGrid";
            this.layGrid.Size = new System.Drawing.Size(509, 315);
            this.layGrid.Text = "layGrid";
            this.layGrid.TextSize = new System.Drawing.Size(0, 0);
            this.layGrid.TextToControlDistance = 0;
            this.layGrid.TextVisible = false;
            // 
            // ErrorCodes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "ErrorCodes";
            this.Size = new System.Drawing.Size(509, 341);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdErrorCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrid)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

	}
}

namespace FenbeNor.BaseUI.Market
{
    public partial class Positions : DevExpress.XtraEditors.XtraUserControl, FenbeNor.Interfaces.IPersistentWidget
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            lcMain = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            label2 = new FenbeNor.BaseControls.Controls.Label(components);
            cmbLinkColor = new FenbeNor.BaseControls.Controls.TxLinkControl();
            label1 = new FenbeNor.BaseControls.Controls.Label(components);
            EQPositionPLV = new FenbeNor.BaseControls.Controls.TxGrid();
            EQPositionOV = new FenbeNor.BaseControls.Controls.TxGrid();
            objPrintControl = new FenbeNor.BaseUI.Common.HeaderOrderBookSettings();
            positionHeader1 = new FenbeNor.BaseUI.Common.PositionHeader();
            EQPositionTV = new FenbeNor.BaseControls.Controls.TxGrid();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layInvestorControl = new DevExpress.XtraLayout.LayoutControlItem();
            layPrintControl = new DevExpress.XtraLayout.LayoutControlItem();
            lytOrderView = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            lytPLView = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            lcGrpTradeView = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            label3 = new FenbeNor.BaseControls.Controls.Label(components);
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(lcMain)).BeginInit();
            lcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cmbLinkColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(EQPositionPLV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(EQPositionOV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(EQPositionTV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layInvestorControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layPrintControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lytOrderView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lytPLView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lcGrpTradeView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).BeginInit();
            SuspendLayout();
            // 
            // lcMain
            // 
            lcMain.AllowCustomizationMenu = false;
            lcMain.Controls.Add(label3);
            lcMain.Controls.Add(label2);
            lcMain.Controls.Add(cmbLinkColor);
            lcMain.Controls.Add(label1);
            lcMain.Controls.Add(EQPositionPLV);
            lcMain.Controls.Add(EQPositionOV);
            lcMain.Controls.Add(objPrintControl);
            lcMain.Controls.Add(positionHeader1);
            lcMain.Controls.Add(EQPositionTV);
            lcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            lcMain.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2, layoutControlItem6, layoutControlItem7 });
            lcMain.Location = new System.Drawing.Point(0, 0);
            lcMain.Name = "lcMain";
            lcMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(355, 188, 300, 499);
            lcMain.OptionsFocus.EnableAutoTabOrder = false;
            lcMain.OptionsView.HighlightFocusedItem = true;
            lcMain.OptionsView.UseDefaultDragAndDropRendering = false;
            lcMain.Root = layoutControlGroup1;
            lcMain.Size = new System.Drawing.Size(970, 356);
            lcMain.TabIndex = 0;
            lcMain.Text = "txLayoutControl1";
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(2, 341);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(26, 13);
            label2.StyleController = lcMain;
            label2.TabIndex = 9;
            label2.Text = "Info2";
            // 
            // cmbLinkColor
            // 
            cmbLinkColor.EditValue = System.Drawing.Color.Empty;
            cmbLinkColor.Location = new System.Drawing.Point(670, 5);
            cmbLinkColor.Name = "cmbLinkColor";
            cmbLinkColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbLinkColor.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            cmbLinkColor.Properties.ShowColorDialog = false;
            cmbLinkColor.Properties.ShowCustomColors = false;
            cmbLinkColor.Properties.ShowSystemColors = false;
            cmbLinkColor.Size = new System.Drawing.Size(50, 20);
            cmbLinkColor.StyleController = lcMain;
            cmbLinkColor.TabIndex = 28;
            cmbLinkColor.TabStop = false;
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(2, 341);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(358, 13);
            label1.StyleController = lcMain;
            label1.TabIndex = 8;
            label1.Text = "CN :: CANCEL | DL :: DELIVERY | SQ :: SQUARE OFF *-Institutional Orders"; 
            // 
            // EQPositionPLV
            // 
            EQPositionPLV.Appearance.HorizontalLines = true;
            EQPositionPLV.Appearance.VerticalLines = true;
            EQPositionPLV.AutoAdjustRowHeight = true;
            EQPositionPLV.DataConnection.AllowNew = false;
            EQPositionPLV.EnableBaloonToolTip = true;
            EQPositionPLV.EnableLayoutChangeNotification = false;
            EQPositionPLV.EnableOneTimeSort = false;
            EQPositionPLV.EnablePattrenNotification = false;
            EQPositionPLV.EnableToolTip = false;
            EQPositionPLV.ExportFieldDelimiter = ",";
            EQPositionPLV.ExportFieldWrapper = "\"";
            EQPositionPLV.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Dynamic;
            EQPositionPLV.HeaderAutoStrech = false;
            EQPositionPLV.HideHeaderMenu = false;
            EQPositionPLV.HideScroolBars = false;
            EQPositionPLV.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.DoubleClick;
            EQPositionPLV.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Update;
            EQPositionPLV.Highlighting.Enabled = false;
            EQPositionPLV.Highlighting.Fading = false;
            EQPositionPLV.LayoutChanged = false;
            EQPositionPLV.LayoutChangeWarningCaptionResID = null;
            EQPositionPLV.LayoutChangeWarningResID = null;
            EQPositionPLV.LayoutFilePath = null;
            EQPositionPLV.Location = new System.Drawing.Point(5, 254);
            EQPositionPLV.MatchType = FenbeNor.ObjectFactory.SearchMatchType.Regularexpression;
            EQPositionPLV.Name = "EQPositionPLV";
            EQPositionPLV.NotifyRowChange = false;
            EQPositionPLV.RegularExpression = null;
            EQPositionPLV.RowChangeNotifyColor = System.Drawing.Color.Empty;
            EQPositionPLV.SearchField = null;
            EQPositionPLV.ShowNegative = true;
            EQPositionPLV.ShowZeroValue = true;
            EQPositionPLV.Size = new System.Drawing.Size(960, 80);
            EQPositionPLV.TabIndex = 7;
            EQPositionPLV.Text = "txGrid3";
            EQPositionPLV.TreatTabAsNextRowNavigation = false;
            // 
            // EQPositionOV
            // 
            EQPositionOV.Appearance.HorizontalLines = true;
            EQPositionOV.Appearance.VerticalLines = true;
            EQPositionOV.AutoAdjustRowHeight = true;
            EQPositionOV.DataConnection.AllowNew = false;
            EQPositionOV.EnableBaloonToolTip = true;
            EQPositionOV.EnableLayoutChangeNotification = false;
            EQPositionOV.EnableOneTimeSort = false;
            EQPositionOV.EnablePattrenNotification = false;
            EQPositionOV.EnableToolTip = false;
            EQPositionOV.ExportFieldDelimiter = ",";
            EQPositionOV.ExportFieldWrapper = "\"";
            EQPositionOV.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Dynamic;
            EQPositionOV.HeaderAutoStrech = false;
            EQPositionOV.HideHeaderMenu = false;
            EQPositionOV.HideScroolBars = false;
            EQPositionOV.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.DoubleClick;
            EQPositionOV.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Update;
            EQPositionOV.Highlighting.Enabled = false;
            EQPositionOV.Highlighting.Fading = false;
            EQPositionOV.LayoutChanged = false;
            EQPositionOV.LayoutChangeWarningCaptionResID = null;
            EQPositionOV.LayoutChangeWarningResID = null;
            EQPositionOV.LayoutFilePath = null;
            EQPositionOV.Location = new System.Drawing.Point(5, 151);
            EQPositionOV.MatchType = FenbeNor.ObjectFactory.SearchMatchType.Regularexpression;
            EQPositionOV.Name = "EQPositionOV";
            EQPositionOV.NotifyRowChange = false;
            EQPositionOV.RegularExpression = null;
            EQPositionOV.RowChangeNotifyColor = System.Drawing.Color.Empty;
            EQPositionOV.SearchField = null;
            EQPositionOV.ShowNegative = true;
            EQPositionOV.ShowZeroValue = true;
            EQPositionOV.Size = new System.Drawing.Size(960, 74);
            EQPositionOV.TabIndex = 6;
            EQPositionOV.Text = "txGrid2";
            EQPositionOV.TreatTabAsNextRowNavigation = false;
            // 
            // objPrintControl
            // 
            objPrintControl.Location = new System.Drawing.Point(667, 2);
            objPrintControl.MinimumSize = new System.Drawing.Size(121, 26);
            objPrintControl.Name = "objPrintControl";
            objPrintControl.Size = new System.Drawing.Size(301, 50);
            objPrintControl.TabIndex = 4;
            // 
            // positionHeader1
            // 
            positionHeader1.Location = new System.Drawing.Point(2, 2);
            positionHeader1.Name = "positionHeader1";
            positionHeader1.RequestObject = null;
            positionHeader1.RequestObjectType = FenbeNor.ObjectFactory.BookType.Funds;
            positionHeader1.Size = new System.Drawing.Size(661, 50);
            positionHeader1.TabIndex = 1;
            // 
            // EQPositionTV
            // 
            EQPositionTV.Appearance.HorizontalLines = true;
            EQPositionTV.Appearance.VerticalLines = true;
            EQPositionTV.AutoAdjustRowHeight = true;
            EQPositionTV.DataConnection.AllowNew = false;
            EQPositionTV.EnableBaloonToolTip = true;
            EQPositionTV.EnableLayoutChangeNotification = false;
            EQPositionTV.EnableOneTimeSort = false;
            EQPositionTV.EnablePattrenNotification = false;
            EQPositionTV.EnableToolTip = false;
            EQPositionTV.ExportFieldDelimiter = ",";
            EQPositionTV.ExportFieldWrapper = "\"";
            EQPositionTV.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Dynamic;
            EQPositionTV.HeaderAutoStrech = false;
            EQPositionTV.HideHeaderMenu = false;
            EQPositionTV.HideScroolBars = false;
            EQPositionTV.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.DoubleClick;
            EQPositionTV.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Update;
            EQPositionTV.Highlighting.Enabled = false;
            EQPositionTV.Highlighting.Fading = false;
            EQPositionTV.LayoutChanged = false;
            EQPositionTV.LayoutChangeWarningCaptionResID = null;
            EQPositionTV.LayoutChangeWarningResID = null;
            EQPositionTV.LayoutFilePath = null;
            EQPositionTV.Location = new System.Drawing.Point(4, 77);
            EQPositionTV.MatchType = FenbeNor.ObjectFactory.SearchMatchType.Regularexpression;
            EQPositionTV.Name = "EQPositionTV";
            EQPositionTV.NotifyRowChange = false;
            EQPositionTV.RegularExpression = null;
            EQPositionTV.RowChangeNotifyColor = System.Drawing.Color.Empty;
            EQPositionTV.SearchField = null;
            EQPositionTV.ShowNegative = true;
            EQPositionTV.ShowZeroValue = true;
            EQPositionTV.Size = new System.Drawing.Size(962, 46);
            EQPositionTV.TabIndex = 5;
            EQPositionTV.Text = "txGrid1";
            EQPositionTV.TreatTabAsNextRowNavigation = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = cmbLinkColor;
            layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            layoutControlItem2.Location = new System.Drawing.Point(665, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            layoutControlItem2.Size = new System.Drawing.Size(60, 54);
            layoutControlItem2.Text = "layoutControlItem2";
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextToControlDistance = 0;
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = label2;
            layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            layoutControlItem6.Location = new System.Drawing.Point(0, 339);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(970, 17);
            layoutControlItem6.Text = "layoutControlItem6";
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextToControlDistance = 0;
            layoutControlItem6.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layInvestorControl, layPrintControl, lytOrderView, lytPLView, lcGrpTradeView, layoutControlItem1 });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.Size = new System.Drawing.Size(970, 356);
            layoutControlGroup1.Text = "layoutControlGroup1";
            layoutControlGroup1.TextVisible = false;
            // 
            // layInvestorControl
            // 
            layInvestorControl.Control = positionHeader1;
            layInvestorControl.CustomizationFormText = "layoutControlItem1";
            layInvestorControl.Location = new System.Drawing.Point(0, 0);
            layInvestorControl.MaxSize = new System.Drawing.Size(0, 54);
            layInvestorControl.MinSize = new System.Drawing.Size(104, 54);
            layInvestorControl.Name = "layInvestorControl";
            layInvestorControl.Size = new System.Drawing.Size(665, 54);
            layInvestorControl.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layInvestorControl.Text = "layInvestorControl";
            layInvestorControl.TextSize = new System.Drawing.Size(0, 0);
            layInvestorControl.TextToControlDistance = 0;
            layInvestorControl.TextVisible = false;
            // 
            // layPrintControl
            // 
            layPrintControl.Control = objPrintControl;
            layPrintControl.CustomizationFormText = "layoutControlItem2";
            layPrintControl.Location = new System.Drawing.Point(665, 0);
            layPrintControl.Name = "layPrintControl";
            layPrintControl.Size = new System.Drawing.Size(305, 54);
            layPrintControl.Text = "layPrintControl";
            layPrintControl.TextSize = new System.Drawing.Size(0, 0);
            layPrintControl.TextToControlDistance = 0;
            layPrintControl.TextVisible = false;
            // 
            // lytOrderView
            // 
            lytOrderView.CustomizationFormText = "Order View";
            lytOrderView.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            lytOrderView.ExpandButtonVisible = true;
            lytOrderView.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem4 });
            lytOrderView.Location = new System.Drawing.Point(0, 127);
            lytOrderView.Name = "lytOrderView";
            lytOrderView.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            lytOrderView.Size = new System.Drawing.Size(970, 103);
            lytOrderView.Text = "Order View";
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = EQPositionOV;
            layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(964, 78);
            layoutControlItem4.Text = "layoutControlItem4";
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextToControlDistance = 0;
            layoutControlItem4.TextVisible = false;
            // 
            // lytPLView
            // 
            lytPLView.CustomizationFormText = "P && L View";
            lytPLView.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            lytPLView.ExpandButtonVisible = true;
            lytPLView.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem5 });
            lytPLView.Location = new System.Drawing.Point(0, 230);
            lytPLView.Name = "lytPLView";
            lytPLView.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            lytPLView.Size = new System.Drawing.Size(970, 109);
            lytPLView.Text = "P && L View";
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = EQPositionPLV;
            layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(964, 84);
            layoutControlItem5.Text = "layoutControlItem5";
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextToControlDistance = 0;
            layoutControlItem5.TextVisible = false;
            // 
            // lcGrpTradeView
            // 
            lcGrpTradeView.CustomizationFormText = "Trade View";
            lcGrpTradeView.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            lcGrpTradeView.ExpandButtonVisible = true;
            lcGrpTradeView.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem3 });
            lcGrpTradeView.Location = new System.Drawing.Point(0, 54);
            lcGrpTradeView.Name = "lcGrpTradeView";
            lcGrpTradeView.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            lcGrpTradeView.Size = new System.Drawing.Size(970, 73);
            lcGrpTradeView.Text = "Trade View";
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = EQPositionTV;
            layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem3.Size = new System.Drawing.Size(962, 46);
            layoutControlItem3.Text = "layoutControlItem3";
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextToControlDistance = 0;
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = label1;
            layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            layoutControlItem1.Location = new System.Drawing.Point(0, 339);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(970, 17);
            layoutControlItem1.Text = "layoutControlItem1";
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextToControlDistance = 0;
            layoutControlItem1.TextVisible = false;

            // 
            // label3
            // 
            label3.Location = new System.Drawing.Point(2, 341);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(47, 13);
            label3.StyleController = lcMain;
            label3.TabIndex = 9;
            label3.Text = "Discalimer";
            // 
            // layoutControlItem7  
            // 
            layoutControlItem7.Control = label3;
            layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            layoutControlItem7.Location = new System.Drawing.Point(0, 339);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(970, 17);
            layoutControlItem7.Text = "layoutControlItem7";
            layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem7.TextToControlDistance = 0;
            layoutControlItem7.TextVisible = false; 

            // 
            // Positions
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(lcMain);
            Name = "Positions";
            Size = new System.Drawing.Size(970, 356);
            ((System.ComponentModel.ISupportInitialize)(lcMain)).EndInit();
            lcMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(cmbLinkColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(EQPositionPLV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(EQPositionOV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(EQPositionTV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layInvestorControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layPrintControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lytOrderView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lytPLView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lcGrpTradeView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).EndInit();
            ResumeLayout(false);

        }
    }
}

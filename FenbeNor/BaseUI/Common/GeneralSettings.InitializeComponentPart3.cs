/*
 * Lays out part of the settings panel: color pickers with restore-default buttons wired to click
 * handlers, plus alert, notification-popup and read-only date/time/number format fields in nested
 * layout controls.
 */
using DevExpress.Tutorials;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using FenbeNor.BaseControls;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ResourceManager;
using FenbeNor.Utilities;
using FenbeNor.VersionControler;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FenbeNor.BaseUI.Common
{
    public partial class GeneralSettings : XtraUserControl
    {
        /// <summary>
        /// Every field it configures must already be instantiated, or the first property assignment
        /// on it throws.
        /// </summary>
        private void InitializeComponentPart3()
        {
            ((BaseLayoutItem)layoutControlItem50).TextToControlDistance = 0;
            ((BaseLayoutItem)layoutControlItem50).TextVisible = false;

            grpColorSettings.CaptionImage = global::FenbeNor.BaseUI.Properties.Resources.warning;
            grpColorSettings.Controls.Add(this.txLayoutControl5);
            grpColorSettings.Location = new System.Drawing.Point(2, 228);
            grpColorSettings.Name = "grpColorSettings";
            grpColorSettings.Size = new System.Drawing.Size(260, 140);
            grpColorSettings.TabIndex = 5;
            grpColorSettings.Text = "Color Settings";
            // 
            // txLayoutControl5
            // 
            txLayoutControl5.AllowCustomizationMenu = false;
            txLayoutControl5.Controls.Add(this.cmdUpDownTrendColorReset);
            txLayoutControl5.Controls.Add(this.clrUpDownTrendForeColoe);
            txLayoutControl5.Controls.Add(this.clrSelectionColor);
            txLayoutControl5.Controls.Add(this.clrDowntrend);
            txLayoutControl5.Controls.Add(this.clrUpTrend);
            txLayoutControl5.Controls.Add(this.cmdUpTrendRestore);
            txLayoutControl5.Controls.Add(this.cmdGridSelectionColorRestore);
            txLayoutControl5.Controls.Add(this.cmdDownTrendRestore);
            txLayoutControl5.Dock = DockStyle.Fill;
            txLayoutControl5.Location = new Point(2, 24);
            txLayoutControl5.Name = "txLayoutControl5";
            txLayoutControl5.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(939, 159, 250, 350);
            txLayoutControl5.OptionsFocus.EnableAutoTabOrder = false;
            txLayoutControl5.OptionsView.HighlightFocusedItem = true;
            txLayoutControl5.Root = this.layoutControlGroup5;
            txLayoutControl5.Size = new Size(256, 114);
            txLayoutControl5.TabIndex = 0;
            txLayoutControl5.Text = "txLayoutControl5";
            // 
            // cmdUpDownTrendColorReset
            // 
            this.cmdUpDownTrendColorReset.Image = global::FenbeNor.BaseUI.Properties.Resources.Refresh_16x16;
            this.cmdUpDownTrendColorReset.Location = new System.Drawing.Point(227, 77);
            this.cmdUpDownTrendColorReset.MaximumSize = new System.Drawing.Size(24, 22);
            this.cmdUpDownTrendColorReset.Name = "cmdUpDownTrendColorReset";
            this.cmdUpDownTrendColorReset.TabIndex = 14;
            this.cmdUpDownTrendColorReset.ToolTip = "Restore Default";
            this.cmdUpDownTrendColorReset.Size = new System.Drawing.Size(24, 22);
            this.cmdUpDownTrendColorReset.StyleController = this.txLayoutControl5;
            this.cmdUpDownTrendColorReset.Click += new System.EventHandler(this.cmdUpDownTrendColorReset_Click);
            // 
            // clrUpDownTrendForeColoe
            // 
            this.clrUpDownTrendForeColoe.EditValue = global::System.Drawing.Color.Empty;
            this.clrUpDownTrendForeColoe.Location = new System.Drawing.Point(136, 77);
            this.clrUpDownTrendForeColoe.Name = "clrUpDownTrendForeColoe";
            this.clrUpDownTrendForeColoe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrUpDownTrendForeColoe.Size = new System.Drawing.Size(87, 20);
            this.clrUpDownTrendForeColoe.StyleController = this.txLayoutControl5;
            this.clrUpDownTrendForeColoe.TabIndex = 14;
            // 
            // clrSelectionColor
            // 
            this.clrSelectionColor.EditValue = global::System.Drawing.Color.Empty;
            this.clrSelectionColor.Location = new System.Drawing.Point(136, 51);
            this.clrSelectionColor.Name = "clrSelectionColor";
            this.clrSelectionColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrSelectionColor.Size = new System.Drawing.Size(87, 20);
            this.clrSelectionColor.StyleController = this.txLayoutControl5;
            this.clrSelectionColor.TabIndex = 12;
            // 
            // clrDowntrend
            // 
            this.clrDowntrend.EditValue = global::System.Drawing.Color.Empty;
            this.clrDowntrend.Location = new System.Drawing.Point(136, 27);
            this.clrDowntrend.Name = "clrDowntrend";
            this.clrDowntrend.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrDowntrend.Size = new System.Drawing.Size(87, 20);
            this.clrDowntrend.StyleController = this.txLayoutControl5;
            this.clrDowntrend.TabIndex = 10;
            // 
            // clrUpTrend
            // 
            this.clrUpTrend.EditValue = global::System.Drawing.Color.Empty;
            this.clrUpTrend.Location = new System.Drawing.Point(136, 3);
            this.clrUpTrend.Name = "clrUpTrend";
            this.clrUpTrend.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrUpTrend.Size = new System.Drawing.Size(87, 20);
            this.clrUpTrend.StyleController = this.txLayoutControl5;
            this.clrUpTrend.TabIndex = 8;
            // 
            // cmdUpTrendRestore
            // 
            this.cmdUpTrendRestore.Image = global::FenbeNor.BaseUI.Properties.Resources.Refresh_16x16;
            this.cmdUpTrendRestore.Location = new System.Drawing.Point(226, 2);
            this.cmdUpTrendRestore.MaximumSize = new System.Drawing.Size(26, 22);
            this.cmdUpTrendRestore.Name = "cmdUpTrendRestore";
            this.cmdUpTrendRestore.Padding = new System.Windows.Forms.Padding(2);
            this.cmdUpTrendRestore.Size = new System.Drawing.Size(26, 22);
            this.cmdUpTrendRestore.StyleController = this.txLayoutControl5;
            this.cmdUpTrendRestore.TabIndex = 9;
            this.cmdUpTrendRestore.ToolTip = "Restore Default";
            this.cmdUpTrendRestore.Click += new System.EventHandler(this.cmdUpTrendRestore_Click);
            // 
            // cmdGridSelectionColorRestore
            // 
            this.cmdGridSelectionColorRestore.Image = global::FenbeNor.BaseUI.Properties.Resources.Refresh_16x16;
            this.cmdGridSelectionColorRestore.Location = new System.Drawing.Point(227, 51);
            this.cmdGridSelectionColorRestore.MaximumSize = new System.Drawing.Size(26, 22);
            this.cmdGridSelectionColorRestore.Name = "cmdGridSelectionColorRestore";
            this.cmdGridSelectionColorRestore.Size = new System.Drawing.Size(24, 22);
            this.cmdGridSelectionColorRestore.StyleController = this.txLayoutControl5;
            this.cmdGridSelectionColorRestore.TabIndex = 13;
            this.cmdGridSelectionColorRestore.ToolTip = "Restore Default";
            this.cmdGridSelectionColorRestore.Click += new System.EventHandler(this.cmdGridSelectionColorRestore_Click);
            // 
            // cmdDownTrendRestore
            // 
            this.cmdDownTrendRestore.Image = global::FenbeNor.BaseUI.Properties.Resources.Refresh_16x16;
            this.cmdDownTrendRestore.Location = new System.Drawing.Point(226, 26);
            this.cmdDownTrendRestore.MaximumSize = new System.Drawing.Size(26, 22);
            this.cmdDownTrendRestore.Name = "cmdDownTrendRestore";
            this.cmdDownTrendRestore.Padding = new System.Windows.Forms.Padding(2);
            this.cmdDownTrendRestore.Size = new System.Drawing.Size(26, 22);
            this.cmdDownTrendRestore.StyleController = this.txLayoutControl5;
            this.cmdDownTrendRestore.TabIndex = 11;
            this.cmdDownTrendRestore.ToolTip = "Restore Default";
            this.cmdDownTrendRestore.Click += new System.EventHandler(this.cmdDownTrendRestore_Click);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.CustomizationFormText = "layoutControlGroup5";
            this.layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layUpTrendColor,
            this.layDownTrendColor,
            this.layGridSelectionColor,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layUpDownTrendForColor,
            this.layoutControlItem8,
            this.layoutControlItem43});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup5.Name = "Root";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup5.Size = new System.Drawing.Size(256, 114);
            this.layoutControlGroup5.Text = "Root";
            this.layoutControlGroup5.TextVisible = false;
            // 
            // layUpTrendColor
            // 
            this.layUpTrendColor.Control = this.clrUpTrend;
            this.layUpTrendColor.CustomizationFormText = "Up Trend Color";
            this.layUpTrendColor.Location = new System.Drawing.Point(0, 0);
            this.layUpTrendColor.Name = "layUpTrendColor";
            this.layUpTrendColor.Size = new System.Drawing.Size(224, 24);
            this.layUpTrendColor.Text = "Up Trend Color";
            this.layUpTrendColor.TextSize = new System.Drawing.Size(130, 13);
            // 
            // layDownTrendColor
            // 
            this.layDownTrendColor.Control = this.clrDowntrend;
            this.layDownTrendColor.CustomizationFormText = "Down Trend Color";
            this.layDownTrendColor.Location = new System.Drawing.Point(0, 24);
            this.layDownTrendColor.Name = "layDownTrendColor";
            this.layDownTrendColor.Size = new System.Drawing.Size(224, 24);
            this.layDownTrendColor.Text = "Down Trend Color";
            this.layDownTrendColor.TextSize = new System.Drawing.Size(130, 13);
            // 
            // layGridSelectionColor
            // 
            this.layGridSelectionColor.Control = this.clrSelectionColor;
            this.layGridSelectionColor.CustomizationFormText = "Grid Selection Color";
            this.layGridSelectionColor.Location = new System.Drawing.Point(0, 48);
            this.layGridSelectionColor.Name = "layGridSelectionColor";
            this.layGridSelectionColor.Size = new System.Drawing.Size(224, 26);
            this.layGridSelectionColor.Text = "Grid Selection Color";
            this.layGridSelectionColor.TextSize = new System.Drawing.Size(130, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.cmdUpTrendRestore;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(224, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(28, 24);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(28, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlItem6.Size = new System.Drawing.Size(30, 24);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.cmdDownTrendRestore;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(224, 24);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(28, 24);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(28, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlItem7.Size = new System.Drawing.Size(30, 24);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layUpDownTrendForColor
            // 
            this.layUpDownTrendForColor.Control = this.clrUpDownTrendForeColoe;
            this.layUpDownTrendForColor.CustomizationFormText = "Up Down Forcolor";
            this.layUpDownTrendForColor.Location = new System.Drawing.Point(0, 74);
            this.layUpDownTrendForColor.Name = "layUpDownTrendForColor";
            this.layUpDownTrendForColor.Size = new System.Drawing.Size(224, 38);
            this.layUpDownTrendForColor.Text = "Up Down Foreground Color";
            this.layUpDownTrendForColor.TextSize = new System.Drawing.Size(130, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.cmdGridSelectionColorRestore;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(224, 48);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(28, 26);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(28, 26);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem43
            // 
            this.layoutControlItem43.Control = this.cmdUpDownTrendColorReset;
            this.layoutControlItem43.CustomizationFormText = "layoutControlItem43";
            this.layoutControlItem43.Location = new System.Drawing.Point(224, 74);
            this.layoutControlItem43.Name = "layoutControlItem43";
            this.layoutControlItem43.Size = new System.Drawing.Size(30, 38);
            this.layoutControlItem43.Text = "layoutControlItem43";
            this.layoutControlItem43.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem43.TextToControlDistance = 0;
            this.layoutControlItem43.TextVisible = false;


            this.grpAlerts.Controls.Add(this.txLayoutControl2);
            this.grpAlerts.Location = new System.Drawing.Point(2, 2);
            this.grpAlerts.Name = "grpAlerts";
            this.grpAlerts.Size = new System.Drawing.Size(241, 445);
            this.grpAlerts.TabIndex = 4;
            this.grpAlerts.Text = "Alert Settings";
            // 
            // txLayoutControl2
            // 
            this.txLayoutControl2.AllowCustomizationMenu = false;
            this.txLayoutControl2.Controls.Add(this.grpNotificationPopupSettings);
            this.txLayoutControl2.Controls.Add(this.chkShowAlertPopup);
            this.txLayoutControl2.Controls.Add(this.grpLanguageSettings);
            this.txLayoutControl2.Controls.Add(this.chkShowMarketPhasePopup);
            this.txLayoutControl2.Controls.Add(this.chkShowCancelAlert);
            this.txLayoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl2.Location = new System.Drawing.Point(2, 21);
            this.txLayoutControl2.Name = "txLayoutControl2";
            this.txLayoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(934, 291, 250, 350);
            this.txLayoutControl2.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl2.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl2.Root = this.layoutControlGroup2;
            this.txLayoutControl2.Size = new System.Drawing.Size(237, 422);
            this.txLayoutControl2.TabIndex = 0;
            this.txLayoutControl2.Text = "txLayoutControl2";
            // 
            // grpNotificationPopupSettings
            // 
            this.grpNotificationPopupSettings.Controls.Add(this.txLayoutControl3);
            this.grpNotificationPopupSettings.Location = new System.Drawing.Point(3, 66);
            this.grpNotificationPopupSettings.Name = "grpNotificationPopupSettings";
            this.grpNotificationPopupSettings.ShowCaption = false;
            this.grpNotificationPopupSettings.Size = new System.Drawing.Size(231, 147);
            this.grpNotificationPopupSettings.TabIndex = 5;
            this.grpNotificationPopupSettings.Text = "Notification Popup";
            // 
            // txLayoutControl3
            // 
            this.txLayoutControl3.AllowCustomizationMenu = false;
            this.txLayoutControl3.Controls.Add(this.panelNotifications);
            this.txLayoutControl3.Controls.Add(this.chkEnableNotifications);
            this.txLayoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl3.Location = new System.Drawing.Point(2, 2);
            this.txLayoutControl3.Name = "txLayoutControl3";
            this.txLayoutControl3.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl3.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl3.Root = this.layoutControlGroup3;
            this.txLayoutControl3.Size = new System.Drawing.Size(227, 143);
            this.txLayoutControl3.TabIndex = 0;
            this.txLayoutControl3.Text = "txLayoutControl3";
            // 
            // panelNotifications
            // 
            this.panelNotifications.Appearance.BackColor = Color.Transparent;
            this.panelNotifications.Appearance.Options.UseBackColor = true;
            this.panelNotifications.Controls.Add(this.txLayoutControl4);
            this.panelNotifications.Location = new System.Drawing.Point(3, 26);
            this.panelNotifications.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelNotifications.LookAndFeel.UseWindowsXPTheme = true;
            this.panelNotifications.Name = "panelNotifications";
            this.panelNotifications.Size = new System.Drawing.Size(221, 114);
            this.panelNotifications.TabIndex = 5;
            // 
            // txLayoutControl4
            // 
            this.txLayoutControl4.AllowCustomizationMenu = false;
            this.txLayoutControl4.Controls.Add(this.cmbNewsPriority);
            this.txLayoutControl4.Controls.Add(this.cmdStartupLocationRestore);
            this.txLayoutControl4.Controls.Add(this.cmdCloseDelayRestore);
            this.txLayoutControl4.Controls.Add(this.cmdMaxCountRestore);
            this.txLayoutControl4.Controls.Add(this.label1);
            this.txLayoutControl4.Controls.Add(this.cmbLocation);
            this.txLayoutControl4.Controls.Add(this.txtDelay);
            this.txLayoutControl4.Controls.Add(this.txtPopupMaxCount);
            this.txLayoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl4.Location = new System.Drawing.Point(4, 4);
            this.txLayoutControl4.Name = "txLayoutControl4";
            this.txLayoutControl4.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl4.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl4.Root = this.layoutControlGroup4;
            this.txLayoutControl4.Size = new System.Drawing.Size(213, 105);
            this.txLayoutControl4.TabIndex = 0;
            this.txLayoutControl4.Text = "txLayoutControl4";
            // 
            // cmbNewsPriority
            // 
            this.cmbNewsPriority.AllowNew = false;
            this.cmbNewsPriority.EnableAutoFocus = true;
            this.cmbNewsPriority.Location = new System.Drawing.Point(85, 79);
            this.cmbNewsPriority.Name = "cmbNewsPriority";
            this.cmbNewsPriority.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbNewsPriority.Properties.NullText = "";
            this.cmbNewsPriority.Size = new System.Drawing.Size(95, 20);
            this.cmbNewsPriority.StyleController = this.txLayoutControl4;
            this.cmbNewsPriority.TabIndex = 9;
            // 
            // cmdStartupLocationRestore
            // 
            this.cmdStartupLocationRestore.Image = global::FenbeNor.BaseUI.Properties.Resources.Refresh_16x16;
            this.cmdStartupLocationRestore.Location = new System.Drawing.Point(184, 55);
            this.cmdStartupLocationRestore.MaximumSize = new System.Drawing.Size(26, 22);
            this.cmdStartupLocationRestore.Name = "cmdStartupLocationRestore";
            this.cmdStartupLocationRestore.Size = new System.Drawing.Size(26, 22);
            this.cmdStartupLocationRestore.StyleController = this.txLayoutControl4;
            this.cmdStartupLocationRestore.TabIndex = 8;
            this.cmdStartupLocationRestore.ToolTip = "Restore Default";
            this.cmdStartupLocationRestore.Click += new System.EventHandler(this.cmdStartupLocationRestore_Click);
            // 
            // cmdCloseDelayRestore
            // 
            this.cmdCloseDelayRestore.Image = global::FenbeNor.BaseUI.Properties.Resources.Refresh_16x16;
            this.cmdCloseDelayRestore.Location = new System.Drawing.Point(184, 29);
            this.cmdCloseDelayRestore.MaximumSize = new System.Drawing.Size(26, 22);
            this.cmdCloseDelayRestore.Name = "cmdCloseDelayRestore";
            this.cmdCloseDelayRestore.Size = new System.Drawing.Size(26, 22);
            this.cmdCloseDelayRestore.StyleController = this.txLayoutControl4;
            this.cmdCloseDelayRestore.TabIndex = 6;
            this.cmdCloseDelayRestore.ToolTip = "Restore Default";
            this.cmdCloseDelayRestore.Click += new System.EventHandler(this.cmdCloseDelayRestore_Click);
            // 
            // cmdMaxCountRestore
            // 
            this.cmdMaxCountRestore.Image = global::FenbeNor.BaseUI.Properties.Resources.Refresh_16x16;
            this.cmdMaxCountRestore.Location = new System.Drawing.Point(184, 3);
            this.cmdMaxCountRestore.MaximumSize = new System.Drawing.Size(26, 22);
            this.cmdMaxCountRestore.Name = "cmdMaxCountRestore";
            this.cmdMaxCountRestore.Size = new System.Drawing.Size(26, 22);
            this.cmdMaxCountRestore.StyleController = this.txLayoutControl4;
            this.cmdMaxCountRestore.TabIndex = 4;
            this.cmdMaxCountRestore.ToolTip = "Restore Default";
            this.cmdMaxCountRestore.Click += new System.EventHandler(this.cmdMaxCountRestore_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(167, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 13);
            this.label1.StyleController = this.txLayoutControl4;
            this.label1.TabIndex = 7;
            this.label1.Text = "ms";
            // 
            // cmbLocation
            // 
            this.cmbLocation.AllowNew = false;
            this.cmbLocation.EnableAutoFocus = true;
            this.cmbLocation.Location = new System.Drawing.Point(85, 55);
            this.cmbLocation.Name = "cmbLocation";
            this.cmbLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbLocation.Properties.NullText = "";
            this.cmbLocation.Properties.NullValuePrompt = "Select any location";
            this.cmbLocation.Properties.NullValuePromptShowForEmptyValue = true;
            this.cmbLocation.Size = new System.Drawing.Size(95, 20);
            this.cmbLocation.StyleController = this.txLayoutControl4;
            this.cmbLocation.TabIndex = 7;
            // 
            // txtDelay
            // 
            this.txtDelay.EnableAutoFocus = true;
            this.txtDelay.Location = new System.Drawing.Point(85, 27);
            this.txtDelay.Name = "txtDelay";
            this.txtDelay.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDelay.Properties.Mask.EditMask = "#####";
            this.txtDelay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtDelay.Size = new System.Drawing.Size(78, 20);
            this.txtDelay.StyleController = this.txLayoutControl4;
            this.txtDelay.TabIndex = 5;
            // 
            // txtPopupMaxCount
            // 
            this.txtPopupMaxCount.EnableAutoFocus = true;
            this.txtPopupMaxCount.Location = new System.Drawing.Point(85, 3);
            this.txtPopupMaxCount.Name = "txtPopupMaxCount";
            this.txtPopupMaxCount.Properties.Mask.EditMask = "#####";
            this.txtPopupMaxCount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPopupMaxCount.Size = new System.Drawing.Size(95, 20);
            this.txtPopupMaxCount.StyleController = this.txLayoutControl4;
            this.txtPopupMaxCount.TabIndex = 3;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "layoutControlGroup4";
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layMaxCount,
            this.layDelay,
            this.layLocation,
            this.layoutControlItem4,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layNewsPriority});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup4.Size = new System.Drawing.Size(213, 105);
            this.layoutControlGroup4.Text = "layoutControlGroup4";
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layMaxCount
            // 
            this.layMaxCount.Control = this.txtPopupMaxCount;
            this.layMaxCount.CustomizationFormText = "Max Count";
            this.layMaxCount.Location = new System.Drawing.Point(0, 0);
            this.layMaxCount.Name = "layMaxCount";
            this.layMaxCount.Size = new System.Drawing.Size(181, 24);
            this.layMaxCount.Text = "Max Count";
            this.layMaxCount.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layDelay
            // 
            this.layDelay.Control = this.txtDelay;
            this.layDelay.CustomizationFormText = "Closing Delay";
            this.layDelay.Location = new System.Drawing.Point(0, 24);
            this.layDelay.Name = "layDelay";
            this.layDelay.Size = new System.Drawing.Size(164, 28);
            this.layDelay.Text = "Closing Delay";
            this.layDelay.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layLocation
            // 
            this.layLocation.Control = this.cmbLocation;
            this.layLocation.CustomizationFormText = "Startup Location";
            this.layLocation.Location = new System.Drawing.Point(0, 52);
            this.layLocation.Name = "layLocation";
            this.layLocation.Size = new System.Drawing.Size(181, 24);
            this.layLocation.Text = "Startup Location";
            this.layLocation.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.label1;
            this.layoutControlItem4.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(164, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
            this.layoutControlItem4.Size = new System.Drawing.Size(17, 28);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.cmdMaxCountRestore;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(181, 0);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "layoutControlItem9";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextToControlDistance = 0;
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.cmdCloseDelayRestore;
            this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItem10.Location = new System.Drawing.Point(181, 26);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = "layoutControlItem10";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextToControlDistance = 0;
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.cmdStartupLocationRestore;
            this.layoutControlItem11.CustomizationFormText = "layoutControlItem11";
            this.layoutControlItem11.Location = new System.Drawing.Point(181, 52);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(30, 51);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.Text = "layoutControlItem11";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextToControlDistance = 0;
            this.layoutControlItem11.TextVisible = false;
            // 
            // layNewsPriority
            // 
            this.layNewsPriority.Control = this.cmbNewsPriority;
            this.layNewsPriority.CustomizationFormText = "News Priority";
            this.layNewsPriority.Location = new System.Drawing.Point(0, 76);
            this.layNewsPriority.Name = "layNewsPriority";
            this.layNewsPriority.Size = new System.Drawing.Size(181, 27);
            this.layNewsPriority.Text = "News Priority";
            this.layNewsPriority.TextSize = new System.Drawing.Size(79, 13);
            // 
            // chkEnableNotifications
            // 
            this.chkEnableNotifications.EnableAutoFocus = true;
            this.chkEnableNotifications.Location = new System.Drawing.Point(3, 3);
            this.chkEnableNotifications.Name = "chkEnableNotifications";
            this.chkEnableNotifications.Properties.Caption = "Enable Notification Popup";
            this.chkEnableNotifications.Size = new System.Drawing.Size(221, 19);
            this.chkEnableNotifications.StyleController = this.txLayoutControl3;
            this.chkEnableNotifications.TabIndex = 2;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup3.Size = new System.Drawing.Size(227, 143);
            this.layoutControlGroup3.Text = "layoutControlGroup3";
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.chkEnableNotifications;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(225, 23);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.panelNotifications;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(225, 118);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // chkShowAlertPopup
            // 
            this.chkShowAlertPopup.EnableAutoFocus = true;
            this.chkShowAlertPopup.Location = new System.Drawing.Point(3, 3);
            this.chkShowAlertPopup.Name = "chkShowAlertPopup";
            this.chkShowAlertPopup.Properties.Caption = "Show Alert Popup";
            this.chkShowAlertPopup.Size = new System.Drawing.Size(231, 19);
            this.chkShowAlertPopup.StyleController = this.txLayoutControl2;
            this.chkShowAlertPopup.TabIndex = 0;
            // 
            // grpLanguageSettings
            // 
            this.grpLanguageSettings.Controls.Add(this.txLayoutControl9);
            this.grpLanguageSettings.Location = new System.Drawing.Point(3, 217);
            this.grpLanguageSettings.Name = "grpLanguageSettings";
            this.grpLanguageSettings.Size = new System.Drawing.Size(231, 202);
            this.grpLanguageSettings.TabIndex = 9;
            this.grpLanguageSettings.Text = "Language Settings";
            // 
            // txLayoutControl9
            // 
            this.txLayoutControl9.AllowCustomizationMenu = false;
            this.txLayoutControl9.Controls.Add(this.txPanelControl1);
            this.txLayoutControl9.Controls.Add(this.cmbLanguage);
            this.txLayoutControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl9.Location = new System.Drawing.Point(2, 21);
            this.txLayoutControl9.Name = "txLayoutControl9";
            this.txLayoutControl9.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl9.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl9.Root = this.layoutControlGroup9;
            this.txLayoutControl9.Size = new System.Drawing.Size(227, 179);
            this.txLayoutControl9.TabIndex = 0;
            this.txLayoutControl9.Text = "txLayoutControl9";
            // 
            // txPanelControl1
            // 
            this.txPanelControl1.Appearance.BackColor = Color.Transparent;
            this.txPanelControl1.Appearance.Options.UseBackColor = true;
            this.txPanelControl1.Controls.Add(this.txLayoutControl10);
            this.txPanelControl1.Location = new System.Drawing.Point(3, 43);
            this.txPanelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txPanelControl1.LookAndFeel.UseWindowsXPTheme = true;
            this.txPanelControl1.Name = "txPanelControl1";
            this.txPanelControl1.Size = new System.Drawing.Size(221, 133);
            this.txPanelControl1.TabIndex = 23;
            // 
            // txLayoutControl10
            // 
            this.txLayoutControl10.AllowCustomizationMenu = false;
            this.txLayoutControl10.Controls.Add(this.txtNumberFormat);
            this.txLayoutControl10.Controls.Add(this.txtTimeFormat);
            this.txLayoutControl10.Controls.Add(this.txtDateFormat);
            this.txLayoutControl10.Dock = DockStyle.Fill;
            this.txLayoutControl10.Location = new Point(4, 4);
            this.txLayoutControl10.Name = "txLayoutControl10";
            this.txLayoutControl10.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl10.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl10.Root = this.layoutControlGroup10;
            this.txLayoutControl10.Size = new Size(213, 124);
            this.txLayoutControl10.TabIndex = 0;
            this.txLayoutControl10.TabStop = false;
            this.txLayoutControl10.Text = "txLayoutControl10";
            // 
            // txtNumberFormat
            // 
            this.txtNumberFormat.EnableAutoFocus = true;
            this.txtNumberFormat.Location = new System.Drawing.Point(2, 98);
            this.txtNumberFormat.Name = "txtNumberFormat";
            this.txtNumberFormat.Properties.Appearance.Options.UseTextOptions = true;
            this.txtNumberFormat.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.txtNumberFormat.Properties.ReadOnly = true;
            this.txtNumberFormat.Size = new System.Drawing.Size(209, 20);
            this.txtNumberFormat.StyleController = this.txLayoutControl10;
            this.txtNumberFormat.TabIndex = 13;
            this.txtNumberFormat.TabStop = false;
            // 
            // txtTimeFormat
            // 
            this.txtTimeFormat.EnableAutoFocus = true;
            this.txtTimeFormat.Location = new Point(2, 58);
            this.txtTimeFormat.Name = "txtTimeFormat";
            this.txtTimeFormat.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTimeFormat.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.txtTimeFormat.Properties.ReadOnly = true;
            this.txtTimeFormat.Size = new System.Drawing.Size(209, 20);
            this.txtTimeFormat.StyleController = this.txLayoutControl10;
            this.txtTimeFormat.TabIndex = 12;
            this.txtTimeFormat.TabStop = false;
            // 
            // txtDateFormat
            // 
            this.txtDateFormat.EnableAutoFocus = true;
            this.txtDateFormat.Location = new System.Drawing.Point(2, 18);
            this.txtDateFormat.Name = "txtDateFormat";
            this.txtDateFormat.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDateFormat.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.txtDateFormat.Properties.ReadOnly = true;
            this.txtDateFormat.Size = new System.Drawing.Size(209, 20);
            this.txtDateFormat.StyleController = this.txLayoutControl10;
            this.txtDateFormat.TabIndex = 11;
            this.txtDateFormat.TabStop = false;
            // 
            // layoutControlGroup10
            // 
            this.layoutControlGroup10.CustomizationFormText = "layoutControlGroup10";
            this.layoutControlGroup10.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup10.GroupBordersVisible = false;
            this.layoutControlGroup10.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem28,
            this.layoutControlItem29,
            this.layoutControlItem30});
            this.layoutControlGroup10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup10.Name = "layoutControlGroup10";
            this.layoutControlGroup10.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup10.Size = new System.Drawing.Size(213, 124);
            this.layoutControlGroup10.Text = "layoutControlGroup10";
            this.layoutControlGroup10.TextVisible = false;
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.txtDateFormat;
            this.layoutControlItem28.CustomizationFormText = "Date Format";
            this.layoutControlItem28.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(213, 40);
            this.layoutControlItem28.Text = "Date Format";
            this.layoutControlItem28.TextLocation = Locations.Top;
            this.layoutControlItem28.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.txtTimeFormat;
            this.layoutControlItem29.CustomizationFormText = "Time Format";
            this.layoutControlItem29.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(213, 40);
            this.layoutControlItem29.Text = "Time Format";
            this.layoutControlItem29.TextLocation = Locations.Top;
            this.layoutControlItem29.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.txtNumberFormat;
        }
    }
}

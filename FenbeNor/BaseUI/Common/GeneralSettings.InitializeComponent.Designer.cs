using FenbeNor.BaseControls.Controls;
using DevExpress.XtraEditors;

namespace FenbeNor.BaseUI.Common
{
    partial class GeneralSettings
    {
        private void InitializeComponent()
        {
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.txLayoutControl12 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.lblBBODepthStyle = new FenbeNor.BaseControls.Controls.Label();
            this.lblBBODepthFontSize = new FenbeNor.BaseControls.Controls.Label();
            this.cmdSelectBBODepthFont = new FenbeNor.BaseControls.Controls.CommandButton();
            this.cmdRestoreBBODepthFont = new FenbeNor.BaseControls.Controls.CommandButton();
            this.layoutControlGroup14 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem59 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem60 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem61 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem62 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblMsgCenterFontSize = new FenbeNor.BaseControls.Controls.Label();
            this.grpAppFont = new DevExpress.XtraEditors.GroupControl();
            this.txLayoutControl11 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.lblStyle = new FenbeNor.BaseControls.Controls.Label();
            this.lblFontSize = new FenbeNor.BaseControls.Controls.Label();
            this.cmdSelectFont = new FenbeNor.BaseControls.Controls.CommandButton();
            this.cmdRestoreFont = new FenbeNor.BaseControls.Controls.CommandButton();
            this.layoutControlGroup11 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmdResetMsgCenterFont = new FenbeNor.BaseControls.Controls.CommandButton();
            this.cmdMsgCenterFornSelect = new FenbeNor.BaseControls.Controls.CommandButton();
            this.txPanelControl3 = new FenbeNor.BaseControls.Controls.TxPanelControl();
            this.txLayoutControl13 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.txPictureEdit1 = new FenbeNor.Strategy.BaseControls.TxPictureEdit();
            this.cmdApply = new FenbeNor.BaseControls.Controls.CommandButton();
            this.label3 = new FenbeNor.BaseControls.Controls.Label();
            this.grpTheme = new DevExpress.XtraEditors.GroupControl();
            this.txLayoutControl8 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmdRestoreLockTime = new FenbeNor.BaseControls.Controls.CommandButton();
            this.cmdResetTheme = new FenbeNor.BaseControls.Controls.CommandButton();
            this.cmbThemeName = new FenbeNor.BaseControls.Controls.TxThemeCombo();
            this.label2 = new FenbeNor.BaseControls.Controls.Label();
            this.txtLockTime = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem44 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup13 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpIndexSettings = new DevExpress.XtraEditors.GroupControl();
            this.txLayoutControl7 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.chkIndexClasicView = new FenbeNor.BaseControls.Controls.CheckBox();
            this.cmbIndex2 = new FenbeNor.BaseControls.Controls.TxIndexCombo();
            this.cmbIndex1 = new FenbeNor.BaseControls.Controls.TxIndexCombo();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpOtherSettings = new DevExpress.XtraEditors.GroupControl();
            this.layOtherSettings = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.txPictureEdit2 = new FenbeNor.Strategy.BaseControls.TxPictureEdit();
            this.chkAllowDockAsTabbedDocument = new FenbeNor.BaseControls.Controls.CheckBox();
            this.chkSplitBook = new FenbeNor.BaseControls.Controls.CheckBox();
            this.rbtnRollingTicker = new DevExpress.XtraEditors.CheckEdit();
            this.rbtnNormalTicker = new DevExpress.XtraEditors.CheckEdit();
            this.cmdClearInvestorCache = new FenbeNor.BaseControls.Controls.CommandButton();
            this.chkSplitDepth = new FenbeNor.BaseControls.Controls.CheckBox();
            this.chkSearchByNameOrID = new FenbeNor.BaseControls.Controls.CheckBox();
            this.chkLocalInvestorCache = new FenbeNor.BaseControls.Controls.CheckBox();
            this.chkMarginSummary = new FenbeNor.BaseControls.Controls.CheckBox();
            this.chkAutoComplete = new FenbeNor.BaseControls.Controls.CheckBox();
            this.txPictureEdit4 = new FenbeNor.Strategy.BaseControls.TxPictureEdit();
            this.layoutControlItem40 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem41 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem42 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem45 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem46 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem47 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem49 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem51 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem52 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem48 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem50 = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpColorSettings = new DevExpress.XtraEditors.GroupControl();
            this.txLayoutControl5 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmdUpDownTrendColorReset = new FenbeNor.BaseControls.Controls.CommandButton();
            this.clrUpDownTrendForeColoe = new DevExpress.XtraEditors.ColorPickEdit();
            this.clrSelectionColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.clrDowntrend = new DevExpress.XtraEditors.ColorPickEdit();
            this.clrUpTrend = new DevExpress.XtraEditors.ColorPickEdit();
            this.cmdUpTrendRestore = new FenbeNor.BaseControls.Controls.CommandButton();
            this.cmdGridSelectionColorRestore = new FenbeNor.BaseControls.Controls.CommandButton();
            this.cmdDownTrendRestore = new FenbeNor.BaseControls.Controls.CommandButton();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layUpTrendColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layDownTrendColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGridSelectionColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layUpDownTrendForColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem43 = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpAlerts = new DevExpress.XtraEditors.GroupControl();
            this.txLayoutControl2 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.grpNotificationPopupSettings = new DevExpress.XtraEditors.GroupControl();
            this.txLayoutControl3 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.panelNotifications = new FenbeNor.BaseControls.Controls.TxPanelControl();
            this.txLayoutControl4 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmbNewsPriority = new FenbeNor.BaseControls.Controls.TxLookUpEdit();
            this.cmdStartupLocationRestore = new FenbeNor.BaseControls.Controls.CommandButton();
            this.cmdCloseDelayRestore = new FenbeNor.BaseControls.Controls.CommandButton();
            this.cmdMaxCountRestore = new FenbeNor.BaseControls.Controls.CommandButton();
            this.label1 = new FenbeNor.BaseControls.Controls.Label();
            this.cmbLocation = new FenbeNor.BaseControls.Controls.TxLookUpEdit();
            this.txtDelay = new FenbeNor.BaseControls.Controls.RemarksTextBox();
            this.txtPopupMaxCount = new FenbeNor.BaseControls.Controls.RemarksTextBox();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layMaxCount = new DevExpress.XtraLayout.LayoutControlItem();
            this.layDelay = new DevExpress.XtraLayout.LayoutControlItem();
            this.layLocation = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layNewsPriority = new DevExpress.XtraLayout.LayoutControlItem();
            this.chkEnableNotifications = new FenbeNor.BaseControls.Controls.CheckBox();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chkShowAlertPopup = new FenbeNor.BaseControls.Controls.CheckBox();
            this.grpLanguageSettings = new DevExpress.XtraEditors.GroupControl();
            this.txLayoutControl9 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.txPanelControl1 = new FenbeNor.BaseControls.Controls.TxPanelControl();
            this.txLayoutControl10 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.txtNumberFormat = new FenbeNor.BaseControls.Controls.RemarksTextBox();
            this.txtTimeFormat = new FenbeNor.BaseControls.Controls.RemarksTextBox();
            this.txtDateFormat = new FenbeNor.BaseControls.Controls.RemarksTextBox();
            this.layoutControlGroup10 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbLanguage = new FenbeNor.BaseControls.Controls.TxLanguageCombo();
            this.layoutControlGroup9 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chkShowMarketPhasePopup = new FenbeNor.BaseControls.Controls.CheckBox();
            this.chkShowCancelAlert = new FenbeNor.BaseControls.Controls.CheckBox();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layNotificationPopupSettings = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem53 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layShowCancelAlert = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layAlertSettings = new DevExpress.XtraLayout.LayoutControlItem();
            this.layOthers = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGrpMsgCenterFont = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem39 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem63 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem54 = new DevExpress.XtraLayout.LayoutControlItem();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.txLayoutControl6 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.label4 = new FenbeNor.BaseControls.Controls.Label();
            this.label5 = new FenbeNor.BaseControls.Controls.Label();
            this.commandButton1 = new FenbeNor.BaseControls.Controls.CommandButton();
            this.commandButton2 = new FenbeNor.BaseControls.Controls.CommandButton();
            this.layoutControlGroup12 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem55 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem56 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem57 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem58 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl12)).BeginInit();
            this.txLayoutControl12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAppFont)).BeginInit();
            this.grpAppFont.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl11)).BeginInit();
            this.txLayoutControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txPanelControl3)).BeginInit();
            this.txPanelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl13)).BeginInit();
            this.txLayoutControl13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txPictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTheme)).BeginInit();
            this.grpTheme.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl8)).BeginInit();
            this.txLayoutControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbThemeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLockTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpIndexSettings)).BeginInit();
            this.grpIndexSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl7)).BeginInit();
            this.txLayoutControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIndexClasicView.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIndex2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIndex1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOtherSettings)).BeginInit();
            this.grpOtherSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layOtherSettings)).BeginInit();
            this.layOtherSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txPictureEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowDockAsTabbedDocument.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSplitBook.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnRollingTicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnNormalTicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSplitDepth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSearchByNameOrID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLocalInvestorCache.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMarginSummary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoComplete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txPictureEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpColorSettings)).BeginInit();
            this.grpColorSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl5)).BeginInit();
            this.txLayoutControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clrUpDownTrendForeColoe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrSelectionColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrDowntrend.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrUpTrend.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layUpTrendColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDownTrendColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGridSelectionColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layUpDownTrendForColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAlerts)).BeginInit();
            this.grpAlerts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl2)).BeginInit();
            this.txLayoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpNotificationPopupSettings)).BeginInit();
            this.grpNotificationPopupSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl3)).BeginInit();
            this.txLayoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelNotifications)).BeginInit();
            this.panelNotifications.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl4)).BeginInit();
            this.txLayoutControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNewsPriority.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPopupMaxCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layMaxCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layNewsPriority)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableNotifications.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowAlertPopup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLanguageSettings)).BeginInit();
            this.grpLanguageSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl9)).BeginInit();
            this.txLayoutControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txPanelControl1)).BeginInit();
            this.txPanelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl10)).BeginInit();
            this.txLayoutControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumberFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLanguage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowMarketPhasePopup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowCancelAlert.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layNotificationPopupSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layShowCancelAlert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAlertSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOthers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpMsgCenterFont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl6)).BeginInit();
            this.txLayoutControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem58)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.groupControl2);
            this.txLayoutControl1.Controls.Add(this.lblMsgCenterFontSize);
            this.txLayoutControl1.Controls.Add(this.grpAppFont);
            this.txLayoutControl1.Controls.Add(this.cmdResetMsgCenterFont);
            this.txLayoutControl1.Controls.Add(this.cmdMsgCenterFornSelect);
            this.txLayoutControl1.Controls.Add(this.txPanelControl3);
            this.txLayoutControl1.Controls.Add(this.grpIndexSettings);
            this.txLayoutControl1.Controls.Add(this.grpOtherSettings);
            this.txLayoutControl1.Controls.Add(this.grpColorSettings);
            this.txLayoutControl1.Controls.Add(this.grpAlerts);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5});
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(765, 161, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(500, 500);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // groupControl2
            // 
            this.groupControl2.CaptionImage = global::FenbeNor.BaseUI.Properties.Resources.asterisk_orange;
            this.groupControl2.Controls.Add(this.txLayoutControl12);
            this.groupControl2.Location = new System.Drawing.Point(398, 226);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(100, 93);
            this.groupControl2.TabIndex = 26;
            this.groupControl2.Text = "BBO Font";
            // 
            // txLayoutControl12
            // 
            this.txLayoutControl12.AllowCustomizationMenu = false;
            this.txLayoutControl12.Controls.Add(this.lblBBODepthStyle);
            this.txLayoutControl12.Controls.Add(this.lblBBODepthFontSize);
            this.txLayoutControl12.Controls.Add(this.cmdSelectBBODepthFont);
            this.txLayoutControl12.Controls.Add(this.cmdRestoreBBODepthFont);
            this.txLayoutControl12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl12.Location = new System.Drawing.Point(2, 24);
            this.txLayoutControl12.Name = "txLayoutControl12";
            this.txLayoutControl12.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(538, 123, 250, 350);
            this.txLayoutControl12.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl12.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl12.Root = this.layoutControlGroup14;
            this.txLayoutControl12.Size = new System.Drawing.Size(96, 67);
            this.txLayoutControl12.TabIndex = 0;
            this.txLayoutControl12.Text = "txLayoutControl12";
            // 
            // lblBBODepthStyle
            // 
            this.lblBBODepthStyle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblBBODepthStyle.Location = new System.Drawing.Point(2, 45);
            this.lblBBODepthStyle.Name = "lblBBODepthStyle";
            this.lblBBODepthStyle.Size = new System.Drawing.Size(31, 13);
            this.lblBBODepthStyle.StyleController = this.txLayoutControl12;
            this.lblBBODepthStyle.TabIndex = 24;
            this.lblBBODepthStyle.Text = "Style :";
            // 
            // lblBBODepthFontSize
            // 
            this.lblBBODepthFontSize.Location = new System.Drawing.Point(2, 28);
            this.lblBBODepthFontSize.Name = "lblBBODepthFontSize";
            this.lblBBODepthFontSize.Size = new System.Drawing.Size(26, 13);
            this.lblBBODepthFontSize.StyleController = this.txLayoutControl12;
            this.lblBBODepthFontSize.TabIndex = 23;
            this.lblBBODepthFontSize.Text = "Size :";
            // 
            // cmdSelectBBODepthFont
            // 
            this.cmdSelectBBODepthFont.Location = new System.Drawing.Point(2, 2);
            this.cmdSelectBBODepthFont.Name = "cmdSelectBBODepthFont";
            this.cmdSelectBBODepthFont.Size = new System.Drawing.Size(62, 22);
            this.cmdSelectBBODepthFont.StyleController = this.txLayoutControl12;
            this.cmdSelectBBODepthFont.TabIndex = 24;
            this.cmdSelectBBODepthFont.Text = "Select";
            this.cmdSelectBBODepthFont.Click += new System.EventHandler(this.cmdSelectBBODepthFont_Click);
            // 
            // cmdRestoreBBODepthFont
            // 
            this.cmdRestoreBBODepthFont.Image = global::FenbeNor.BaseUI.Properties.Resources.Refresh_16x16;
            this.cmdRestoreBBODepthFont.Location = new System.Drawing.Point(68, 2);
            this.cmdRestoreBBODepthFont.MaximumSize = new System.Drawing.Size(26, 22);
            this.cmdRestoreBBODepthFont.Name = "cmdRestoreBBODepthFont";
            this.cmdRestoreBBODepthFont.Size = new System.Drawing.Size(26, 22);
            this.cmdRestoreBBODepthFont.StyleController = this.txLayoutControl12;
            this.cmdRestoreBBODepthFont.TabIndex = 25;
            this.cmdRestoreBBODepthFont.ToolTip = "Restore Default";
            this.cmdRestoreBBODepthFont.Click += new System.EventHandler(this.cmdRestoreBBODepthFont_Click);
            // 
            // layoutControlGroup14
            // 
            this.layoutControlGroup14.CustomizationFormText = "layoutControlGroup11";
            this.layoutControlGroup14.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup14.GroupBordersVisible = false;
            this.layoutControlGroup14.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem59,
            this.layoutControlItem60,
            this.layoutControlItem61,
            this.layoutControlItem62});
            this.layoutControlGroup14.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup14.Name = "layoutControlGroup11";
            this.layoutControlGroup14.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup14.Size = new System.Drawing.Size(96, 67);
            this.layoutControlGroup14.Text = "layoutControlGroup11";
            this.layoutControlGroup14.TextVisible = false;
            // 
            // layoutControlItem59
            // 
            this.layoutControlItem59.Control = this.cmdRestoreBBODepthFont;
            this.layoutControlItem59.CustomizationFormText = "layoutControlItem25";
            this.layoutControlItem59.Location = new System.Drawing.Point(66, 0);
            this.layoutControlItem59.MaxSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem59.MinSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem59.Name = "layoutControlItem25";
            this.layoutControlItem59.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem59.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem59.Text = "layoutControlItem25";
            this.layoutControlItem59.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem59.TextToControlDistance = 0;
            this.layoutControlItem59.TextVisible = false;
            // 
            // layoutControlItem60
            // 
            this.layoutControlItem60.Control = this.cmdSelectBBODepthFont;
            this.layoutControlItem60.CustomizationFormText = "layoutControlItem24";
            this.layoutControlItem60.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem60.Name = "layoutControlItem24";
            this.layoutControlItem60.Size = new System.Drawing.Size(66, 26);
            this.layoutControlItem60.Text = "layoutControlItem24";
            this.layoutControlItem60.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem60.TextToControlDistance = 0;
            this.layoutControlItem60.TextVisible = false;
            // 
            // layoutControlItem61
            // 
            this.layoutControlItem61.Control = this.lblBBODepthFontSize;
            this.layoutControlItem61.CustomizationFormText = "layoutControlItem26";
            this.layoutControlItem61.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem61.Name = "layoutControlItem26";
            this.layoutControlItem61.Size = new System.Drawing.Size(96, 17);
            this.layoutControlItem61.Text = "layoutControlItem26";
            this.layoutControlItem61.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem61.TextToControlDistance = 0;
            this.layoutControlItem61.TextVisible = false;
            // 
            // layoutControlItem62
            // 
            this.layoutControlItem62.Control = this.lblBBODepthStyle;
            this.layoutControlItem62.CustomizationFormText = "layoutControlItem32";
            this.layoutControlItem62.Location = new System.Drawing.Point(0, 43);
            this.layoutControlItem62.Name = "layoutControlItem32";
            this.layoutControlItem62.Size = new System.Drawing.Size(96, 24);
            this.layoutControlItem62.Text = "layoutControlItem32";
            this.layoutControlItem62.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem62.TextToControlDistance = 0;
            this.layoutControlItem62.TextVisible = false;
            // 
            // lblMsgCenterFontSize
            // 
            this.lblMsgCenterFontSize.Location = new System.Drawing.Point(184, 473);
            this.lblMsgCenterFontSize.Name = "lblMsgCenterFontSize";
            this.lblMsgCenterFontSize.Size = new System.Drawing.Size(26, 13);
            this.lblMsgCenterFontSize.StyleController = this.txLayoutControl1;
            this.lblMsgCenterFontSize.TabIndex = 29;
            this.lblMsgCenterFontSize.Text = "Size :";
            // 
            // grpAppFont
            // 
            this.grpAppFont.CaptionImage = global::FenbeNor.BaseUI.Properties.Resources.asterisk_orange;
            this.grpAppFont.Controls.Add(this.txLayoutControl11);
            this.grpAppFont.Location = new System.Drawing.Point(247, 226);
            this.grpAppFont.Name = "grpAppFont";
            this.grpAppFont.Size = new System.Drawing.Size(147, 93);
            this.grpAppFont.TabIndex = 25;
            this.grpAppFont.Text = "Application Font";
            // 
            // txLayoutControl11
            // 
            this.txLayoutControl11.AllowCustomizationMenu = false;
            this.txLayoutControl11.Controls.Add(this.lblStyle);
            this.txLayoutControl11.Controls.Add(this.lblFontSize);
            this.txLayoutControl11.Controls.Add(this.cmdSelectFont);
            this.txLayoutControl11.Controls.Add(this.cmdRestoreFont);
            this.txLayoutControl11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl11.Location = new System.Drawing.Point(2, 24);
            this.txLayoutControl11.Name = "txLayoutControl11";
            this.txLayoutControl11.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(538, 123, 250, 350);
            this.txLayoutControl11.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl11.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl11.Root = this.layoutControlGroup11;
            this.txLayoutControl11.Size = new System.Drawing.Size(143, 67);
            this.txLayoutControl11.TabIndex = 0;
            this.txLayoutControl11.Text = "txLayoutControl11";
            // 
            // lblStyle
            // 
            this.lblStyle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblStyle.Location = new System.Drawing.Point(2, 45);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.Size = new System.Drawing.Size(31, 13);
            this.lblStyle.StyleController = this.txLayoutControl11;
            this.lblStyle.TabIndex = 24;
            this.lblStyle.Text = "Style :";
            // 
            // lblFontSize
            // 
            this.lblFontSize.Location = new System.Drawing.Point(2, 28);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(26, 13);
            this.lblFontSize.StyleController = this.txLayoutControl11;
            this.lblFontSize.TabIndex = 23;
            this.lblFontSize.Text = "Size :";
            // 
            // cmdSelectFont
            // 
            this.cmdSelectFont.Location = new System.Drawing.Point(2, 2);
            this.cmdSelectFont.Name = "cmdSelectFont";
            this.cmdSelectFont.Size = new System.Drawing.Size(109, 22);
            this.cmdSelectFont.StyleController = this.txLayoutControl11;
            this.cmdSelectFont.TabIndex = 24;
            this.cmdSelectFont.Text = "Select";
            this.cmdSelectFont.Click += new System.EventHandler(this.cmdSelectFont_Click);
            // 
            // cmdRestoreFont
            // 
            this.cmdRestoreFont.Image = global::FenbeNor.BaseUI.Properties.Resources.Refresh_16x16;
            this.cmdRestoreFont.Location = new System.Drawing.Point(115, 2);
            this.cmdRestoreFont.MaximumSize = new System.Drawing.Size(26, 22);
            this.cmdRestoreFont.Name = "cmdRestoreFont";
            this.cmdRestoreFont.Size = new System.Drawing.Size(26, 22);
            this.cmdRestoreFont.StyleController = this.txLayoutControl11;
            this.cmdRestoreFont.TabIndex = 25;
            this.cmdRestoreFont.ToolTip = "Restore Default";
            this.cmdRestoreFont.Click += new System.EventHandler(this.cmdRestoreFont_Click);
            // 
            // layoutControlGroup11
            // 
            this.layoutControlGroup11.CustomizationFormText = "layoutControlGroup11";
            this.layoutControlGroup11.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup11.GroupBordersVisible = false;
            this.layoutControlGroup11.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem25,
            this.layoutControlItem24,
            this.layoutControlItem26,
            this.layoutControlItem32});
            this.layoutControlGroup11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup11.Name = "layoutControlGroup11";
            this.layoutControlGroup11.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup11.Size = new System.Drawing.Size(143, 67);
            this.layoutControlGroup11.Text = "layoutControlGroup11";
            this.layoutControlGroup11.TextVisible = false;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.cmdRestoreFont;
            this.layoutControlItem25.CustomizationFormText = "layoutControlItem25";
            this.layoutControlItem25.Location = new System.Drawing.Point(113, 0);
            this.layoutControlItem25.MaxSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem25.MinSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem25.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem25.Text = "layoutControlItem25";
            this.layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem25.TextToControlDistance = 0;
            this.layoutControlItem25.TextVisible = false;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.cmdSelectFont;
            this.layoutControlItem24.CustomizationFormText = "layoutControlItem24";
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(113, 26);
            this.layoutControlItem24.Text = "layoutControlItem24";
            this.layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem24.TextToControlDistance = 0;
            this.layoutControlItem24.TextVisible = false;
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.lblFontSize;
            this.layoutControlItem26.CustomizationFormText = "layoutControlItem26";
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(143, 17);
            this.layoutControlItem26.Text = "layoutControlItem26";
            this.layoutControlItem26.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem26.TextToControlDistance = 0;
            this.layoutControlItem26.TextVisible = false;
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.lblStyle;
            this.layoutControlItem32.CustomizationFormText = "layoutControlItem32";
            this.layoutControlItem32.Location = new System.Drawing.Point(0, 43);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new System.Drawing.Size(143, 24);
            this.layoutControlItem32.Text = "layoutControlItem32";
            this.layoutControlItem32.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem32.TextToControlDistance = 0;
            this.layoutControlItem32.TextVisible = false;
            // 
            // cmdResetMsgCenterFont
            // 
            this.cmdResetMsgCenterFont.Image = global::FenbeNor.BaseUI.Properties.Resources.Refresh_16x16;
            this.cmdResetMsgCenterFont.Location = new System.Drawing.Point(214, 473);
            this.cmdResetMsgCenterFont.MaximumSize = new System.Drawing.Size(26, 22);
            this.cmdResetMsgCenterFont.Name = "cmdResetMsgCenterFont";
            this.cmdResetMsgCenterFont.Size = new System.Drawing.Size(26, 22);
            this.cmdResetMsgCenterFont.StyleController = this.txLayoutControl1;
            this.cmdResetMsgCenterFont.TabIndex = 15;
            this.cmdResetMsgCenterFont.ToolTip = "Restore Default";
            // 
            // cmdMsgCenterFornSelect
            // 
            this.cmdMsgCenterFornSelect.Location = new System.Drawing.Point(5, 473);
            this.cmdMsgCenterFornSelect.Name = "cmdMsgCenterFornSelect";
            this.cmdMsgCenterFornSelect.Size = new System.Drawing.Size(175, 22);
            this.cmdMsgCenterFornSelect.StyleController = this.txLayoutControl1;
            this.cmdMsgCenterFornSelect.TabIndex = 14;
            this.cmdMsgCenterFornSelect.Text = "Select";
            // 
            // txPanelControl3
            // 
            this.txPanelControl3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txPanelControl3.Appearance.Options.UseBackColor = true;
            this.txPanelControl3.Controls.Add(this.txLayoutControl13);
            this.txPanelControl3.Location = new System.Drawing.Point(247, 323);
            this.txPanelControl3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txPanelControl3.LookAndFeel.UseWindowsXPTheme = true;
            this.txPanelControl3.Name = "txPanelControl3";
            this.txPanelControl3.Size = new System.Drawing.Size(251, 175);
            this.txPanelControl3.TabIndex = 27;
            // 
            // txLayoutControl13
            // 
            this.txLayoutControl13.AllowCustomizationMenu = false;
            this.txLayoutControl13.Controls.Add(this.txPictureEdit1);
            this.txLayoutControl13.Controls.Add(this.cmdApply);
            this.txLayoutControl13.Controls.Add(this.label3);
            this.txLayoutControl13.Controls.Add(this.grpTheme);
            this.txLayoutControl13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl13.Location = new System.Drawing.Point(4, 4);
            this.txLayoutControl13.Name = "txLayoutControl13";
            this.txLayoutControl13.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl13.OptionsView.HighlightFocusedItem = true;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
    }
}

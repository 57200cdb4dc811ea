namespace FenbeNor.BaseUI.Common
{
    public partial class GeneralSettings : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            FenbeNor.CacheManager.CacheManager.DisposeAllChilds(this);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.GroupControl grpAlerts;
        private DevExpress.XtraLayout.LayoutControlItem layAlertSettings;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl2;
        private FenbeNor.BaseControls.Controls.CheckBox chkShowAlertPopup;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.GroupControl grpNotificationPopupSettings;
        private DevExpress.XtraLayout.LayoutControlItem layNotificationPopupSettings;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl3;
        private FenbeNor.BaseControls.Controls.CheckBox chkEnableNotifications;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private FenbeNor.BaseControls.Controls.TxPanelControl panelNotifications;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtPopupMaxCount;
        private DevExpress.XtraLayout.LayoutControlItem layMaxCount;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtDelay;
        private DevExpress.XtraLayout.LayoutControlItem layDelay;
        private FenbeNor.BaseControls.Controls.TxLookUpEdit cmbLocation;
        private DevExpress.XtraLayout.LayoutControlItem layLocation;
        private FenbeNor.BaseControls.Controls.Label label1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.GroupControl grpColorSettings;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraEditors.ColorPickEdit clrDowntrend;
        private DevExpress.XtraEditors.ColorPickEdit clrUpTrend;
        private DevExpress.XtraLayout.LayoutControlItem layDownTrendColor;
        private DevExpress.XtraEditors.ColorPickEdit clrSelectionColor;
        private DevExpress.XtraLayout.LayoutControlItem layGridSelectionColor;
        private FenbeNor.BaseControls.Controls.CommandButton cmdUpTrendRestore;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private FenbeNor.BaseControls.Controls.CommandButton cmdGridSelectionColorRestore;
        private FenbeNor.BaseControls.Controls.CommandButton cmdDownTrendRestore;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private FenbeNor.BaseControls.Controls.CommandButton cmdStartupLocationRestore;
        private FenbeNor.BaseControls.Controls.CommandButton cmdCloseDelayRestore;
        private FenbeNor.BaseControls.Controls.CommandButton cmdMaxCountRestore;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.GroupControl grpOtherSettings;
        private DevExpress.XtraLayout.LayoutControlItem layOthers;
        private FenbeNor.BaseControls.Controls.TxLayoutControl layOtherSettings;
        private DevExpress.XtraEditors.SpinEdit txtLockTime;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private FenbeNor.BaseControls.Controls.CheckBox chkMarginSummary;
        private DevExpress.XtraEditors.GroupControl grpIndexSettings;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl7;
        private FenbeNor.BaseControls.Controls.CheckBox chkIndexClasicView;
        private FenbeNor.BaseControls.Controls.TxIndexCombo cmbIndex2;
        private FenbeNor.BaseControls.Controls.TxIndexCombo cmbIndex1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.GroupControl grpTheme;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl8;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private FenbeNor.BaseControls.Controls.TxThemeCombo cmbThemeName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.GroupControl grpLanguageSettings;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl9;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
        private FenbeNor.BaseControls.Controls.TxLanguageCombo cmbLanguage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private FenbeNor.BaseControls.Controls.TxPanelControl txPanelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl10;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup10;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtDateFormat;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtTimeFormat;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtNumberFormat;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraEditors.GroupControl grpAppFont;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl11;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup11;
        private FenbeNor.BaseControls.Controls.CommandButton cmdRestoreFont;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private FenbeNor.BaseControls.Controls.TxPanelControl txPanelControl3;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl13;
        private FenbeNor.Strategy.BaseControls.TxPictureEdit txPictureEdit1;
        private FenbeNor.BaseControls.Controls.CommandButton cmdApply;
        private FenbeNor.BaseControls.Controls.Label label3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private FenbeNor.BaseControls.Controls.Label label2;
        private FenbeNor.BaseControls.Controls.CommandButton cmdSelectFont;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private FenbeNor.BaseControls.Controls.Label lblStyle;
        private FenbeNor.BaseControls.Controls.Label lblFontSize;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private FenbeNor.BaseControls.Controls.CommandButton cmdMsgCenterFornSelect;
        private DevExpress.XtraLayout.LayoutControlGroup layGrpMsgCenterFont;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private FenbeNor.BaseControls.Controls.CommandButton cmdResetMsgCenterFont;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private FenbeNor.BaseControls.Controls.Label lblMsgCenterFontSize;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        private DevExpress.XtraEditors.ColorPickEdit clrUpDownTrendForeColoe;
        private DevExpress.XtraLayout.LayoutControlItem layUpDownTrendForColor;
        private FenbeNor.BaseControls.Controls.CheckBox chkLocalInvestorCache;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
        private FenbeNor.BaseControls.Controls.TxLookUpEdit cmbNewsPriority;
        private DevExpress.XtraLayout.LayoutControlItem layNewsPriority;
        private FenbeNor.BaseControls.Controls.CheckBox chkSearchByNameOrID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
        private FenbeNor.BaseControls.Controls.CommandButton cmdClearInvestorCache;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
        private FenbeNor.BaseControls.Controls.CommandButton cmdUpDownTrendColorReset;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
        private DevExpress.XtraLayout.LayoutControlItem layUpTrendColor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private FenbeNor.BaseControls.Controls.CommandButton cmdResetTheme;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private FenbeNor.BaseControls.Controls.CommandButton cmdRestoreLockTime;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.CheckEdit rbtnRollingTicker;
        private DevExpress.XtraEditors.CheckEdit rbtnNormalTicker;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem46;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private FenbeNor.BaseControls.Controls.CheckBox chkSplitBook;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem47;
        private FenbeNor.BaseControls.Controls.CheckBox chkSplitDepth;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem49;
        private FenbeNor.Strategy.BaseControls.TxPictureEdit txPictureEdit4;
        private FenbeNor.BaseControls.Controls.CheckBox chkAutoComplete;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem52;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem51;
        private FenbeNor.BaseControls.Controls.CheckBox chkAllowDockAsTabbedDocument;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem48;
        private FenbeNor.Strategy.BaseControls.TxPictureEdit txPictureEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem50;
        private FenbeNor.BaseControls.Controls.CheckBox chkShowCancelAlert;
        private DevExpress.XtraLayout.LayoutControlItem layShowCancelAlert;
        private FenbeNor.BaseControls.Controls.CheckBox chkShowMarketPhasePopup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem53;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl12;
        private FenbeNor.BaseControls.Controls.Label lblBBODepthStyle;
        private FenbeNor.BaseControls.Controls.Label lblBBODepthFontSize;
        private FenbeNor.BaseControls.Controls.CommandButton cmdSelectBBODepthFont;
        private FenbeNor.BaseControls.Controls.CommandButton cmdRestoreBBODepthFont;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem59;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem60;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem61;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem62;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem63;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem54;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl6;
        private FenbeNor.BaseControls.Controls.Label label4;
        private FenbeNor.BaseControls.Controls.Label label5;
        private FenbeNor.BaseControls.Controls.CommandButton commandButton1;
        private FenbeNor.BaseControls.Controls.CommandButton commandButton2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem55;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem56;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem57;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem58;
        private FenbeNor.ObjectFactory.DB_Layers.ApplicationSettingsMaster _defaultSettings;
    }
}

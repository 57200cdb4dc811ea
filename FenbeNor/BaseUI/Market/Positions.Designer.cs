namespace FenbeNor.BaseUI.Market
{
    partial class Positions
    {
        private System.ComponentModel.IContainer components;
        private FenbeNor.BaseControls.Controls.TxLayoutControl lcMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseUI.Common.HeaderOrderBookSettings objPrintControl;
        private FenbeNor.BaseUI.Common.PositionHeader positionHeader1;
        private DevExpress.XtraLayout.LayoutControlItem layInvestorControl;
        private DevExpress.XtraLayout.LayoutControlItem layPrintControl;
        private FenbeNor.BaseControls.Controls.TxGrid EQPositionTV;
        private FenbeNor.BaseControls.Controls.TxGrid EQPositionPLV;
        private FenbeNor.BaseControls.Controls.TxGrid EQPositionOV;
        private DevExpress.XtraLayout.LayoutControlGroup lytOrderView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup lytPLView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup lcGrpTradeView;
        private FenbeNor.BaseControls.Controls.Label label1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private FenbeNor.BaseControls.Controls.TxLinkControl cmbLinkColor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private FenbeNor.BaseControls.Controls.Label label2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private FenbeNor.BaseControls.Controls.Label label3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                lcMain.Dispose();
                layoutControlGroup1.Dispose();
                objPrintControl.Dispose();
                positionHeader1.Dispose();
                layInvestorControl.Dispose();
                layPrintControl.Dispose();
                EQPositionTV.Dispose();
                EQPositionPLV.Dispose();
                EQPositionOV.Dispose();
                lytOrderView.Dispose();
                layoutControlItem4.Dispose();
                lytPLView.Dispose();
                layoutControlItem5.Dispose();
                layoutControlItem3.Dispose();
                lcGrpTradeView.Dispose();
                label1.Dispose();
                layoutControlItem1.Dispose();
                m_DataBind = null;
                m_GridSettingMaster = null;
                _gridSettingMasterPLView = null;
                m_RequestObj = null;
                m_ProcessCompleted = null;
                m_UIRequestRaised = null;
                m_OperationCompleted = null;
                _summaryFont.Dispose();
            }
            finally
            {
                FenbeNor.CacheManager.CacheManager.ServerDataRecived -= new FenbeNor.ObjectFactory.ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
        }
    }
}

namespace FenbeNor.Workspace
{
    partial class TxWorkspace
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.Utils.ImageCollection ribbonImageCollection;
        private DevExpress.XtraBars.Docking2010.DocumentManager txDocWorkspaceManager;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView viewWSManager;
        private FenbeNor.BaseControls.Controls.TxDockManager txDockWSManagers;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (this.ribbonImageCollection != null)
                {
                    this.ribbonImageCollection.Dispose();
                }

                if (this.txDocWorkspaceManager != null)
                {
                    this.txDocWorkspaceManager.Dispose();
                }

                if (this.viewWSManager != null)
                {
                    this.viewWSManager.Dispose();
                }

                if (this.txDockWSManagers != null)
                {
                    this.txDockWSManagers.Dispose();
                }

                if (this.barAndDockingController1 != null)
                {
                    this.barAndDockingController1.Dispose();
                }

                this.OnMarketwatchCreated = null;
                this.OnMarketwatchRenamed = null;
                this.OnMarketwatchDeleted = null;
                this.OnCurrencyMarketwatchCreated = null;
                this._wsName = null;
                this._watchlistDataPath = null;
            }
            finally
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }

                base.Dispose(disposing);
            }
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TxWorkspace));
            this.ribbonImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.txDocWorkspaceManager = new DevExpress.XtraBars.Docking2010.DocumentManager(this.components);
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.viewWSManager = new DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView(this.components);
            this.txDockWSManagers = new FenbeNor.BaseControls.Controls.TxDockManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txDocWorkspaceManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewWSManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txDockWSManagers)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonImageCollection
            // 
            this.ribbonImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ribbonImageCollection.ImageStream")));
            this.ribbonImageCollection.Images.SetKeyName(0, "Ribbon_New_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(1, "Ribbon_Open_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(2, "Ribbon_Close_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(3, "Ribbon_Find_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(4, "Ribbon_Save_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(5, "Ribbon_SaveAs_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(6, "Ribbon_Exit_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(7, "Ribbon_Content_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(8, "Ribbon_Info_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(9, "Ribbon_Bold_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(10, "Ribbon_Italic_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(11, "Ribbon_Underline_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(12, "Ribbon_AlignLeft_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(13, "Ribbon_AlignCenter_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(14, "Ribbon_AlignRight_16x16.png");
            // 
            // txDocWorkspaceManager
            // 
            this.txDocWorkspaceManager.BarAndDockingController = this.barAndDockingController1;
            this.txDocWorkspaceManager.ContainerControl = this;
            this.txDocWorkspaceManager.View = this.viewWSManager;
            this.txDocWorkspaceManager.ViewCollection.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseView[] {
            this.viewWSManager});
            // 
            // viewWSManager
            // 
            this.viewWSManager.DocumentProperties.AllowAnimation = false;
            this.viewWSManager.DocumentProperties.AllowFloat = false;
            this.viewWSManager.UseLoadingIndicator = DevExpress.Utils.DefaultBoolean.False;
            // 
            // txDockWSManagers
            // 
            this.txDockWSManagers.Controller = this.barAndDockingController1;
            this.txDockWSManagers.DockingOptions.ShowCaptionImage = true;
            this.txDockWSManagers.Form = this;
            this.txDockWSManagers.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // TxWorkspace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "TxWorkspace";
            this.Size = new System.Drawing.Size(597, 383);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txDocWorkspaceManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewWSManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txDockWSManagers)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

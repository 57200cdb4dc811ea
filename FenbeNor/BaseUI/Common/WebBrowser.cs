/*
 * Shows a web page under a filter header inside a DevExpress layout control, and acts as a
 * persistent widget. The constructor wires the header's refresh button and hides the header;
 * ShowHeader puts it back above the browser. A refresh click builds a URL from the header's fields
 * through CacheManager.GetURL and navigates to it, while Navigate takes a finished URL from the
 * caller. Most of the persistence members are empty or return fixed values.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using FenbeNor.BaseControls.Controls;
using FenbeNor.Interfaces;
using DevExpress.XtraEditors.Controls;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using FenbeNor.BaseControls;

#endregion

namespace FenbeNor.BaseUI.Common
{
    public class WebBrowser : XtraUserControl, IPersistentWidget
    {
        /// <summary>
        /// Key handed to CacheManager.GetURL on every header refresh; set by the constructor and
        /// replaceable through URLKey.
        /// </summary>
        private string _URLKey;
        private string _menuName;
        private string _uiMode, _syncLink;

        private IContainer components = null;
        private TxLayoutControl txLayoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private TxWebBrowser objBrowser;
        private LayoutControlItem layWebControl;
        private WebBrowserHeader objHeader;
        private LayoutControlItem layHeader;

        public WebBrowser(string URLID)
        {
            InitializeComponent();
            _URLKey = URLID;

            if (!DesignMode)
            {                
                objHeader.OnRefreshClick += new FenbeNor.ObjectFactory.ButtonClick(objHeader_OnRefreshClick);
                // The header starts hidden, so its refresh button can only be clicked after
                // ShowHeader has been called.
                HideHeader();
            }
        }

        /// <summary>
        /// Chains to the single-argument constructor, so event wiring and header hiding finish
        /// before the menu name is stored; that name is what WidgetClassName returns.
        /// </summary>
        public WebBrowser(string URLID, string MenuName)
            : this(URLID)
        {
            _menuName = MenuName;
        }

        public string URLKey
        {
            get { return _URLKey; }
            set { _URLKey = value; }
        }

        /// <summary>
        /// HideToCustomization moves layHeader out of the visible layout. When called off the UI
        /// thread, the work is marshalled through objHeader.Invoke, because layout items must be
        /// changed on the thread that owns the controls.
        /// </summary>
        public void HideHeader()
        {
            if (objHeader.InvokeRequired)
            {
                objHeader.Invoke(new MethodInvoker(delegate { layHeader.HideToCustomization(); }));
            }
            else
            {
                layHeader.HideToCustomization();
            }
        }

        /// <summary>
        /// Restores layHeader directly above layWebControl, so the header strip sits over the
        /// browser again rather than wherever the layout would place it.
        /// </summary>
        public void ShowHeader()
        {
            if (objHeader.InvokeRequired)
            {
                objHeader.Invoke(new MethodInvoker(delegate { layHeader.RestoreFromCustomization(layWebControl, InsertType.Top); }));
            }
            else
            {
                layHeader.RestoreFromCustomization(layWebControl, InsertType.Top);
            }
        }

        public WebBrowserHeader Header
        {
            get { return objHeader; }
        }
        
        /// <summary>
        /// Group text is used as a key into MarginGroupInfoCacheDict. If the key is absent, or any
        /// other step throws, the empty catch swallows the exception and the page stays as it was.
        /// Both dates are sent as four-digit year, two-digit month and two-digit day, joined by
        /// hyphens.
        /// </summary>
        private void objHeader_OnRefreshClick(object sender, EventArgs e)
        {
            string URL_T = null;

            try
            {
                URL_T = CacheManager.CacheManager.GetURL(_URLKey,
                                                        objHeader.Investor.EditValue,
                                                        objHeader.Script.Text,
                                                        CacheManager.CacheManager.ApplicationCache.MarginGroupInfoCacheDict[objHeader.Group.Text].MarginGroupNo,
                                                        objHeader.Exchange.Text,
                                                        null,
                                                        null,
                                                        null,
                                                        null,
                                                        null,
                                                        null,
                                                        objHeader.FromDate.DateTime.ToString("yyyy-MM-dd"),
                                                        objHeader.ToDate.DateTime.ToString("yyyy-MM-dd"));

                // A null URL from GetURL ends the handler without logging or navigating.
                if (URL_T == null) return;
                Log4FenbeNor.LogInformation("Browser URL : " + URL_T);
                this.objBrowser.Navigate(URL_T);
            }
            catch { }

            URL_T = null;
        }

        /// <summary>
        /// Logs the URL before navigating, so the log holds the request even if navigation throws;
        /// such exceptions are swallowed.
        /// </summary>
        public void Navigate(string URL)
        {
            try
            {
                Log4FenbeNor.LogInformation("Browser URL : " + URL);

                this.objBrowser.Navigate(URL);
            }
            catch { }

            URL = null;
        }

        public void RefreshURL()
        {
            try
            {
                // Reloads the current page with the Completely option, which asks the server for a
                // fresh copy; failures are ignored.
                this.objBrowser.Refresh(WebBrowserRefreshOption.Completely);
            }
            catch { }
        }
        
        #region IPersistentWidget Members

        public string WidgetClassName
        {
            get { return _menuName; }
        }

        public string WidgetClassUSymbol
        {
            get { return string.Empty; }
        }

        public void RestoreIDefaultGridLayout()
        {
            //Empty. Not implemented
        }

        public void SaveIGridLayout()
        {
            //Empty. Not implemented
        }

        public bool ShowGridLayoutContextMenu
        {
            get { return false; }
        }

        public void ResetData()
        {
            //Empty. Not implemented
        }

        public void InitializeControl()
        {
            // Passes the header's Investor editor to the cache manager, so this must run after
            // construction, once the header exists.
            CacheManager.CacheManager.ProcessRetainInvesterCode(Header.Investor);
        }

        public void LoadInternalLayout(string FileName)
        {
            //Empty. Not implemented
        }

        public string SaveInternalLayout()
        {
            //Empty. Not implemented
            return string.Empty;
        }

        public void LoadInternalLayout(string FileName, params object[] Values)
        {
            //Empty. Not implemented
        }

        public string SaveInternalLayout(params object[] Values)
        {
            //Empty. Not implemented
            return string.Empty;
        }

        public string UIMode
        {
            get
            {
                return _uiMode;
            }
            set
            {
                _uiMode = value;
            }
        }

        public string SyncLink
        {
            get
            {
                return _syncLink;
            }
            set
            {
                _syncLink = value;
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Each child is disposed explicitly, and any exception from those calls is swallowed. The
        /// finally block ensures the designer components container and the base class are still
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                try
                {
                    txLayoutControl1.Dispose();
                    layoutControlGroup1.Dispose();
                    objBrowser.Dispose();
                    layWebControl.Dispose();
                    objHeader.Dispose();
                    layHeader.Dispose();
                }
                catch { }
            }
            finally
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The header item is pinned to a height of 53 through its matching MinSize and MaxSize
        /// heights, with MaxSize width 0 leaving its width free. The browser item starts at y 53
        /// and takes the remaining 258 of the 311-pixel height.
        /// </summary>
        private void InitializeComponent()
        {
            this.txLayoutControl1 = new TxLayoutControl();
            this.objHeader = new WebBrowserHeader();
            this.objBrowser = new TxWebBrowser();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layWebControl = new LayoutControlItem();
            this.layHeader = new LayoutControlItem();
            ((ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layWebControl)).BeginInit();
            ((ISupportInitialize)(this.layHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.objHeader);
            this.txLayoutControl1.Controls.Add(this.objBrowser);
            this.txLayoutControl1.Dock = DockStyle.Fill;
            this.txLayoutControl1.Location = new Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new Size(711, 311);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // objHeader
            // 
            this.objHeader.Location = new Point(2, 2);
            this.objHeader.Name = "objHeader";
            this.objHeader.Size = new Size(707, 49);
            this.objHeader.TabIndex = 0;
            // 
            // objBrowser
            // 
            this.objBrowser.IsWebBrowserContextMenuEnabled = false;
            this.objBrowser.Location = new Point(2, 55);
            this.objBrowser.MinimumSize = new Size(20, 20);
            this.objBrowser.Name = "objBrowser";
            this.objBrowser.Size = new Size(707, 254);
            this.objBrowser.TabIndex = 1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layWebControl,
            this.layHeader});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new Size(711, 311);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layWebControl
            // 
            this.layWebControl.Control = this.objBrowser;
            this.layWebControl.CustomizationFormText = "layWebControl";
            this.layWebControl.Location = new Point(0, 53);
            this.layWebControl.Name = "layWebControl";
            this.layWebControl.Size = new Size(711, 258);
            this.layWebControl.Text = "layWebControl";
            this.layWebControl.TextSize = new Size(0, 0);
            this.layWebControl.TextToControlDistance = 0;
            this.layWebControl.TextVisible = false;
            // 
            // layHeader
            // 
            this.layHeader.Control = this.objHeader;
            this.layHeader.CustomizationFormText = "layHeader";
            this.layHeader.Location = new Point(0, 0);
            this.layHeader.MaxSize = new Size(0, 53);
            this.layHeader.MinSize = new Size(104, 53);
            this.layHeader.Name = "layHeader";
            this.layHeader.Size = new Size(711, 53);
            this.layHeader.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layHeader.Text = "layHeader";
            this.layHeader.TextSize = new Size(0, 0);
            this.layHeader.TextToControlDistance = 0;
            this.layHeader.TextVisible = false;
            // 
            // WebBrowser
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "WebBrowser";
            this.Size = new Size(711, 311);
            ((ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layWebControl)).EndInit();
            ((ISupportInitialize)(this.layHeader)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

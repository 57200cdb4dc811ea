/*
 * Builds a toolbar of nine order command buttons inside the layout control layMain and turns their
 * clicks into public events for the host form. When not in design mode, the constructor sets each
 * button's caption and tooltip from the cached language resource. It then hooks mouse tracking for
 * the shared tooltip controller and applies a saved XML layout if one exists. ResetToolTips must
 * run after any layout restore, because it registers only the buttons that are visible at that
 * moment. The host drives button states through EnableDisableControls or ModifyButtonState and can
 * reload layouts through RestoreLayout.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FenbeNor.Utilities;
using FenbeNor.ResourceManager;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FenbeNor.BaseControls;
using DevExpress.XtraTab;
using DevExpress.Data;
using DevExpress.Utils;
using FenbeNor.BaseUI.Common;
using System.Resources;
using FenbeNor.BaseUI;
using FenbeNor.BaseControls.Controls;

namespace FenbeNor.BaseUI.Common
{
    public partial class HeaderBookDetails : XtraUserControl
    {
        /// <summary>
        /// One tooltip controller is shared by all buttons. The mouse handlers below set
        /// ActiveButton on it, and ResetToolTips decides which buttons it knows about.
        /// </summary>
        private TxToolTipController _toolTip = new TxToolTipController();
        /// <summary>
        /// Each event is raised only by its matching cmd*_Click handler, which passes through the
        /// button's own sender and EventArgs.
        /// </summary>
        public event ButtonClick OnHistoryClicked;
        public event ButtonClick OnModifyClicked;
        public event ButtonClick OnCancelClicked;
        public event ButtonClick OnCancelAllClicked;
        public event ButtonClick OnAcceptClicked;
        public event ButtonClick OnRejectClicked;
        public event ButtonClick OnAssignClicked;
        public event ButtonClick OnCopyClicked;
        public event ButtonClick OnReturnClicked;

        public HeaderBookDetails()
        {
            InitializeComponent();
            // The localisation, cache lookups and file access are skipped when DesignMode is true.
            // In that case the buttons keep the designer's images, with no text or tooltips.
            if (!DesignMode)
            {
                // Each group below follows the same pattern. It fetches a resource string, enables
                // tooltips, and strips '&' for the tooltip, so a value like "&Cancel" shows as
                // "Cancel" while the Text keeps it. If the lookup returns null, the tooltip is
                // left unset but Text is still assigned that null.
                string txt = "";
                txt = CacheManager.CacheManager.LanguageResource.GetString("ORDERHISTORY");
                cmdHistory.ShowToolTips = true;
                if (txt != null)
                    cmdHistory.ToolTip = txt.Replace("&", "");
                cmdHistory.Text = txt;

                txt = CacheManager.CacheManager.LanguageResource.GetString("ORDERMODIFY");
                cmdModify.ShowToolTips = true;
                if (txt != null)
                    cmdModify.ToolTip = txt.Replace("&", "");
                cmdModify.Text = txt;

                txt = CacheManager.CacheManager.LanguageResource.GetString("ORDERCANCEL");
                cmdCancel.ShowToolTips = true;
                if (txt != null)
                    cmdCancel.ToolTip = txt.Replace("&", "");
                cmdCancel.Text = txt;

                txt = CacheManager.CacheManager.LanguageResource.GetString("ORDERCANCELALL");
                cmdCancelAll.ShowToolTips = true;
                if (txt != null)
                    cmdCancelAll.ToolTip = txt.Replace("&", "");
                cmdCancelAll.Text = txt;

                txt = CacheManager.CacheManager.LanguageResource.GetString("ORDERACCEPT");
                cmdAccept.ShowToolTips = true;
                if (txt != null)
                    cmdAccept.ToolTip = txt.Replace("&", "");
                cmdAccept.Text = txt;

                txt = CacheManager.CacheManager.LanguageResource.GetString("ORDERREJECT");
                cmdReject.ShowToolTips = true;
                if (txt != null)
                    cmdReject.ToolTip = txt.Replace("&", "");
                cmdReject.Text = txt;

                txt = CacheManager.CacheManager.LanguageResource.GetString("ORDERASSIGN");
                cmdAssign.ShowToolTips = true;
                if (txt != null)
                    cmdAssign.ToolTip = txt.Replace("&", "");
                cmdAssign.Text = txt;

                txt = CacheManager.CacheManager.LanguageResource.GetString("ORDRETURN");
                cmdReturnOrder.ShowToolTips = true;
                if (txt != null)
                    cmdReturnOrder.ToolTip = txt.Replace("&", "");
                cmdReturnOrder.Text = txt;

                txt = CacheManager.CacheManager.LanguageResource.GetString("ORDERCOPY");
                cmdCopy.ShowToolTips = true;
                if (txt != null)
                    cmdCopy.ToolTip = txt.Replace("&", "");
                cmdCopy.Text = txt;

                // Only layMain's own mouse events are hooked. Hit-testing for the individual
                // buttons is left to FindToolTipControl.
                layMain.MouseMove += new MouseEventHandler(layMain_MouseMove);
                layMain.MouseLeave += new EventHandler(layMain_MouseLeave);


                // The layout file is looked up relative to the executable's folder. If it is
                // missing, the designer layout stays in effect.
                string fileName = Application.StartupPath + "\\CFG\\Layout\\HeaderBookDetails.xml";
                if (File.Exists(fileName))
                    layMain.RestoreLayoutFromXml(fileName);

                // This is called after the restore so that the tooltip list matches the buttons
                // the restored layout shows.
                ResetToolTips();
            }
        }
        /// <summary>
        /// Clearing ActiveButton when the pointer leaves the layout control stops a tooltip from
        /// staying tied to the last hovered button.
        /// </summary>
        private void layMain_MouseLeave(object sender, EventArgs e)
        {
            _toolTip.ActiveButton = null;
        }
        /// <summary>
        /// e.Location is in layMain's client coordinates. Whatever button FindToolTipControl
        /// reports there, possibly none, becomes the active tooltip target on every move.
        /// </summary>
        private void layMain_MouseMove(object sender, MouseEventArgs e)
        {
            _toolTip.ActiveButton = _toolTip.FindToolTipControl(e.Location);
        }
        /// <summary>
        /// Unlike the constructor, this does not check that the file exists before restoring.
        /// Afterwards it rebuilds the tooltip list, since button visibility may now differ.
        /// </summary>
        public void RestoreLayout(string FileName)
        {
            layMain.RestoreLayoutFromXml(FileName);
            ResetToolTips();
        }

        #region Properties
        /// <summary>
        /// These read-only properties give the host direct access to the buttons, for example to
        /// change captions, images or visibility.
        /// </summary>
        public CommandButton ModifyButton
        {
            get
            {
                return cmdModify;
            }
        }
        public CommandButton CancelButton
        {
            get
            {
                return cmdCancel;
            }
        }
        public CommandButton CancelAllButton
        {
            get
            {
                return cmdCancelAll;
            }
        }
        public CommandButton HistoryButton
        {
            get
            {
                return cmdHistory;
            }
        }
        public CommandButton AcceptButton
        {
            get
            {
                return cmdAccept;
            }
        }
        public CommandButton RejectButton
        {
            get
            {
                return cmdReject;
            }
        }
        public CommandButton AssignButton
        {
            get
            {
                return cmdAssign;
            }
        }
        public CommandButton ReturnButton
        {
            get
            {
                return cmdReturnOrder;
            }
        }
        public CommandButton CopyButton
        {
            get
            {
                return cmdCopy;
            }
        }
        /// <summary>
        /// The setter only replaces the reference used by RestoreLayout and the other members. It
        /// does not move the buttons or the MouseMove/MouseLeave subscriptions made in the
        /// constructor.
        /// </summary>
        public TxLayoutControl LayoutControl
        {
            set { layMain = value; }
            get { return layMain; }
        }
        #endregion

        #region Button Events
        /// <summary>
        /// Each click handler checks for subscribers first. A click with no handler attached does
        /// nothing.
        /// </summary>
        private void cmdModify_Click(object sender, EventArgs e)
        {
            if (OnModifyClicked != null)
                OnModifyClicked(sender, e);
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            if (OnCancelClicked != null)
                OnCancelClicked(sender, e);
        }

        private void cmdHistory_Click(object sender, EventArgs e)
        {
            if (OnHistoryClicked != null)
                OnHistoryClicked(sender, e);
        }

        private void cmdCancelAll_Click(object sender, EventArgs e)
        {
            if (OnCancelAllClicked != null)
                OnCancelAllClicked(sender, e);
        }

        private void cmdAccept_Click(object sender, EventArgs e)
        {
            if (OnAcceptClicked != null)
                OnAcceptClicked(sender, e);
        }

        private void cmdReject_Click(object sender, EventArgs e)
        {
            if (OnRejectClicked != null)
                OnRejectClicked(sender, e);
        }

        private void cmdAssign_Click(object sender, EventArgs e)
        {
            if (OnAssignClicked != null)
                OnAssignClicked(sender, e);
        }

        private void cmdReturnOrder_Click(object sender, EventArgs e)
        {
            if (OnReturnClicked != null)
                OnReturnClicked(sender, e);
        }

        private void cmdCopy_Click(object sender, EventArgs e)
        {
            if (OnCopyClicked != null)
                OnCopyClicked(sender, e);
        }

        /// <summary>
        /// The user control itself is enabled first, so the per-button flags decide the final
        /// state. EnableCopy defaults to true, so callers using the eight-argument form leave Copy
        /// enabled.
        /// </summary>
        public void EnableDisableControls(bool EnableHistory, bool EnableModify, bool EnableCancel, bool EnableCancelAll, bool EnableAccept, bool EnableReject, bool EnableAssign, bool EnableReturn, bool EnableCopy = true)
        {
            this.ThreadSafeEnableDisable(true);
            cmdHistory.ThreadSafeEnableDisable(EnableHistory);
            cmdModify.ThreadSafeEnableDisable(EnableModify);
            cmdCancel.ThreadSafeEnableDisable(EnableCancel);
            cmdCancelAll.ThreadSafeEnableDisable(EnableCancelAll);
            cmdAccept.ThreadSafeEnableDisable(EnableAccept);
            cmdReject.ThreadSafeEnableDisable(EnableReject);
            cmdAssign.ThreadSafeEnableDisable(EnableAssign);
            cmdCopy.ThreadSafeEnableDisable(EnableCopy);
            cmdReturnOrder.ThreadSafeEnableDisable(EnableReturn);
        }
        /// <summary>
        /// Only the exact, case-sensitive strings "DISABLE", "ENABLE" and "WAITING" have an effect;
        /// any other value leaves every button as it was. cmdHistory is never touched here. Unlike
        /// EnableDisableControls, this sets Enabled directly.
        /// </summary>
        public void ModifyButtonState(string State)
        {
            if (State == "DISABLE")
            {
                this.cmdCancel.Enabled = false;
                this.cmdModify.Enabled = false;
                this.cmdCancelAll.Enabled = false;
                this.cmdAccept.Enabled = false;
                this.cmdReject.Enabled = false;
                this.cmdAssign.Enabled = false;
                this.cmdReturnOrder.Enabled = false;
                this.cmdCopy.Enabled = false;
            }
            // "ENABLE" turns on Modify, Cancel, Cancel All and Copy, and turns off Accept, Reject,
            // Assign and Return.
            if (State == "ENABLE")
            {
                this.cmdCancel.Enabled = true;
                this.cmdModify.Enabled = true;
                this.cmdCancelAll.Enabled = true;
                this.cmdAccept.Enabled = false;
                this.cmdReject.Enabled = false;
                this.cmdAssign.Enabled = false;
                this.cmdReturnOrder.Enabled = false;
                this.cmdCopy.Enabled = true;
            }
            // "WAITING" is the reverse group: only Accept, Reject and Assign are enabled. Return
            // stays off, as in the other two states.
            if (State == "WAITING")
            {
                this.cmdCancel.Enabled = false;
                this.cmdModify.Enabled = false;
                this.cmdCancelAll.Enabled = false;
                this.cmdAccept.Enabled = true;
                this.cmdReject.Enabled = true;
                this.cmdAssign.Enabled = true;
                this.cmdReturnOrder.Enabled = false;
                this.cmdCopy.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// The list is rebuilt from scratch in a fixed button order, and hidden buttons are left
        /// out. If an exception occurs partway, it is logged and the list keeps whatever was added
        /// before the failure.
        /// </summary>
        public void ResetToolTips()
        {
            try
            {
                _toolTip.ToolTipControls.Clear();
                if (cmdHistory.Visible)
                    _toolTip.ToolTipControls.Add(cmdHistory);
                if (cmdModify.Visible)
                    _toolTip.ToolTipControls.Add(cmdModify);
                if (cmdCancel.Visible)
                    _toolTip.ToolTipControls.Add(cmdCancel);
                if (cmdCancelAll.Visible)
                    _toolTip.ToolTipControls.Add(cmdCancelAll);
                if (cmdAccept.Visible)
                    _toolTip.ToolTipControls.Add(cmdAccept);
                if (cmdReject.Visible)
                    _toolTip.ToolTipControls.Add(cmdReject);
                if (cmdAssign.Visible)
                    _toolTip.ToolTipControls.Add(cmdAssign);
                if (cmdReturnOrder.Visible)
                    _toolTip.ToolTipControls.Add(cmdReturnOrder);
                if (cmdCopy.Visible)
                    _toolTip.ToolTipControls.Add(cmdCopy);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Only Text is cleared, so tooltips set in the constructor still work on the icon-only
        /// buttons. cmdCopy is not in this list and keeps its text.
        /// </summary>
        public void ClearText()
        {
            cmdHistory.Text = "";
            cmdModify.Text = "";
            cmdCancel.Text = "";
            cmdCancelAll.Text = "";
            cmdAccept.Text = "";
            cmdReject.Text = "";
            cmdAssign.Text = "";
            cmdReturnOrder.Text = "";
        }

        #region IDisposable Support
        /// <summary>
        /// DisposeAllChilds runs before the designer components are disposed, and it runs
        /// regardless of the disposing flag.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            CacheManager.CacheManager.DisposeAllChilds(this);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}

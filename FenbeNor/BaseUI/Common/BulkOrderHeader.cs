/*
 * Builds a header bar of icon buttons for bulk orders and relays each button's Click to a matching
 * public event. Subscribers get the clicked button as sender. A tooltip controller tracks which
 * registered button is under the mouse, and DoUpdateLabel sets the order-count label from any
 * thread.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace FenbeNor.BaseUI.Common
{
    public partial class BulkOrderHeader : XtraUserControl
    {
        public BulkOrderHeader()
        {
            // Must run before the wiring below, because the buttons and the layout control are
            // created here; subscribing earlier would hit null fields.
            InitializeComponent();
            // Each forwarder raises its event only when a handler is attached, so a click with no
            // subscriber does nothing.
            this.btnBrows.Click += delegate(object sender, EventArgs e)
            {
                if (this.OnBrowsClick != null)
                {
                    OnBrowsClick(sender, e);
                }
                return;
            };

            this.btnClose.Click += delegate(object sender, EventArgs e)
            {
                if (this.OnCloseClick != null)
                {
                    OnCloseClick(sender, e);
                }
                return;
            };

            this.btnDelete.Click += delegate(object sender, EventArgs e)
            {
                if (this.OnDeleteClick != null)
                {
                    OnDeleteClick(sender, e);
                }
                return;
            };

            this.btnModify.Click += delegate(object sender, EventArgs e)
            {
                if (this.OnMidifyClick != null)
                {
                    OnMidifyClick(sender, e);
                }
                return;
            };

            this.btnPlaceOrder.Click += delegate(object sender, EventArgs e)
            {
                if (this.OnPlaceOrderClick != null)
                {
                    OnPlaceOrderClick(sender, e);
                }
                return;
            };

            this.btnSave.Click += delegate(object sender, EventArgs e)
            {
                if (this.OnSaveClick != null)
                {
                    OnSaveClick(sender, e);
                }
                return;
            };

            this.btnExpand.Click += delegate(object sender, EventArgs e)
            {
                if (this.OnExpandClick != null)
                {
                    OnExpandClick(sender, e);
                }
                return;
            };

            // These buttons become the candidates that the mouse-move handler below can mark as
            // the active tooltip target.
            this._toolTip.ToolTipControls.Add(this.btnBrows);
            this._toolTip.ToolTipControls.Add(this.btnClose);
            this._toolTip.ToolTipControls.Add(this.btnDelete);
            this._toolTip.ToolTipControls.Add(this.btnModify);
            this._toolTip.ToolTipControls.Add(this.btnPlaceOrder);
            this._toolTip.ToolTipControls.Add(this.btnExpand);
            this.txLayoutControl1.MouseLeave += new EventHandler(txLayoutControl1_MouseLeave);
            this.txLayoutControl1.MouseMove += new MouseEventHandler(txLayoutControl1_MouseMove);
        }
        void txLayoutControl1_MouseMove(object sender, MouseEventArgs e)
        {
            // e.Location is relative to the layout control, which fills the whole header, so it
            // can be matched against the child buttons' positions.
            _toolTip.ActiveButton = _toolTip.FindToolTipControl(e.Location);
        }

        void txLayoutControl1_MouseLeave(object sender, EventArgs e)
        {
            // Clearing the active button keeps a tooltip from staying tied to a button after the
            // pointer leaves the bar.
            _toolTip.ActiveButton = null;
        }
        private delegate void UpdateLabel(string _Text);
        /// <summary>
        /// Off the UI thread, this calls itself again through Invoke, which waits until the UI
        /// thread has run it. That second call then takes the else branch and sets the label.
        /// </summary>
        public void DoUpdateLabel(string _Text)
        {
            if (this.InvokeRequired) // Different thread
            {
                this.Invoke(new UpdateLabel(DoUpdateLabel), _Text);
            }
            else
            {
                lblOrderCount.Text = _Text;
            }
        }
    }
}

/*
 * A header strip control that relays its toolbar button clicks as public events, shows tooltips
 * for the action buttons by tracking the mouse, swaps the expand button's icon by its tag, and
 * sets the order count label from any thread. All wiring happens in the constructor after
 * InitializeComponent, because the buttons exist only once it has run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FenbeNor.BaseUI.DALVEVIK.Common;
using FenbeNor.ObjectFactory;
using FenbeNor.BaseControls.Controls;
namespace FenbeNor.BaseUI.DALVEVIK.Common
{
   public partial class BulkOrderHeader : DevExpress.XtraEditors.XtraUserControl
   {


      public event ButtonClick OnMidifyClick;

      public event ButtonClick OnDeleteClick;

      public event ButtonClick OnBrowsClick;



      public event ButtonClick OnSaveClick;

      public event ButtonClick OnPlaceOrderClick;

      public event ButtonClick OnCloseClick;

      public event ButtonClick OnExpandClick;

      private TxToolTipController _toolTip = new TxToolTipController();

      public BulkOrderHeader()
      {
         InitializeComponent();
         // Each Click is relayed with the button as sender; the null check means a click with no
         // subscriber does nothing.
         btnBrows.Click += delegate(object sender, EventArgs e) { if (OnBrowsClick != null) { OnBrowsClick(sender, e); } };
         btnClose.Click += delegate(object sender, EventArgs e) { if (OnCloseClick != null) { OnCloseClick(sender, e); } };
         btnDelete.Click += delegate(object sender, EventArgs e) { if (OnDeleteClick != null) { OnDeleteClick(sender, e); } };
         btnModify.Click += delegate(object sender, EventArgs e) { if (OnMidifyClick != null) { OnMidifyClick(sender, e); } };
         btnPlaceOrder.Click += delegate(object sender, EventArgs e) { if (OnPlaceOrderClick != null) { OnPlaceOrderClick(sender, e); } };
         btnSave.Click += delegate(object sender, EventArgs e) { if (OnSaveClick != null) { OnSaveClick(sender, e); } };
         btnExpand.Click += delegate(object sender, EventArgs e) { if (OnExpandClick != null) { OnExpandClick(sender, e); } };
         // Only these six buttons are registered with _toolTip, so btnExpand is not among the
         // tooltip controls.
         _toolTip.ToolTipControls.Add(btnBrows);
         _toolTip.ToolTipControls.Add(btnClose);
         _toolTip.ToolTipControls.Add(btnDelete);
         _toolTip.ToolTipControls.Add(btnModify);
         _toolTip.ToolTipControls.Add(btnPlaceOrder);
         _toolTip.ToolTipControls.Add(btnSave);
         // Moving over the layout control makes the control under the cursor the active tooltip
         // button, and leaving clears it.
         this.txLayoutControl1.MouseMove += new MouseEventHandler(txLayoutControl1_MouseMove);
         this.txLayoutControl1.MouseLeave += new EventHandler(txLayoutControl1_MouseLeave);
      }

      void txLayoutControl1_MouseLeave(object sender, EventArgs e)
      {
         _toolTip.ActiveButton = null;
      }

      void txLayoutControl1_MouseMove(object sender, MouseEventArgs e)
      {
         _toolTip.ActiveButton = _toolTip.FindToolTipControl(e.Location);
      }

      /// <summary>
      /// Tag holds "+" or "-", starting at "+" from the designer; setting another value stores it
      /// but keeps the current image.
      /// </summary>
      public string ExpandButtonText
      {
         get { return this.btnExpand.Tag.ToString(); }
         set
         {
            this.btnExpand.Tag = value;
            if (this.btnExpand.Tag.Equals("+"))
            {
               this.btnExpand.Image = Properties.Resources.fire__plus;
            }
            else if (this.btnExpand.Tag.Equals("-"))
            {
               this.btnExpand.Image = Properties.Resources.fire__minus;
            }
         }

      }

      private delegate void UpdateLabel(string _Text);

      /// <summary>
      /// On a worker thread this re-invokes itself on the UI thread through Invoke, which blocks
      /// until the label is set.
      /// </summary>
      public void DoUpdateLabel(string _Text)
      {
         if (this.InvokeRequired)
         {
            this.Invoke(new UpdateLabel(DoUpdateLabel), new object[] { _Text });
            return;
         }
         lblOrderCount.Text = _Text;
      }

      public void EnableDisablePlaceOrder(bool State)
      {
         this.btnPlaceOrder.Enabled = State;
      }

   }

}

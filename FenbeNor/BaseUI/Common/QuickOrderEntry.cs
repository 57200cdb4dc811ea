/*
 * Borderless form that wraps a DepthOrderEntry control and a header group that can collapse,
 * passing fill, mode and activation calls straight through to the inner control. The constructor
 * hooks mouse-down and mouse-up on the form, the layout control, its root group and the inner
 * control to shared handlers. It also subscribes to the inner control's script change and order
 * click events. A script change or side swap calls SetHeaderInfo, which expands the header group
 * for spread contracts and grows or shrinks the form by a header height cached on first expansion.
 * Order clicks are raised again through OperationCompleted.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUI.Common
{
    public partial class QuickOrderEntry : TxForm
    {
        /// <summary>
        /// Raised with the clicked order and a fixed status text; with no subscriber the click goes
        /// no further.
        /// </summary>
        public event OperationCompeled OperationCompleted;

        /// <summary>
        /// Height added to the form while the header group is expanded; zero until the first spread
        /// contract, then cached from the group's height.
        /// </summary>
        private int _headerHeight;

        #region Constructors
        public QuickOrderEntry()
        {
            InitializeComponent();
            #region Drag the control from windows
            // Each handler is removed before being added so running this code again cannot attach
            // it twice; the inner control's standard MouseDown and its own OnMouseDown event are
            // both hooked.
            this.ctrlOrderEntry.MouseDown -= OrderEntry_MouseDown;
            this.ctrlOrderEntry.MouseDown += OrderEntry_MouseDown;
            this.txLayoutControl1.MouseDown -= OrderEntry_MouseDown;
            this.txLayoutControl1.MouseDown += OrderEntry_MouseDown;
            this.layoutControlGroup1.MouseDown -= OrderEntry_MouseDown;
            this.layoutControlGroup1.MouseDown += OrderEntry_MouseDown;
            this.ctrlOrderEntry.MouseUp -= OrderEntry_MouseUp;
            this.ctrlOrderEntry.MouseUp += OrderEntry_MouseUp;
            this.ctrlOrderEntry.OnMouseDown -= OrderEntry_MouseDown;
            this.ctrlOrderEntry.OnMouseDown += OrderEntry_MouseDown;
            this.ctrlOrderEntry.OnMouseUp -= OrderEntry_MouseUp;
            this.ctrlOrderEntry.OnMouseUp += OrderEntry_MouseUp;
            this.txLayoutControl1.MouseUp -= OrderEntry_MouseUp;
            this.txLayoutControl1.MouseUp += OrderEntry_MouseUp;
            this.layoutControlGroup1.MouseUp -= OrderEntry_MouseUp;
            this.layoutControlGroup1.MouseUp += OrderEntry_MouseUp;
            #endregion

            this.ctrlOrderEntry.ScriptChanged -= QuickOrderEntry_ScriptChanged;
            this.ctrlOrderEntry.ScriptChanged += QuickOrderEntry_ScriptChanged;

            ctrlOrderEntry.OnDepthOrderClicked -= QuickOrderEntry_OnDepthOrderClicked;
            ctrlOrderEntry.OnDepthOrderClicked += QuickOrderEntry_OnDepthOrderClicked;

            this.MouseDown -= OrderEntry_MouseDown;
            this.MouseDown += OrderEntry_MouseDown;

            this.MouseUp -= OrderEntry_MouseUp;
            this.MouseUp += OrderEntry_MouseUp;

            // Lets the form receive key events before its child controls do.
            this.KeyPreview = true;
        }
        #endregion

        #region Private Functions
        private void QuickOrderEntry_OnDepthOrderClicked(object sender, Orders Item)
        {
            if (OperationCompleted != null)
            {
                OperationCompleted(Item, "Order Requested ");
            }
        }

        private void QuickOrderEntry_ScriptChanged(object sender, BaseObject Item)
        {
            if (Item != null)
            {
                // Items that are not InstrumentMaster are ignored; the header uses the inner
                // control's current side.
                InstrumentMaster instrumentData = Item as InstrumentMaster;

                if (instrumentData != null)
                {
                    SetHeaderInfo(instrumentData, this.ctrlOrderEntry.Side);
                }
            }
        }

        private void OrderEntry_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Failures are logged and swallowed so the mouse handler never throws.
                NativeMethods.ReleaseCapture();
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        private void OrderEntry_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only the left button acts: capture is released, then a fixed message is sent to
                // this form's own handle, which the constructor region groups under dragging the
                // window.
                if (e.Button == MouseButtons.Left)
                {
                    NativeMethods.ReleaseCapture();
                    NativeMethods.SendMessage(Handle, 161,
                        2, 0);
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }
        #endregion

        #region Public Functions

        public bool FillBidSelectedRow(BidPriceInfo Transaction, string Side, object UID, BaseObject OrderInfo)
        {
            // The result is whatever the inner control reports; the header is not touched here.
            return ctrlOrderEntry.FillBidSelectedRow(Transaction, Side, UID, OrderInfo);
        }

        public bool FillOfferSelectedRow(OfferPriceInfo Transaction, string Side, object UID, BaseObject OrderInfo)
        {
            return ctrlOrderEntry.FillOfferSelectedRow(Transaction, Side, UID, OrderInfo);
        }

        public bool FillOrderEntry(InstrumentMaster Item, string Side, BaseObject prop = null)
        {

            return ctrlOrderEntry.FillOrderEntry(Item, Side, prop);
        }
        public bool FillOrderEntry(InstrumentMaster Item)
        {

            return ctrlOrderEntry.FillOrderEntry(Item);
        }


        /// <summary>
        /// Set the title as per selected scrip and activate side.
        /// </summary>
        public void SetHeaderInfo(InstrumentMaster Item, string Side)
        {
            // Spread contracts show the header and others hide it. Example: the form is 62 high
            // and the expanded group measures 20; the first spread caches 20 and grows the form to
            // 82, a non-spread shrinks it back to 62, and the next spread adds 20 through the
            // first branch.
            if (Item.StockItemData.IsSpreadContract)
            {
                orderEntryHeader.SetSpreadInfo(Item.StockItemData.UniqueSymbol, Side);

                // This branch adds height only once _headerHeight is cached; on the first
                // expansion it is zero, so the block below measures and adds instead, and the two
                // never both add in one call.
                if (!layGroupOEHeader.Expanded)
                {
                    if (_headerHeight != 0)
                        Height = Height + _headerHeight;
                }

                layGroupOEHeader.Expanded = true;

                if (_headerHeight == 0)
                {
                    // Read after Expanded is set so the cached value is the expanded height.
                    _headerHeight = layGroupOEHeader.Height;
                    Height = Height + _headerHeight;
                }
            }
            else
            {
                // Shrinks only when the header was showing, so repeated non-spread calls do not
                // keep reducing the height.
                if (layGroupOEHeader.Expanded)
                    Height -= _headerHeight;
                layGroupOEHeader.Expanded = false;

            }
        }



        /// <summary>
        /// to set the current mode/side of order entry
        /// </summary>
        /// <param name="Side"></param>
        public bool  SwapOrderEntryMode(string Side)
        {
            // False only when something in the try block throws; with no selected instrument the
            // inner mode still swaps but the header is left as it is.
            bool swapped = false;
            try
            {
                var scriptComboBoxRow = ctrlOrderEntry.ScriptCombo.GetSelectedDataRow() as InstrumentMaster;

                if (scriptComboBoxRow != null)
                {
                    SetHeaderInfo(scriptComboBoxRow, Side);
                }

                ctrlOrderEntry.SwapOrderEntryMode(Side);

                swapped = true;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return swapped;
        }

        public void ActivateControl()
        {
            ctrlOrderEntry.ActivateControl();
        }

        #endregion
    }
}

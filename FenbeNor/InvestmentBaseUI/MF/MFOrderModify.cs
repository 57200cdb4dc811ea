/*
 * Shows the mutual fund order picked in the shared cache (an IPO order book selection, a
 * systematic book selection, or both) in a grid above an OrderModifyFooter. The constructor
 * restores layouts first, then turns code values on the cached objects into display text, binds
 * them to the grid and subscribes to the footer. When the footer reports completion, the control
 * raises its own OnOperationCompleted with type "MF OrderModify" and closes the hosting form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using FenbeNor.ObjectFactory;
using FenbeNor.Interfaces;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using FenbeNor.BaseControls.Controls;

namespace FenbeNor.InvestmentBaseUI.MF
{
    public partial class MFOrderModify : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Backing delegate for OnOperationCompleted; null while nothing is subscribed.
        /// </summary>
        private OperationCompeled m_OperationCompleted = null;
        public event OperationCompeled OnOperationCompleted
        {
            add
            {
                OperationCompeled oldHandler;
                OperationCompeled currentHandler = m_OperationCompleted;

                // Lock-free add: retry until no other thread replaced m_OperationCompleted between the read and the
                // swap, so a concurrent add or remove is not lost.
                do
                {
                    oldHandler = currentHandler;
                    OperationCompeled newHandler = (OperationCompeled)Delegate.Combine(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<OperationCompeled>(ref m_OperationCompleted, newHandler, oldHandler);
                } while (currentHandler != oldHandler);
            }

            remove
            {
                OperationCompeled oldHandler;
                OperationCompeled currentHandler = m_OperationCompleted;

                // Same compare-and-swap retry as add; Delegate.Remove drops the last matching
                // entry and yields null when it was the only one.
                do
                {
                    oldHandler = currentHandler;
                    OperationCompeled removeHandler = (OperationCompeled)Delegate.Remove(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<OperationCompeled>(ref m_OperationCompleted, removeHandler, oldHandler);
                } while (currentHandler != oldHandler);
            }
        }

        /// <summary>
        /// Grid rows: at most two, the IPO selection first, then the systematic one.
        /// </summary>
        BindingList<BaseObject> lBindingList = new BindingList<BaseObject>();
        public MFOrderModify()
        {
            InitializeComponent();
            // Runs before the code rewrites below, so on a first open the systematic Side is still
            // "N" when layouts are chosen.
            this.RestoreMFOrderModify();
            lBindingList.Clear();

            // The cached object itself is changed, so a later open finds "Bank Transfer" already;
            // neither branch matches and the text stays. Codes other than "1" and "2" are left as
            // they are.
            if (CacheManager.CacheManager.IPOOrderBookSelectedItem != null)
            {
                if (CacheManager.CacheManager.IPOOrderBookSelectedItem.PaymentMode == "1")
                {
                    CacheManager.CacheManager.IPOOrderBookSelectedItem.PaymentMode = "Bank Transfer";
                }
                else if (CacheManager.CacheManager.IPOOrderBookSelectedItem.PaymentMode == "2")
                {
                    CacheManager.CacheManager.IPOOrderBookSelectedItem.PaymentMode = "Investment Account";
                }
                lBindingList.Add(CacheManager.CacheManager.IPOOrderBookSelectedItem);
            }

            if (CacheManager.CacheManager.SystematicBookSelectedItem != null)
            {
                if (CacheManager.CacheManager.SystematicBookSelectedItem.PaymentMode == "1")
                {
                    CacheManager.CacheManager.SystematicBookSelectedItem.PaymentMode = "Bank Transfer";
                }
                else if (CacheManager.CacheManager.SystematicBookSelectedItem.PaymentMode == "2")
                {
                    CacheManager.CacheManager.SystematicBookSelectedItem.PaymentMode = "Investment Account";
                }
                if (CacheManager.CacheManager.SystematicBookSelectedItem.Side == "N")
                {
                    // This rewrite is why RestoreMFOrderModify accepts both "N" and "SIP".
                    CacheManager.CacheManager.SystematicBookSelectedItem.Side = "SIP";
                }
                lBindingList.Add(CacheManager.CacheManager.SystematicBookSelectedItem);
            }

            this.txGrid1.DataSource = lBindingList;

            // Removing before adding keeps exactly one subscription; removing a handler that was
            // never added has no effect.
            this.orderModifyFooter1.OnOperationCompleted -= new OperationCompeled(orderModifyFooter1_OnOperationCompleted);
            this.orderModifyFooter1.OnOperationCompleted += new OperationCompeled(orderModifyFooter1_OnOperationCompleted);
        }

        /// <summary>
        /// The footer's Type argument is not forwarded; subscribers always get "MF OrderModify".
        /// The parent TxForm closes only after they have run.
        /// </summary>
        void orderModifyFooter1_OnOperationCompleted(BaseObject Item, string Type)
        {
            if (m_OperationCompleted != null)
                m_OperationCompleted(Item, "MF OrderModify");
            (this.Parent as TxForm).Close();
        }

        /// <summary>
        /// Chooses the footer layout by Side and the grid layout file by which selection exists.
        /// With both selections set, the systematic name replaces the IPO one, and a Sip footer
        /// layout may replace the IPO footer layout.
        /// </summary>
        private void RestoreMFOrderModify()
        {
            string layoutFileName = null;
            layoutFileName = CacheManager.CacheManager.GetLayoutFileName("RestoreMFOrderModify.xml");

            if (CacheManager.CacheManager.IPOOrderBookSelectedItem != null)
            {
                if (CacheManager.CacheManager.IPOOrderBookSelectedItem.Side == "Redeem")
                {
                    this.orderModifyFooter1.RestoreLayout(Application.StartupPath + "\\CFG\\Layout\\MFOrderModifyRedeem.xml");
                }
                else if (CacheManager.CacheManager.IPOOrderBookSelectedItem.Side == "SIP")
                {
                    this.orderModifyFooter1.RestoreLayout(Application.StartupPath + "\\CFG\\Layout\\MFOrderModifySip.xml");
                }
                else
                {
                    // Any IPO side other than "Redeem" or "SIP", including null, gets the purchase
                    // layout.
                    this.orderModifyFooter1.RestoreLayout(Application.StartupPath + "\\CFG\\Layout\\MFOrderModifyPurchase.xml");
                }
            }

            if (CacheManager.CacheManager.SystematicBookSelectedItem != null)
            {
                layoutFileName = CacheManager.CacheManager.GetLayoutFileName("RestoreMFSIPOrderModify.xml");
                // Other systematic sides leave the footer layout as set above, or unrestored.
                if (CacheManager.CacheManager.SystematicBookSelectedItem.Side == "N" || CacheManager.CacheManager.SystematicBookSelectedItem.Side == "SIP")
                {
                    this.orderModifyFooter1.RestoreLayout(Application.StartupPath + "\\CFG\\Layout\\MFOrderModifySip.xml");
                }
            }

            // With no saved grid layout file the designer settings stay; after a restore the first
            // header is stretched to fill the width.
            if (File.Exists(layoutFileName))
            {
                this.txGrid1.RestoreLayout(layoutFileName, null);
                this.txGrid1.Headers[0].StretchMode = Dapfor.Net.Ui.ColumnStretchMode.All;
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUI.DALVEVIK.Market
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;

    /// <summary>
    /// Chooses the instruments a ticker shows: the rolling ticker's RollingTickerSymbolList for
    /// TickerType.Rolling, the ticker's NormalTickerSymbolList otherwise. The ticker shows every
    /// trade while its list is empty, and only the listed instruments' trades once it is not. A
    /// change applies at once; the lists are saved with the user's workspace at log off.
    /// </summary>
    public class CustomiseTicker : XtraUserControl
    {
        private readonly BindingList<TickerSymbolList> _symbols;
        private readonly ListBoxControl lstSymbols = new ListBoxControl();
        private readonly CommandButton btnAdd = new CommandButton();
        private readonly CommandButton btnRemove = new CommandButton();

        public CustomiseTicker(TickerType Type)
        {
            _symbols = Type == TickerType.Rolling ? CacheManager.RollingTickerSymbolList : CacheManager.NormalTickerSymbolList;
            this.Size = new Size(300, 260);
            lstSymbols.Location = new Point(8, 8);
            lstSymbols.Size = new Size(200, 244);
            btnAdd.Text = "Add...";
            btnAdd.Location = new Point(216, 8);
            btnAdd.Size = new Size(76, 22);
            btnAdd.Click += new EventHandler(btnAdd_Click);
            btnRemove.Text = "Remove";
            btnRemove.Location = new Point(216, 36);
            btnRemove.Size = new Size(76, 22);
            btnRemove.Click += new EventHandler(btnRemove_Click);
            this.Controls.AddRange(new Control[] { lstSymbols, btnAdd, btnRemove });
            ShowSymbols();
        }

        /// <summary>The list box shows the symbols in the order of the list, one a line.</summary>
        private void ShowSymbols()
        {
            lstSymbols.Items.Clear();
            foreach (TickerSymbolList item in _symbols)
            {
                lstSymbols.Items.Add(item.Symbol);
            }
        }

        /// <summary>
        /// The instruments picked in the instrument selection join the list, each once (an
        /// instrument is known by its unique symbol).
        /// </summary>
        private void AddInstruments(IList<InstrumentMaster> Items)
        {
            foreach (InstrumentMaster instrument in Items)
            {
                TickerSymbolList item = new TickerSymbolList();
                item.Symbol = instrument.StockItemData.DisplayName;
                item.UniqueSymbol = instrument.StockItemData.UniqueSymbol;
                if (!_symbols.Contains(item))
                {
                    _symbols.Add(item);
                }
            }
            ShowSymbols();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                FenbeNor.BaseUI.Common.InstrumentSelect select = new FenbeNor.BaseUI.Common.InstrumentSelect(InstrumentSelectionSource.ScripSelection);
                select.ScriptSelctionCompleted += new InstrumentSelected(AddInstruments);
                TxForm form = new TxForm();
                form.Text = "Select Instruments";
                form.Size = new Size(select.Width, select.Height);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.CenterParent;
                form.Controls.Add(select);
                select.Dock = DockStyle.Fill;
                form.ShowDialog(this.FindForm());
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstSymbols.SelectedIndex >= 0 && lstSymbols.SelectedIndex < _symbols.Count)
            {
                _symbols.RemoveAt(lstSymbols.SelectedIndex);
                ShowSymbols();
            }
        }
    }
}

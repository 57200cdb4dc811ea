using System;
using System.Drawing;
using System.Windows.Forms;
using Dapfor.Net.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;

namespace FenbeNor.InvestmentBaseUI
{
    /// <summary>
    /// Header of the mutual fund watch (MFMarketWatch): the fund house, its scheme category and
    /// sub-category (each with ALL), the recommended-only box, Add and Transaction. Add raises
    /// OnAddButtonClicked with the fund category key "NSE_fund_category_subcategory" of the cache
    /// (CacheManager.FundCategoryMap) and "category_subcategory"; Transaction raises
    /// OnTransactionClicked.
    /// </summary>
    public class MFWatchHeader : XtraUserControl
    {
        private const string Segment = "NSE";
        private const string All = "ALL";

        private System.ComponentModel.IContainer components = null;
        private TxLayoutControl txLayoutControl1;
        private MFFundCombo cmbFund;
        private MFFundSubCatageoryCombo cmbCategory;
        private MFFundSubCatageoryCombo cmbSubCategory;
        private FenbeNor.BaseControls.Controls.CheckBox chkRecommended;
        private CommandButton cmdAdd;
        private CommandButton cmdTransaction;

        public event AddButtonClick OnAddButtonClicked;
        public event ButtonClick OnTransactionClicked;

        public MFWatchHeader()
        {
            InitializeComponent();
            cmbFund.EditValueChanged -= cmbFund_EditValueChanged;
            cmbFund.EditValueChanged += cmbFund_EditValueChanged;
            cmbCategory.EditValueChanged -= cmbCategory_EditValueChanged;
            cmbCategory.EditValueChanged += cmbCategory_EditValueChanged;
            cmdAdd.Click -= cmdAdd_Click;
            cmdAdd.Click += cmdAdd_Click;
            cmdTransaction.Click -= cmdTransaction_Click;
            cmdTransaction.Click += cmdTransaction_Click;
        }

        public FenbeNor.BaseControls.Controls.CheckBox Recommendcheck
        {
            get { return chkRecommended; }
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
                cmbFund.BindControl(Segment);
            base.OnLoad(e);
        }

        private void cmbFund_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                ThreadSafeBindingList<string> categories = new ThreadSafeBindingList<string>();
                categories.Add(All);
                ThreadSafeBindingList<string> cached = CacheManager.CacheManager.GetMFFundCatageoryItems(Segment + "_" + cmbFund.Text);
                if (cached != null)
                    foreach (string category in cached)
                        categories.Add(category);
                cmbCategory.DataSource = categories;
                cmbCategory.BindControl();
                cmbCategory.EditValue = All;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void cmbCategory_EditValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbCategory.Text) || cmbCategory.Text == All)
                cmbSubCategory.BindControl((object)new ThreadSafeBindingList<string> { All });
            else
                cmbSubCategory.BindControl(Segment + "_" + cmbFund.Text + "_" + cmbCategory.Text);
            cmbSubCategory.EditValue = All;
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbFund.Text))
            {
                XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, "Select the Fund", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cmbFund.Focus();
                return;
            }
            string category = string.IsNullOrEmpty(cmbCategory.Text) ? All : cmbCategory.Text;
            string subCategory = category == All || string.IsNullOrEmpty(cmbSubCategory.Text) ? All : cmbSubCategory.Text;
            if (OnAddButtonClicked != null)
                OnAddButtonClicked(Segment + "_" + cmbFund.Text + "_" + category + "_" + subCategory, category + "_" + subCategory);
        }

        private void cmdTransaction_Click(object sender, EventArgs e)
        {
            if (OnTransactionClicked != null)
                OnTransactionClicked(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txLayoutControl1 = new TxLayoutControl();
            this.cmbFund = new MFFundCombo(this.components);
            this.cmbCategory = new MFFundSubCatageoryCombo(this.components);
            this.cmbSubCategory = new MFFundSubCatageoryCombo(this.components);
            this.chkRecommended = new FenbeNor.BaseControls.Controls.CheckBox();
            this.cmdAdd = new CommandButton(this.components);
            this.cmdTransaction = new CommandButton(this.components);
            this.cmbFund.Name = "cmbFund";
            this.cmbCategory.Name = "cmbCategory";
            this.cmbSubCategory.Name = "cmbSubCategory";
            this.chkRecommended.Name = "chkRecommended";
            this.chkRecommended.Text = "Recommended";
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Text = "Add";
            this.cmdTransaction.Name = "cmdTransaction";
            this.cmdTransaction.Text = "Transaction";
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Dock = DockStyle.Fill;
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.Root.GroupBordersVisible = false;
            this.txLayoutControl1.Root.TextVisible = false;
            Place(this.cmbFund, "Fund", 0, 220);
            Place(this.cmbCategory, "Category", 220, 160);
            Place(this.cmbSubCategory, "Sub Category", 380, 160);
            Place(this.chkRecommended, string.Empty, 540, 110);
            Place(this.cmdAdd, string.Empty, 650, 90);
            Place(this.cmdTransaction, string.Empty, 740, 96);
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "MFWatchHeader";
            this.Size = new Size(836, 52);
        }

        private void Place(Control control, string text, int x, int width)
        {
            this.txLayoutControl1.Controls.Add(control);
            LayoutControlItem item = this.txLayoutControl1.Root.AddItem(text, control);
            item.TextLocation = DevExpress.Utils.Locations.Top;
            item.Location = new Point(x, 0);
            item.Size = new Size(width, 42);
        }
    }
}

/*
 * Lists basket types as a drop-down: the active entries from the cached basket master list,
 * followed by an extra UserDefined entry. Binding runs in the constructor except in the designer,
 * so the cache must be filled before the control is created; Bindcontrol can be called again to
 * rebuild. Both the display and the value are the BasketType string, and failures are logged.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Runtime.Remoting;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using FenbeNor.ObjectFactory.DB_Layers;
using DevExpress.XtraEditors.Controls;
using System.Linq;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;

#endregion

namespace FenbeNor.BaseControls.Controls
{
    [ToolboxBitmap(typeof(ComboBoxEdit))]
    public class BasketTypes : LookUpEdit
    {
        #region Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion        

        #region Instance Members

        /// <summary>
        /// Constructor of the class
        /// </summary>

        public BasketTypes()
        {
            Properties.NullText = "";
            // Skipping the bind in design mode keeps the designer from reading CacheManager.
            if (!IsDesignMode)
            {
                Bindcontrol();
            }

        }

        #region Bindcontrol
        /// <summary>
        /// Binding Control data to LookUp.
        /// </summary>
        public void Bindcontrol()
        {
            try
            {
                #region Initializing LookUpColumn

                this.Properties.Columns.Clear();
                LookUpColumnInfo ObjBasket = new LookUpColumnInfo("BasketType","BasketType");
                this.Properties.Columns.Add(ObjBasket);

                #endregion
                // Exact, case-sensitive match on "Active"; ToList makes a new list, so the append
                // below leaves the cache untouched. A null cache makes Where throw, which the
                // catch logs, and the rest of the setup is skipped.
                List<BasketMaster> Basket = CacheManager.CacheManager.BaskerMasterFile.Where(s => s.Status == "Active").ToList();
                // UserDefined is always last, and it is present even when no cached entry is
                // active.
                Basket.Add(new BasketMaster() { BasketType = ("UserDefined"),Status="Active"});
                this.Properties.DataSource = Basket;
                this.Properties.DisplayMember = "BasketType";
                this.Properties.ValueMember = "BasketType";

                this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;

                this.Properties.PopupFormMinSize = new Size(10, 10);
                this.Properties.PopupWidth = 0;

                if (CacheManager.CacheManager.BaskerMasterFile != null)
                {
                    // The cap test counts the whole cached list, but the row count uses the
                    // filtered list plus one: 5 cached, 3 active and a cap of 8 give 4 rows; 20
                    // cached and 3 active give 8 rows for 4 entries.
                    if (CacheManager.CacheManager.BaskerMasterFile.Count <= AppConstants.DEFAULTPOPUPCOUNT)
                    {
                        this.Properties.DropDownRows = Basket.Count;
                    }
                    else
                    {
                        this.Properties.DropDownRows = AppConstants.DEFAULTPOPUPCOUNT;
                    }
                }
                
                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                this.Properties.SearchMode = SearchMode.AutoFilter;
                this.Properties.AutoSearchColumnIndex = 0;
               

                this.Properties.ForceInitialize();

                

                ObjBasket = null;
              
            }
            catch (Exception e)
            {
                Log4FenbeNor.LogError(e.ToString());
            }
        }
                
        #endregion

        #endregion

    }
}

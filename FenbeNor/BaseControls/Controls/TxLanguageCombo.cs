using System.Drawing;
using System.Windows.Forms;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;

#pragma warning disable 1591

namespace FenbeNor.BaseControls.Controls
{
    public partial class TxLanguageCombo : DevExpress.XtraEditors.LookUpEdit
    {
        #region [ Private Member Variables...]
        #endregion
        #region [ Constructor ]
        public TxLanguageCombo()
        {
            // Normal Settings...
            this.Properties.NullText = string.Empty;
            this.Properties.NullValuePrompt = "[Change Language]";
            this.Properties.NullValuePromptShowForEmptyValue = true;
        }
        #endregion

        #region Pulibc Methods
        /// <summary>
        /// Method for BindControl...
        /// </summary>
        public void BindControl()
        {
            try
            {
                this.Properties.Columns.Clear();
                DevExpress.XtraEditors.Controls.LookUpColumnInfo objColLocalDescription = new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LocalDescription", "Language");
                this.Properties.Columns.Add(objColLocalDescription);

                this.Properties.DisplayMember = "LocalDescription";
                this.Properties.ValueMember = "LocalDescription";

                this.Properties.DataSource = CacheManager.CacheManager.LanguageDB.LanguagesBindings;
                this.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                this.Properties.PopupFormMinSize = new Size(10, 10);
                this.Properties.PopupWidth = 0;

                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                this.Properties.AutoSearchColumnIndex = 0;

                this.Properties.ForceInitialize();

                LanguageMaster objLanguageMasterObj = CacheManager.CacheManager.LanguageDB.GetActiveLanguage();
                if (objLanguageMasterObj != null)
                {
                    this.EditValue = objLanguageMasterObj.LocalDescription;
                }
                else
                {
                    this.EditValue = "English";
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
#pragma warning restore 1591

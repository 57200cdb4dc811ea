using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace FenbeNor.BaseControls.Controls
{
    public class Label : LabelControl
    {
        public Label()
        {
            InitializeComponent();
        }

        public Label(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
        }

        #region Properties
		/// <summary>
		/// In WinForms labels a single &amp; marks a mnemonic, so each one is doubled to show
		/// literally. Setting "A &amp; B" stores "A &amp;&amp; B", the getter returns that, and
		/// assigning it back doubles again.
		/// </summary>
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
                if (value!=null)
					base.Text = value.Replace("&", "&&");
				else
					base.Text = value;
			}
		}
        #endregion

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                //Nothing to do.
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}

namespace FenbeNor.BaseControls.Controls
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using System.ComponentModel;

    /// <summary>
    /// DevExpress check editor drawn as a radio button; both constructors apply the radio style.
    /// </summary>
    public class RadioButton : CheckEdit
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }

        public RadioButton()
        {
            this.InitializeComponent();
            this.Properties.CheckStyle = CheckStyles.Radio;
        }

        public RadioButton(IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
            this.Properties.CheckStyle = CheckStyles.Radio;
        }
    }
}

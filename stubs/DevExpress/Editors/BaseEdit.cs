// Stand-in for DevExpress (DevExpress.XtraEditors): written from this project's calls; not the vendor's code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// The base of the editors. An editor holds EditValue and shows it through a WinForms control
    /// inside it (a TextBox, CheckBox, DateTimePicker ...); its settings are its Properties, a
    /// repository item created from the editor registered under EditorTypeName. Setting EditValue
    /// raises EditValueChanging (which may cancel) and then EditValueChanged. The inner control's key,
    /// mouse and focus events are raised by the editor, so overrides of OnKeyDown and the like run.
    /// </summary>
    public class BaseEdit : BaseControl
    {
        private readonly RepositoryItem properties;
        private object editValue;
        private object oldEditValue;
        private Control innerControl;
        private bool enterMoveNextControl;

        public BaseEdit()
        {
            SetStyle(ControlStyles.Selectable, false);
            properties = CreateRepositoryItem();
            properties.SetOwnerEdit(this);
            Size = new Size(100, 20);
        }

        /// <summary>The name under which the editor and its repository item are registered.</summary>
        [Browsable(false)]
        public virtual string EditorTypeName { get { return "BaseEdit"; } }

        /// <summary>The registered repository item of EditorTypeName.</summary>
        protected virtual RepositoryItem CreateRepositoryItem()
        {
            EditorClassInfo info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
            return info != null ? info.CreateRepositoryItem() : new RepositoryItem();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItem Properties { get { return properties; } }

        /// <summary>The value the editor holds.</summary>
        [Bindable(true), DefaultValue(null)]
        public virtual object EditValue
        {
            get { return editValue; }
            set { SetEditValue(value, true); }
        }

        /// <summary>The value before the last change.</summary>
        [Browsable(false)]
        public object OldEditValue { get { return oldEditValue; } }

        [Browsable(false)]
        public bool IsModified { get; set; }

        /// <summary>Enter moves the focus to the next control.</summary>
        [DefaultValue(false)]
        public bool EnterMoveNextControl { get { return enterMoveNextControl; } set { enterMoveNextControl = value; } }

        /// <summary>The bar manager that supplies menus; kept only.</summary>
        [DefaultValue(null)]
        public IDXMenuManager MenuManager { get; set; }

        /// <summary>The border (Properties.BorderStyle).</summary>
        public BorderStyles BorderStyle { get { return properties.BorderStyle; } set { properties.BorderStyle = value; } }

        /// <summary>Whether a layout control sizes the editor to its content; kept only.</summary>
        [DefaultValue(true)]
        public bool AutoSizeInLayoutControl { get; set; } = true;

        [Browsable(false)]
        public bool ReadOnly { get { return properties.ReadOnly; } set { properties.ReadOnly = value; } }

        public event EventHandler EditValueChanged
        {
            add { properties.EditValueChanged += value; }
            remove { properties.EditValueChanged -= value; }
        }

        public event ChangingEventHandler EditValueChanging
        {
            add { properties.EditValueChanging += value; }
            remove { properties.EditValueChanging -= value; }
        }

        public event CustomDisplayTextEventHandler CustomDisplayText
        {
            add { properties.CustomDisplayText += value; }
            remove { properties.CustomDisplayText -= value; }
        }

        /// <summary>
        /// Sets the value: EditValueChanging first (Cancel keeps the old value), then the new value
        /// is shown (when updateText) and EditValueChanged is raised.
        /// </summary>
        protected internal bool SetEditValue(object value, bool updateText)
        {
            if (value is DBNull) value = null;
            if (Equals(editValue, value) && (value == null || editValue == null || value.GetType() == editValue.GetType()))
            {
                if (updateText) UpdateDisplayText();
                return true;
            }
            ChangingEventArgs e = new ChangingEventArgs(editValue, value);
            OnEditValueChanging(e);
            if (e.Cancel)
            {
                UpdateDisplayText();
                return false;
            }
            oldEditValue = editValue;
            editValue = e.NewValue is DBNull ? null : e.NewValue;
            IsModified = true;
            if (updateText) UpdateDisplayText();
            OnEditValueChanged();
            return true;
        }

        /// <summary>The starting value of a new editor, set without events.</summary>
        protected void InitEditValue(object value)
        {
            editValue = value;
            UpdateDisplayText();
        }

        /// <summary>Raises EditValueChanging.</summary>
        protected virtual void OnEditValueChanging(ChangingEventArgs e)
        {
            properties.RaiseEditValueChanging(this, e);
        }

        /// <summary>Raises EditValueChanged.</summary>
        protected virtual void OnEditValueChanged()
        {
            properties.RaiseEditValueChanged(this, EventArgs.Empty);
        }

        /// <summary>The text of EditValue under the editor's display format.</summary>
        public virtual string GetDisplayText(object value) { return properties.GetDisplayText(value); }

        /// <summary>Shows EditValue in the inner control.</summary>
        protected virtual void UpdateDisplayText() { Invalidate(); }

        internal void OnPropertiesChangedCore() { OnPropertiesChanged(); }

        /// <summary>The Properties changed: show them.</summary>
        protected virtual void OnPropertiesChanged()
        {
            ApplyAppearance();
            UpdateDisplayText();
        }

        /// <summary>Colours and font of Properties.Appearance, on the inner control.</summary>
        protected virtual void ApplyAppearance()
        {
            properties.Appearance.ApplyTo(innerControl);
        }

        /// <summary>The WinForms control that shows the value; its events are raised by the editor.</summary>
        protected Control InnerControl { get { return innerControl; } }

        protected void SetInnerControl(Control control)
        {
            innerControl = control;
            control.Dock = DockStyle.Fill;
            control.KeyDown += delegate (object s, KeyEventArgs e) { OnKeyDown(e); };
            control.KeyUp += delegate (object s, KeyEventArgs e) { OnKeyUp(e); };
            control.KeyPress += delegate (object s, KeyPressEventArgs e) { OnKeyPress(e); };
            control.GotFocus += delegate (object s, EventArgs e) { OnGotFocus(e); };
            control.LostFocus += delegate (object s, EventArgs e) { OnLostFocus(e); };
            control.MouseDown += delegate (object s, MouseEventArgs e) { OnMouseDown(Translate(control, e)); };
            control.MouseUp += delegate (object s, MouseEventArgs e) { OnMouseUp(Translate(control, e)); properties.RaiseMouseUp(this, e); };
            control.MouseMove += delegate (object s, MouseEventArgs e) { OnMouseMove(Translate(control, e)); };
            control.MouseEnter += delegate (object s, EventArgs e) { OnMouseEnter(e); };
            control.MouseLeave += delegate (object s, EventArgs e) { OnMouseLeave(e); };
            control.MouseWheel += delegate (object s, MouseEventArgs e) { OnMouseWheel(Translate(control, e)); };
            control.Click += delegate (object s, EventArgs e) { OnClick(e); };
            control.DoubleClick += delegate (object s, EventArgs e) { OnDoubleClick(e); };
            control.MouseDoubleClick += delegate (object s, MouseEventArgs e) { properties.RaiseMouseDoubleClick(this, e); };
            Controls.Add(control);
            ApplyAppearance();
        }

        /// <summary>Mouse coordinates of a child, in this control's terms.</summary>
        protected MouseEventArgs Translate(Control child, MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, e.X + child.Left, e.Y + child.Top, e.Delta);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            properties.RaiseClick(this, e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            properties.RaiseDoubleClick(this, e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && enterMoveNextControl && e.KeyCode == Keys.Enter && e.Modifiers == Keys.None && Parent != null)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                Parent.SelectNextControl(this, true, true, true, true);
            }
        }

        /// <summary>Focuses the inner control.</summary>
        public new bool Focus()
        {
            if (innerControl != null && innerControl.CanFocus) return innerControl.Focus();
            return base.Focus();
        }

        protected override void Select(bool directed, bool forward)
        {
            if (innerControl != null && innerControl.CanSelect) innerControl.Select();
            else base.Select(directed, forward);
        }

        public override bool Focused { get { return base.Focused || (innerControl != null && innerControl.Focused); } }

        /// <summary>Whether the editor (or its inner control) has the focus.</summary>
        [Browsable(false)]
        public bool EditorContainsFocus { get { return ContainsFocus; } }

        protected override void OnGotFocus(EventArgs e)
        {
            // Focus given to the editor itself goes on to the inner control, whose GotFocus is raised as the editor's.
            if (innerControl != null && !innerControl.Focused && innerControl.CanFocus)
            {
                innerControl.Focus();
                return;
            }
            base.OnGotFocus(e);
        }

        protected override void OnTabStopChanged(EventArgs e)
        {
            base.OnTabStopChanged(e);
            if (innerControl != null) innerControl.TabStop = TabStop;
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            // A text box takes no transparent colour (it throws); on a transparent parent the
            // editor keeps its own background.
            if (innerControl != null && BackColor.A == 255) innerControl.BackColor = BackColor;
        }

        public virtual void Reset() { EditValue = null; }

        /// <summary>Makes the typed text the value (DX's DoValidate).</summary>
        public virtual bool DoValidate() { return true; }

        protected override void OnValidating(CancelEventArgs e)
        {
            if (!DoValidate()) e.Cancel = true;
            base.OnValidating(e);
        }
    }
}

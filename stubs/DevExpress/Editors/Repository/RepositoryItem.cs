// Stand-in for DevExpress (DevExpress.XtraEditors.Repository): written from this project's calls; not the vendor's code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Registrator;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The settings of an editor (its Properties), kept apart from the control so that grids and bars
    /// can share them. An editor's DevExpress events are the events of its repository item: they are
    /// raised with the editor as sender.
    /// </summary>
    [ToolboxItem(false)]
    public class RepositoryItem : Component, ISupportInitialize
    {
        private readonly AppearanceObject appearance = new AppearanceObject();
        private readonly AppearanceObject appearanceReadOnly = new AppearanceObject();
        private readonly AppearanceObject appearanceDisabled = new AppearanceObject();
        private readonly AppearanceObject appearanceFocused = new AppearanceObject();
        private readonly FormatInfo displayFormat = new FormatInfo();
        private readonly FormatInfo editFormat = new FormatInfo();
        private readonly UserLookAndFeel lookAndFeel;
        private BorderStyles borderStyle = BorderStyles.Default;
        private bool readOnly, allowFocused = true, autoHeight = true;
        private string nullText = string.Empty;
        private int updateCount;
        private bool changedWhileLocked;

        public RepositoryItem()
        {
            lookAndFeel = new UserLookAndFeel(this);
            appearance.Changed += delegate { OnPropertiesChanged(); };
        }

        /// <summary>The registered name of the editor this item belongs to.</summary>
        [Browsable(false)]
        public virtual string EditorTypeName { get { return "BaseEdit"; } }

        [Browsable(false)]
        public BaseEdit OwnerEdit { get; private set; }

        internal void SetOwnerEdit(BaseEdit edit) { OwnerEdit = edit; }

        public string Name { get; set; }

        public object Tag { get; set; }

        public AppearanceObject Appearance { get { return appearance; } }
        public AppearanceObject AppearanceReadOnly { get { return appearanceReadOnly; } }
        public AppearanceObject AppearanceDisabled { get { return appearanceDisabled; } }
        public AppearanceObject AppearanceFocused { get { return appearanceFocused; } }

        public FormatInfo DisplayFormat { get { return displayFormat; } }
        public FormatInfo EditFormat { get { return editFormat; } }

        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }

        public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; OnPropertiesChanged(); } }

        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnPropertiesChanged(); } }

        public bool AllowFocused { get { return allowFocused; } set { allowFocused = value; OnPropertiesChanged(); } }

        public bool AutoHeight { get { return autoHeight; } set { autoHeight = value; } }

        /// <summary>The text shown while EditValue is null.</summary>
        public virtual string NullText { get { return nullText; } set { nullText = value ?? string.Empty; OnPropertiesChanged(); } }

        public bool IsLoading { get; private set; }

        public bool IsLockUpdate { get { return updateCount > 0; } }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseDoubleClick;
        public event EventHandler PropertiesChanged;

        public virtual void BeginUpdate() { updateCount++; }

        public virtual void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0 && changedWhileLocked)
            {
                changedWhileLocked = false;
                OnPropertiesChanged();
            }
        }

        public virtual void BeginInit() { IsLoading = true; BeginUpdate(); }

        public virtual void EndInit() { IsLoading = false; EndUpdate(); }

        /// <summary>Tells the owner editor to show the new settings.</summary>
        protected internal virtual void OnPropertiesChanged()
        {
            if (updateCount > 0) { changedWhileLocked = true; return; }
            EventHandler h = PropertiesChanged;
            if (h != null) h(this, EventArgs.Empty);
            if (OwnerEdit != null) OwnerEdit.OnPropertiesChangedCore();
        }

        /// <summary>Copies the settings (and the event handlers) of another item.</summary>
        public virtual void Assign(RepositoryItem item)
        {
            if (item == null) return;
            BeginUpdate();
            try
            {
                appearance.Assign(item.appearance);
                appearanceReadOnly.Assign(item.appearanceReadOnly);
                appearanceDisabled.Assign(item.appearanceDisabled);
                appearanceFocused.Assign(item.appearanceFocused);
                displayFormat.Assign(item.displayFormat);
                editFormat.Assign(item.editFormat);
                lookAndFeel.Assign(item.lookAndFeel);
                borderStyle = item.borderStyle; readOnly = item.readOnly; allowFocused = item.allowFocused;
                autoHeight = item.autoHeight; nullText = item.nullText; Name = item.Name; Tag = item.Tag;
                EditValueChanged = item.EditValueChanged; EditValueChanging = item.EditValueChanging;
                CustomDisplayText = item.CustomDisplayText; Click = item.Click; DoubleClick = item.DoubleClick;
                MouseUp = item.MouseUp; MouseDoubleClick = item.MouseDoubleClick;
            }
            finally { EndUpdate(); }
        }

        /// <summary>A new editor of this item's kind, with a copy of these settings.</summary>
        public virtual BaseEdit CreateEditor()
        {
            EditorClassInfo info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
            BaseEdit edit = info != null ? info.CreateEditor() : new TextEdit();
            edit.Properties.Assign(this);
            return edit;
        }

        /// <summary>The text this item shows for a value: the display format, then CustomDisplayText.</summary>
        public virtual string GetDisplayText(object editValue)
        {
            return GetDisplayText(displayFormat, editValue);
        }

        public virtual string GetDisplayText(FormatInfo format, object editValue)
        {
            string text = editValue == null || editValue is DBNull ? nullText : (format ?? displayFormat).GetDisplayText(editValue);
            return RaiseCustomDisplayText(editValue, text);
        }

        internal string RaiseCustomDisplayText(object value, string text)
        {
            CustomDisplayTextEventHandler h = CustomDisplayText;
            if (h == null) return text;
            CustomDisplayTextEventArgs e = new CustomDisplayTextEventArgs(value, text);
            h(OwnerEdit != null ? (object)OwnerEdit : this, e);
            return e.DisplayText;
        }

        internal bool HasCustomDisplayText { get { return CustomDisplayText != null; } }

        protected internal virtual void RaiseEditValueChanged(object sender, EventArgs e)
        {
            EventHandler h = EditValueChanged;
            if (h != null) h(sender, e);
        }

        protected internal virtual void RaiseEditValueChanging(object sender, ChangingEventArgs e)
        {
            ChangingEventHandler h = EditValueChanging;
            if (h != null) h(sender, e);
        }

        protected internal virtual void RaiseClick(object sender, EventArgs e) { EventHandler h = Click; if (h != null) h(sender, e); }
        protected internal virtual void RaiseDoubleClick(object sender, EventArgs e) { EventHandler h = DoubleClick; if (h != null) h(sender, e); }
        protected internal virtual void RaiseMouseUp(object sender, MouseEventArgs e) { MouseEventHandler h = MouseUp; if (h != null) h(sender, e); }
        protected internal virtual void RaiseMouseDoubleClick(object sender, MouseEventArgs e) { MouseEventHandler h = MouseDoubleClick; if (h != null) h(sender, e); }
    }

    /// <summary>Settings of a TextEdit: mask, length, casing, null prompt.</summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly MaskProperties mask = new MaskProperties();
        private int maxLength;
        private CharacterCasing characterCasing = CharacterCasing.Normal;
        private string nullValuePrompt = string.Empty;
        private char passwordChar;
        private ContextMenu contextMenu;
        private ContextMenuStrip contextMenuStrip;

        public RepositoryItemTextEdit()
        {
            mask.Changed += delegate { OnPropertiesChanged(); };
        }

        public override string EditorTypeName { get { return "TextEdit"; } }

        public MaskProperties Mask { get { return mask; } }

        /// <summary>The mask string (the same as Mask.EditMask).</summary>
        public string EditMask { get { return mask.EditMask; } set { mask.EditMask = value; } }

        public int MaxLength { get { return maxLength; } set { maxLength = value; OnPropertiesChanged(); } }

        public CharacterCasing CharacterCasing { get { return characterCasing; } set { characterCasing = value; OnPropertiesChanged(); } }

        public string NullValuePrompt { get { return nullValuePrompt; } set { nullValuePrompt = value ?? string.Empty; OnPropertiesChanged(); } }

        public bool NullValuePromptShowForEmptyValue { get; set; }

        public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnPropertiesChanged(); } }

        public bool UseSystemPasswordChar { get; set; }

        public bool AutoComplete { get; set; }

        public HorzAlignment HAlignment { get { return Appearance.TextOptions.HAlignment; } set { Appearance.TextOptions.HAlignment = value; } }

        public ContextMenu ContextMenu { get { return contextMenu; } set { contextMenu = value; OnPropertiesChanged(); } }

        public ContextMenuStrip ContextMenuStrip { get { return contextMenuStrip; } set { contextMenuStrip = value; OnPropertiesChanged(); } }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                RepositoryItemTextEdit source = item as RepositoryItemTextEdit;
                if (source == null) return;
                mask.Assign(source.mask);
                maxLength = source.maxLength; characterCasing = source.characterCasing; nullValuePrompt = source.nullValuePrompt;
                NullValuePromptShowForEmptyValue = source.NullValuePromptShowForEmptyValue; PasswordChar = source.PasswordChar;
                UseSystemPasswordChar = source.UseSystemPasswordChar; AutoComplete = source.AutoComplete;
                contextMenu = source.contextMenu; contextMenuStrip = source.contextMenuStrip;
            }
            finally { EndUpdate(); }
        }

        /// <summary>The display text: the mask formats it when UseMaskAsDisplayFormat is on.</summary>
        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            if (editValue != null && !(editValue is DBNull) && mask.UseMaskAsDisplayFormat && mask.MaskType == MaskType.Numeric)
            {
                DevExpress.Data.Mask.NumericMaskManager m = (DevExpress.Data.Mask.NumericMaskManager)mask.CreateDefaultMaskManager();
                decimal d;
                if (m.TryParse(Convert.ToString(editValue, System.Globalization.CultureInfo.CurrentCulture), out d))
                    return RaiseCustomDisplayText(editValue, m.FormatValue(d));
            }
            if (editValue != null && !(editValue is DBNull) && mask.UseMaskAsDisplayFormat && mask.MaskType == MaskType.DateTime && editValue is DateTime && mask.EditMask.Length > 0)
                return RaiseCustomDisplayText(editValue, ((DateTime)editValue).ToString(mask.EditMask));
            return base.GetDisplayText(format, editValue);
        }
    }

    /// <summary>Settings of a ButtonEdit: the side buttons and whether the text can be typed.</summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly EditorButtonCollection buttons = new EditorButtonCollection();
        private TextEditStyles textEditStyle = TextEditStyles.Standard;

        public RepositoryItemButtonEdit()
        {
            buttons.CollectionChanged += delegate { OnPropertiesChanged(); };
            CreateDefaultButton();
            buttons.DefaultsPending = buttons.Count > 0;
        }

        public override string EditorTypeName { get { return "ButtonEdit"; } }

        public EditorButtonCollection Buttons { get { return buttons; } }

        public virtual TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnPropertiesChanged(); } }

        public bool ButtonsStyle { get; set; }

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        /// <summary>Adds the button an editor of this kind starts with.</summary>
        public virtual void CreateDefaultButton()
        {
            buttons.Add(new EditorButton(ButtonPredefines.Ellipsis));
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                RepositoryItemButtonEdit source = item as RepositoryItemButtonEdit;
                if (source == null) return;
                buttons.Assign(source.buttons);
                buttons.DefaultsPending = source.buttons.DefaultsPending;
                textEditStyle = source.textEditStyle;
                ButtonClick = source.ButtonClick; ButtonPressed = source.ButtonPressed;
            }
            finally { EndUpdate(); }
        }

        protected internal virtual void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ButtonPressedEventHandler h = ButtonClick; if (h != null) h(sender, e); }
        protected internal virtual void RaiseButtonPressed(object sender, ButtonPressedEventArgs e) { ButtonPressedEventHandler h = ButtonPressed; if (h != null) h(sender, e); }
    }

    /// <summary>Settings of an editor with a dropdown: the popup's size and its events.</summary>
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        private Size popupFormSize = Size.Empty;
        private Size popupFormMinSize = Size.Empty;

        public override string EditorTypeName { get { return "PopupBaseEdit"; } }

        public override void CreateDefaultButton()
        {
            Buttons.Add(new EditorButton(ButtonPredefines.Combo));
        }

        public Size PopupFormSize { get { return popupFormSize; } set { popupFormSize = value; } }

        public Size PopupFormMinSize { get { return popupFormMinSize; } set { popupFormMinSize = value; } }

        public ResizeMode PopupResizeMode { get; set; }

        public bool ShowPopupCloseButton { get; set; }

        public bool ShowDropDown { get; set; } = true;

        public bool CloseOnOuterMouseClick { get; set; } = true;

        public event CancelEventHandler QueryPopUp;
        public event EventHandler Popup;
        public event CloseUpEventHandler CloseUp;
        public event ClosedEventHandler Closed;

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                RepositoryItemPopupBase source = item as RepositoryItemPopupBase;
                if (source == null) return;
                popupFormSize = source.popupFormSize; popupFormMinSize = source.popupFormMinSize;
                PopupResizeMode = source.PopupResizeMode; ShowPopupCloseButton = source.ShowPopupCloseButton;
                QueryPopUp = source.QueryPopUp; Popup = source.Popup; CloseUp = source.CloseUp; Closed = source.Closed;
            }
            finally { EndUpdate(); }
        }

        protected internal virtual void RaiseQueryPopUp(object sender, CancelEventArgs e) { CancelEventHandler h = QueryPopUp; if (h != null) h(sender, e); }
        protected internal virtual void RaisePopup(object sender, EventArgs e) { EventHandler h = Popup; if (h != null) h(sender, e); }
        protected internal virtual void RaiseCloseUp(object sender, CloseUpEventArgs e) { CloseUpEventHandler h = CloseUp; if (h != null) h(sender, e); }
        protected internal virtual void RaiseClosed(object sender, ClosedEventArgs e) { ClosedEventHandler h = Closed; if (h != null) h(sender, e); }
    }
}

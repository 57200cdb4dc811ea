// Stand-in for DevExpress (DevExpress.XtraEditors.Registrator): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Registrator
{
    /// <summary>A registered editor: its name, control type and repository item type.</summary>
    public class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible)
        {
            Name = name; EditorType = editorType; PropertiesType = propertiesType; ViewInfoType = viewInfoType;
            Painter = painter; DesignTimeVisible = designTimeVisible;
        }

        public string Name { get; private set; }
        public Type EditorType { get; private set; }
        public Type PropertiesType { get; private set; }
        public Type ViewInfoType { get; private set; }
        public BaseEditPainter Painter { get; private set; }
        public bool DesignTimeVisible { get; private set; }

        public virtual BaseEdit CreateEditor() { return (BaseEdit)Activator.CreateInstance(EditorType); }

        public virtual RepositoryItem CreateRepositoryItem() { return (RepositoryItem)Activator.CreateInstance(PropertiesType); }
    }

    public class EditorClassInfoCollection : IEnumerable<EditorClassInfo>, IEnumerable
    {
        private readonly Dictionary<string, EditorClassInfo> items = new Dictionary<string, EditorClassInfo>(StringComparer.Ordinal);

        public int Count { get { return items.Count; } }

        /// <summary>The editor registered under this name, or null.</summary>
        public EditorClassInfo this[string name]
        {
            get { EditorClassInfo i; return name != null && items.TryGetValue(name, out i) ? i : null; }
        }

        /// <summary>Registers an editor; a later registration of the same name replaces the earlier one.</summary>
        public void Add(EditorClassInfo info) { lock (items) items[info.Name] = info; }

        public bool Contains(string name) { return items.ContainsKey(name); }

        public IEnumerator<EditorClassInfo> GetEnumerator() { return items.Values.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.Values.GetEnumerator(); }
    }

    /// <summary>The editors known by name; editors create their Properties from it through EditorTypeName.</summary>
    public class EditorRegistrationInfo
    {
        private static EditorRegistrationInfo defaultInfo;
        private readonly EditorClassInfoCollection editors = new EditorClassInfoCollection();

        public static EditorRegistrationInfo Default
        {
            get
            {
                if (defaultInfo == null)
                {
                    EditorRegistrationInfo info = new EditorRegistrationInfo();
                    info.RegisterDefaultEditors();
                    defaultInfo = info;
                }
                return defaultInfo;
            }
        }

        public EditorClassInfoCollection Editors { get { return editors; } }

        private void Register(string name, Type editor, Type item)
        {
            editors.Add(new EditorClassInfo(name, editor, item, null, null, true));
        }

        protected virtual void RegisterDefaultEditors()
        {
            Register("BaseEdit", typeof(TextEdit), typeof(RepositoryItem));
            Register("TextEdit", typeof(TextEdit), typeof(RepositoryItemTextEdit));
            Register("ButtonEdit", typeof(ButtonEdit), typeof(RepositoryItemButtonEdit));
            Register("PopupBaseEdit", typeof(ComboBoxEdit), typeof(RepositoryItemPopupBase));
            Register("ComboBoxEdit", typeof(ComboBoxEdit), typeof(RepositoryItemComboBox));
            Register("LookUpEditBase", typeof(LookUpEdit), typeof(RepositoryItemLookUpEditBase));
            Register("LookUpEdit", typeof(LookUpEdit), typeof(RepositoryItemLookUpEdit));
            Register("GridLookUpEditBase", typeof(GridLookUpEdit), typeof(RepositoryItemGridLookUpEditBase));
            Register("GridLookUpEdit", typeof(GridLookUpEdit), typeof(RepositoryItemGridLookUpEdit));
            Register("SearchLookUpEdit", typeof(SearchLookUpEdit), typeof(RepositoryItemSearchLookUpEdit));
            Register("DateEdit", typeof(DateEdit), typeof(RepositoryItemDateEdit));
            Register("TimeEdit", typeof(TextEdit), typeof(RepositoryItemTimeEdit));
            Register("SpinEdit", typeof(SpinEdit), typeof(RepositoryItemSpinEdit));
            Register("CheckEdit", typeof(CheckEdit), typeof(RepositoryItemCheckEdit));
            Register("MemoEdit", typeof(MemoEdit), typeof(RepositoryItemMemoEdit));
            Register("PictureEdit", typeof(PictureEdit), typeof(RepositoryItemPictureEdit));
            Register("HyperLinkEdit", typeof(HyperLinkEdit), typeof(RepositoryItemHyperLinkEdit));
            Register("ColorEdit", typeof(ColorEdit), typeof(RepositoryItemColorEdit));
            Register("ColorPickEdit", typeof(ColorPickEdit), typeof(RepositoryItemColorPickEdit));
            Register("RadioGroup", typeof(RadioGroup), typeof(RepositoryItemRadioGroup));
        }
    }

    /// <summary>Marks a repository item class as belonging to a user editor.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class UserRepositoryItemAttribute : Attribute
    {
        public UserRepositoryItemAttribute(string registerMethodName) { RegisterMethodName = registerMethodName; }
        public string RegisterMethodName { get; private set; }
    }
}

// Stand-in for DevExpress (DevExpress.XtraRichEdit): written from this project's calls; not the vendor's code.
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraRichEdit
{
    /// <summary>
    /// A rich text editor: a RichTextBox. The view and option settings are kept; Appearance.Text's
    /// font is used when the text is set.
    /// </summary>
    public class RichEditControl : RichTextBox
    {
        private BorderStyles _borderStyle = BorderStyles.Default;

        public RichEditControl()
        {
            Options = new RichEditControlOptions();
            Views = new RichEditViews();
            Appearance = new RichEditAppearance();
        }

        public RichEditViewType ActiveViewType { get; set; } = RichEditViewType.PrintLayout;

        public RichEditControlOptions Options { get; private set; }

        public RichEditViews Views { get; private set; }

        public RichEditAppearance Appearance { get; private set; }

        public new BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
            }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (Appearance.Text.Options.UseFont && !Equals(Font, Appearance.Text.Font)) Font = Appearance.Text.Font;
                base.Text = value;
            }
        }
    }

    public enum RichEditViewType
    {
        Simple,
        Draft,
        PrintLayout
    }

    public enum RichEditBookmarkVisibility
    {
        Auto,
        Visible,
        Hidden
    }

    public enum FieldsHighlightMode
    {
        Auto,
        Never,
        Always
    }

    public enum RichEditRulerVisibility
    {
        Auto,
        Visible,
        Hidden
    }

    public enum RichEditTableGridLinesVisibility
    {
        Auto,
        Visible,
        Hidden
    }

    public class RichEditAppearance
    {
        public AppearanceObject Text { get; } = new AppearanceObject();
    }

    /// <summary>Kept settings of the editor (the RichTextBox shows no rulers, bookmarks or fields).</summary>
    public class RichEditControlOptions
    {
        public BookmarkOptions Bookmarks { get; } = new BookmarkOptions();
        public FieldOptions Fields { get; } = new FieldOptions();
        public HorizontalRulerOptions HorizontalRuler { get; } = new HorizontalRulerOptions();
        public VerticalRulerOptions VerticalRuler { get; } = new VerticalRulerOptions();
        public RichEditLayoutOptions Layout { get; } = new RichEditLayoutOptions();
        public RichEditMailMergeOptions MailMerge { get; } = new RichEditMailMergeOptions();
        public TableOptions TableOptions { get; } = new TableOptions();
    }

    public class BookmarkOptions
    {
        public RichEditBookmarkVisibility Visibility { get; set; }
    }

    public class FieldOptions
    {
        public FieldsHighlightMode HighlightMode { get; set; }
    }

    public class HorizontalRulerOptions
    {
        public RichEditRulerVisibility Visibility { get; set; }
        public bool ShowLeftIndent { get; set; } = true;
        public bool ShowRightIndent { get; set; } = true;
        public bool ShowTabs { get; set; } = true;
    }

    public class VerticalRulerOptions
    {
        public RichEditRulerVisibility Visibility { get; set; }
    }

    public class RichEditLayoutOptions
    {
        public DraftViewLayoutOptions DraftView { get; } = new DraftViewLayoutOptions();
    }

    public class DraftViewLayoutOptions
    {
        public bool AllowTablesToExtendIntoMargins { get; set; } = true;
    }

    public class RichEditMailMergeOptions
    {
        public bool KeepLastParagraph { get; set; }
    }

    public class TableOptions
    {
        public RichEditTableGridLinesVisibility GridLines { get; set; }
    }

    public class RichEditViews
    {
        public RichEditView DraftView { get; } = new RichEditView();
        public RichEditView SimpleView { get; } = new RichEditView();
    }

    public class RichEditView
    {
        public Padding Padding { get; set; }
    }
}

// Stand-in for DevExpress (DevExpress.XtraEditors.ViewInfo): written from this project's calls; not the vendor's code.
namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>How an editor's value is drawn; MatchedString is the text to highlight in it.</summary>
    public class BaseEditViewInfo
    {
        public string MatchedString { get; set; }

        /// <summary>Highlight MatchedString anywhere in the text (true) or only as its start (false).</summary>
        public bool MatchedStringUseContains { get; set; }
    }
}

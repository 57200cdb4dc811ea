/*
 * A user control that shows incoming news items as text in three read-only rich-edit panes, on the
 * High, Medium and Low tabs built by the designer. Callers pass an item to AlertPopupNews, which
 * hands it to WriteMessage. WriteMessage moves onto the UI thread, formats the item, picks a pane
 * from the item's priority string, selects that pane's tab and puts the new text above the pane's
 * existing text. Clear empties all three panes.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.Utilities;
using FenbeNor.VersionControler;
namespace FenbeNor.BaseUI.DALVEVIK.Market
{
    public partial class MarketNews : XtraUserControl
    {

        /// <summary>
        /// Lets WriteMessage call itself again through Invoke when it is reached from a non-UI
        /// thread.
        /// </summary>
        private delegate void DoWriteMessage(object data);
        /// <summary>
        /// Used with Invoke to set a pane's text; the caller builds the full new text before the
        /// call.
        /// </summary>
        private delegate void WriteData(DevExpress.XtraRichEdit.RichEditControl control, string Msg);

        /// <summary>
        /// Stays empty until the first NewsInfo item is handled.
        /// </summary>
        private string _publishtime = string.Empty;

        /// <summary>
        /// Local publish time of the last displayed news item
        /// </summary>
        public string Publishtime
        {
            get { return _publishtime; }
            set { _publishtime = value; }
        }

        public MarketNews()
        {
            InitializeComponent();
            // These fonts can only be set after InitializeComponent, because the panes are created
            // there.
            rtcLow.Appearance.Text.Font = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
            rtcMedium.Appearance.Text.Font = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
            rtcHigh.Appearance.Text.Font = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
        }

        public string WorkspaceName
        {
            get;
            set;
        }

        /// <summary>
        /// Can be called from any thread; WriteMessage takes care of the thread switch.
        /// </summary>
        public void AlertPopupNews(object data)
        {
            WriteMessage(data);
        }

        private void DoWriteData(DevExpress.XtraRichEdit.RichEditControl control, string Msg)
        {
            control.Text = Msg;
        }

        /// <summary>
        /// Null data, or data that is not a NewsInfo, is ignored without any message.
        /// </summary>
        private void WriteMessage(object data)
        {
            try
            {
                if (InvokeRequired)
                {
                    // Invoke blocks until the UI thread has finished this call.
                    this.Invoke(new DoWriteMessage(WriteMessage), new object[] { data });

                }
                else
                {
                    if (data != null)
                    {
                        var news = data as NewsInfo;
                        if (news != null)
                        {
                            var publishTime = CacheManager.CacheManager.ConvertServerTimeToLocal(news.PublishTime);
                            // Updated for every NewsInfo item, even when the popup setting is off
                            // or the priority matches no pane.
                            Publishtime = publishTime.ToString("HH:mm:ss");
                            var text = "Subject : " + news.Subject + "\n\n"
                                    + news.Message + " - " + Publishtime + "\n\n";

                                    // When this setting is off, the item is formatted but shown
                                    // nowhere.
                                    if(CacheManager.CacheManager.ApplicationSettings.AlertSettings.ShowAlertpopup)
                                    {

                                        // Priorities are exact string matches. For example, "7"
                                        // selects tab 0 and puts the text in the High pane above
                                        // older items. A value in none of the three lists changes
                                        // nothing on screen.
                                        if (news.Priority == "1" || news.Priority == "7")
                                        {
                                            txTabAlerts.SelectedTabPageIndex = 0;
                                            if (rtcHigh.InvokeRequired)
                                                rtcHigh.Invoke(new WriteData(DoWriteData), new object[] { rtcHigh, text + rtcHigh.Text });
                                            else
                                                rtcHigh.Text = text + rtcHigh.Text;
                                        }
                
                                        if (news.Priority == "2" || news.Priority == "6" || news.Priority == "8")
                                        {
                                            txTabAlerts.SelectedTabPageIndex = 1;
                                            if (rtcMedium.InvokeRequired)
                                                rtcMedium.Invoke(new WriteData(DoWriteData), new object[] { rtcMedium, text + rtcMedium.Text });
                                            else
                                                rtcMedium.Text = text + rtcMedium.Text;
                                        }
                
                                        if (news.Priority == "5" || news.Priority == "3" || news.Priority == "9")
                                        {
                                            txTabAlerts.SelectedTabPageIndex = 2;
                                            if (rtcLow.InvokeRequired)
                                                rtcLow.Invoke(new WriteData(DoWriteData), new object[] { rtcLow, text + rtcLow.Text });
                                            else
                                                rtcLow.Text = text + rtcLow.Text;
                                        }
                                        }
                            }
                        }
                    }
            }
            catch (System.Exception ex)
            {
                // Exceptions are logged and not rethrown, so callers never see a failure.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Clears each pane on its own thread; the selected tab and Publishtime are left as they
        /// are.
        /// </summary>
        public void Clear()
        {
            try
            {
            if (rtcHigh.InvokeRequired)
                rtcHigh.Invoke(new MethodInvoker(() => rtcHigh.Text = string.Empty));
            else
                rtcHigh.Text = string.Empty;
            
            if (rtcMedium.InvokeRequired)
                rtcMedium.Invoke(new MethodInvoker(() => rtcMedium.Text = string.Empty));
            else
                rtcMedium.Text = string.Empty;

            if (rtcLow.InvokeRequired)
                rtcLow.Invoke(new MethodInvoker(() => rtcLow.Text = string.Empty));
            else
                rtcLow.Text = string.Empty;
            }
            catch(System.Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
    }
}

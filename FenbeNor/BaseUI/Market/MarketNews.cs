/*
 * A DevExpress user control that shows a running feed of news items in a read-only memo, newest
 * first. AlertPopupNews passes each incoming object to WriteMessage. WriteMessage moves onto the
 * memo's UI thread if needed, converts the item's server publish time to local time and stores it
 * in Publishtime as HH:mm:ss. It then prepends the subject, message and time to the memo text.
 * Clear empties the memo and two rich-edit controls, moving onto each control's thread when
 * needed, and both paths log exceptions instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.Graph.Utilities;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory;

namespace FenbeNor.BaseUI.Market
{
    public class MarketNews : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Matches WriteMessage's signature so the method can be passed to Control.Invoke and
        /// re-entered on the memo's thread.
        /// </summary>
        private delegate void DoWriteMessage(object data);

        public string WorkspaceName { get; set; }

        /// <summary>
        /// Stays empty until the first NewsInfo is written.
        /// </summary>
        private string _publishtime = string.Empty;


        /// <summary>
        /// Each written item overwrites this with its local publish time, for example "14:05:09".
        /// </summary>
        public string Publishtime
        {
            get { return _publishtime; }
            set { _publishtime = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MarketNews"/> class.
        /// </summary>
        public MarketNews()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Alerts the popup news.
        /// </summary>
        /// <param name="data">The data.</param>
        public void AlertPopupNews(object data)
        {
            // Passes the object through unchanged; WriteMessage does the type check.
            WriteMessage(data);
        }

        /// <summary>
        /// Writes the message.
        /// </summary>
        /// <param name="data">The data.</param>
        private void WriteMessage(object data)
        {
            try
            {
                // Called from a background thread, this re-runs the same method synchronously on
                // the memo's thread, where the second call takes the else branch.
                if (txtNews.InvokeRequired)
                {
                    txtNews.Invoke(new DoWriteMessage(WriteMessage), data);
                }
                else
                {
                    if (data != null)
                    {
                        // Null and any object that is not a NewsInfo fall through here and are
                        // silently ignored.
                        NewsInfo info = data as NewsInfo;
                        if (info != null)
                        {
                            string newsText = string.Empty;

                           // PublishTime is in server time and is converted first, so the stamp
                           // shown matches the local clock.
                           DateTime  Time  =  CacheManager.CacheManager.ConvertServerTimeToLocal(info.PublishTime);

                            Publishtime = Time.ToString("HH:mm:ss");

                            newsText = string.Empty;
                            if (info.Subject != null)
                            {
                                // A null Subject drops the whole subject header, and a null
                                // Message leaves only the time stamp.
                                newsText = "Subject : " + info.Subject + Environment.NewLine + Environment.NewLine;
                            }
                            if (info.Message != null)
                            {
                                newsText = newsText + info.Message;
                            }

                            // For example, Subject "Rates", Message "Cut" at 14:05:09 gives
                            // "Subject : Rates", a blank line, then "Cut - 14:05:09" followed by a
                            // blank line.
                            newsText = newsText + " - " + Publishtime + Environment.NewLine + Environment.NewLine;

                            // Prepending keeps the newest item on top, and the memo text grows
                            // with every item until Clear empties it.
                            txtNews.Text = newsText + this.txtNews.Text;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions raised here, including those thrown through Invoke, are logged and go
                // no further than this method.
                Log4FenbeNor.LogError(ex.ToString());
            }


        }

        /// <summary>
        /// Clears this instance.
        /// </summary>
        public void Clear()
        {
            try
            {
                // InvokeRequired is checked for each control separately because each control
                // answers for its own handle's thread.
                if (rtcMedium.InvokeRequired)
                {
                    rtcMedium.Invoke((MethodInvoker)delegate
                                                {
                                                    rtcMedium.Text = string.Empty;
                                                });
                }
                else
                {
                    rtcMedium.Text = string.Empty;
                }

                if (rtcLow.InvokeRequired)
                {
                    rtcLow.Invoke((MethodInvoker)delegate
                    {
                        rtcLow.Text = string.Empty;
                    });
                }
                else
                {
                    rtcLow.Text = string.Empty;
                }

                if (txtNews.InvokeRequired)
                {
                    txtNews.Invoke((MethodInvoker)delegate
                    {
                        txtNews.Text = string.Empty;
                    });
                }
                else
                {
                    txtNews.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Children are released through the cache manager before the designer container and
            // the base control are disposed.
            CacheManager.CacheManager.DisposeAllChilds(this);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Auto Generated Code

        /// <summary>
        /// Builds a memo that fills a borderless layout group, with the layout control docked to
        /// fill this 357 by 174 user control.
        /// </summary>
        private void InitializeComponent()
        {
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.txtNews = new FenbeNor.BaseControls.Controls.TxMemoEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtbMedium = new DevExpress.XtraTab.XtraTabPage();
            this.rtcMedium = new DevExpress.XtraRichEdit.RichEditControl();
            this.xtbLow = new DevExpress.XtraTab.XtraTabPage();
            this.rtcLow = new DevExpress.XtraRichEdit.RichEditControl();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNews.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.xtbMedium.SuspendLayout();
            this.xtbLow.SuspendLayout();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.txtNews);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(357, 174);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.TabStop = false;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // txtNews
            // 
            this.txtNews.EnableAutoFocus = false;
            this.txtNews.Location = new System.Drawing.Point(4, 4);
            this.txtNews.Name = "txtNews";
            this.txtNews.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtNews.Properties.AppearanceReadOnly.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.txtNews.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtNews.Properties.ReadOnly = true;
            this.txtNews.Size = new System.Drawing.Size(349, 166);
            this.txtNews.StyleController = this.txLayoutControl1;
            this.txtNews.TabIndex = 5;
            this.txtNews.TabStop = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(357, 174);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.txtNews;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(353, 170);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // xtbMedium
            // 
            this.xtbMedium.Controls.Add(this.rtcMedium);
            this.xtbMedium.Name = "xtbMedium";
            this.xtbMedium.Size = new System.Drawing.Size(343, 138);
            // 
            // rtcMedium
            // 
            this.rtcMedium.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.rtcMedium.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rtcMedium.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtcMedium.Location = new System.Drawing.Point(0, 0);
            this.rtcMedium.Name = "rtcMedium";
            this.rtcMedium.Options.Bookmarks.Visibility = DevExpress.XtraRichEdit.RichEditBookmarkVisibility.Hidden;
            this.rtcMedium.Options.Fields.HighlightMode = DevExpress.XtraRichEdit.FieldsHighlightMode.Never;
            this.rtcMedium.Options.HorizontalRuler.ShowLeftIndent = false;
            this.rtcMedium.Options.HorizontalRuler.ShowRightIndent = false;
            this.rtcMedium.Options.HorizontalRuler.ShowTabs = false;
            this.rtcMedium.Options.HorizontalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.rtcMedium.Options.Layout.DraftView.AllowTablesToExtendIntoMargins = false;
            this.rtcMedium.Options.MailMerge.KeepLastParagraph = false;
            this.rtcMedium.Options.TableOptions.GridLines = DevExpress.XtraRichEdit.RichEditTableGridLinesVisibility.Hidden;
            this.rtcMedium.Options.VerticalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.rtcMedium.ReadOnly = true;
            this.rtcMedium.Size = new System.Drawing.Size(343, 138);
            this.rtcMedium.TabIndex = 1;
            this.rtcMedium.Views.DraftView.Padding = new System.Windows.Forms.Padding(0);
            this.rtcMedium.Views.SimpleView.Padding = new System.Windows.Forms.Padding(0);
            // 
            // xtbLow
            // 
            this.xtbLow.Controls.Add(this.rtcLow);
            this.xtbLow.Name = "xtbLow";
            this.xtbLow.Size = new System.Drawing.Size(343, 138);
            // 
            // rtcLow
            // 
            this.rtcLow.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.rtcLow.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rtcLow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtcLow.Location = new System.Drawing.Point(0, 0);
            this.rtcLow.Name = "rtcLow";
            this.rtcLow.Options.Bookmarks.Visibility = DevExpress.XtraRichEdit.RichEditBookmarkVisibility.Hidden;
            this.rtcLow.Options.Fields.HighlightMode = DevExpress.XtraRichEdit.FieldsHighlightMode.Never;
            this.rtcLow.Options.HorizontalRuler.ShowLeftIndent = false;
            this.rtcLow.Options.HorizontalRuler.ShowRightIndent = false;
            this.rtcLow.Options.HorizontalRuler.ShowTabs = false;
            this.rtcLow.Options.HorizontalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.rtcLow.Options.Layout.DraftView.AllowTablesToExtendIntoMargins = false;
            this.rtcLow.Options.MailMerge.KeepLastParagraph = false;
            this.rtcLow.Options.TableOptions.GridLines = DevExpress.XtraRichEdit.RichEditTableGridLinesVisibility.Hidden;
            this.rtcLow.Options.VerticalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.rtcLow.ReadOnly = true;
            this.rtcLow.Size = new System.Drawing.Size(343, 138);
            this.rtcLow.TabIndex = 1;
            this.rtcLow.Views.DraftView.Padding = new System.Windows.Forms.Padding(0);
            this.rtcLow.Views.SimpleView.Padding = new System.Windows.Forms.Padding(0);
            // 
            // MarketNews
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "MarketNews";
            this.Size = new System.Drawing.Size(357, 174);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtNews.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.xtbMedium.ResumeLayout(false);
            this.xtbLow.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraTab.XtraTabPage xtbHigh;
        private DevExpress.XtraTab.XtraTabPage xtbMedium;
        private DevExpress.XtraTab.XtraTabPage xtbLow;
        private DevExpress.XtraRichEdit.RichEditControl rtcMedium;
        private DevExpress.XtraRichEdit.RichEditControl rtcLow;
        private BaseControls.Controls.TxMemoEdit txtNews;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

        #endregion


        
    }


}

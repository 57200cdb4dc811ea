/*
 * Builds and shows the main window's floating tool and dialog windows: market alerts, market
 * phase, change password, second level password and batch upload. Each window is a TxForm that
 * hosts one docked control, with borders, caption and key handling set before it is shown. The
 * alerts and market phase windows are kept in fields and reused. Both are placed under the ribbon
 * at the right edge of the main window, and the alerts window drops below the phase window when
 * that one is visible. When a call may come from a worker thread, showing and title updates are
 * marshalled with InvokeRequired and Invoke. Second level password windows share _slpForm and
 * _slpFormMessage with SecondLevelPasswordAccepted, which closes the window and tells the user.
 * TopTenDataDownloaded refreshes the statistics panels of the active workspace, and
 * CreateNewMarketwatch checks a watch name before creating its control.
 */
namespace FenbeNor.BaseUIManager

{
    using System;
    using System.Drawing;
    using System.Reflection;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using FenbeNor.BaseControls.Controls;
    using FenbeNor.BaseUI;
    using FenbeNor.BaseUI.DALVEVIK.Common;
    using FenbeNor.BaseUI.DALVEVIK.Market;
    using FenbeNor.BaseUI.Common;
    using FenbeNor.BaseUI.Market;
    using FenbeNor.CacheManager;
    using FenbeNor.ObjectFactory;
    using FenbeNor.ResourceManager;
    using FenbeNor.UIFocusHelper;
    using FenbeNor.Utilities;
    using FenbeNor.VersionControler;
    using FenbeNor.Workspace;
    using System.Security.Principal;
    using DevExpress.XtraBars.Docking2010.Views;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    using CacheManager = FenbeNor.CacheManager;
    using MarketNews = FenbeNor.BaseUI.DALVEVIK.Market.MarketNews;
    using MarketPhase = FenbeNor.BaseUI.Market.MarketPhase;
    using BulkOrder = FenbeNor.BaseUI.DALVEVIK.Common.BulkOrder;
    using TopTenGLV = FenbeNor.BaseUI.DALVEVIK.Market.TopTenGLV;

    /// <summary>
    ///    Class to handle all the operations for starting up the appplication under dalvevik UI
    /// </summary>
    public partial class ApplicationStartupForm : IMessageFilter, IUIManager
    {
        #region Methods

        #region Private Methods

        /// <summary>
        /// Sets up the alerts window without showing it; each call reuses _mktNewForm and _mktNews
        /// when they already exist and applies every property and position again, so it can be
        /// called more than once.
        /// </summary>
        private void CreateMarketNews()
        {
            try
            {
                if (_mktNewForm == null)
                {
                    _mktNewForm = new TxForm();
                }

                if (_mktNews == null)
                {
                    _mktNews = new MarketNews();
                }
                _mktNewForm.DoWithoutActivation = true;
                // The window takes the news control's own width and height before the control is
                // docked to fill it.
                _mktNewForm.Size = new Size(_mktNews.Width, _mktNews.Height);
                _mktNewForm.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                _mktNewForm.MinimizeBox = false;
                _mktNewForm.MaximizeBox = false;
                // On a repeated call the same control is added again to the same form.
                _mktNewForm.Controls.Add(this._mktNews);
                this._mktNews.Dock = DockStyle.Fill;
                _mktNewForm.KeyPreview = true;
                _mktNewForm.ShowIcon = false;
                _mktNewForm.Text = AppConstants.AppTitle + " Alerts";
                // Removing each handler before adding it leaves exactly one subscription no matter
                // how many times this method runs.
                _mktNewForm.KeyUp -= _mktNewForm_KeyUp;
                _mktNewForm.KeyUp += new KeyEventHandler(_mktNewForm_KeyUp);
                _mktNewForm.FormClosing -= _mktNewForm_FormClosing;
                _mktNewForm.FormClosing += _mktNewForm_FormClosing;
                _mktNewForm.StartPosition = FormStartPosition.Manual;
                // If the market phase window is showing, the alerts window goes below it. Example:
                // main Top 100, ribbon header 30, caption 25 and phase height 80 give Top 235;
                // without the phase window Top is 155.
                if (this._marketPhaseForm != null && this._marketPhaseForm.Visible)
                {
                    _mktNewForm.Top = this.Top + (this.ribbon.ViewInfo.Header.Bounds.Height + this.ribbon.ViewInfo.Caption.Bounds.Height) + this._marketPhaseForm.Height;
                }
                else
                {
                    _mktNewForm.Top = this.Top + (this.ribbon.ViewInfo.Header.Bounds.Height + this.ribbon.ViewInfo.Caption.Bounds.Height);
                }
                // Left is the main window's Left plus the absolute gap between its client width
                // and this window's width. Example: Left 0, client width 1200 and window width 300
                // give 900, so the window lines up with the right edge.
                _mktNewForm.Left = this.Left + Math.Abs((this.ClientRectangle.Width) - (_mktNewForm.Width));
                _mktNewForm.ShowInTaskbar = false;
            }
            catch (Exception ex)
            {
                // A failure is only logged, so the window can be left partly set up.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Only a user close of a visible alerts window is handled here; any other close reason
        /// goes through untouched.
        /// </summary>
        private void _mktNewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing  && _mktNewForm.Visible == true)
            {
                // The focus helpers are called around the hide: first with the closing window as
                // owner, then for the application once it is hidden.
                ApplicationFocus.ProcessOwnerFocus(sender);
                if (!blCXLButtonPressed)
                {
                    // Unless blCXLButtonPressed is set, the close is cancelled so the form and its
                    // news control survive for CreateMarketNews to reuse; the window is hidden in
                    // either case.
                    e.Cancel = true;
                }
                // The hide runs on the thread that owns the alerts window.
                if (_mktNewForm.InvokeRequired)
                {
                    MethodInvoker delg = new MethodInvoker(() =>
                    {
                        _mktNewForm.Hide();
                    });
                    _mktNewForm.Invoke(delg);
                }
                else
                {
                    _mktNewForm.Hide();
                }
                ApplicationFocus.ProcessApplicationFocus();
            }

        }

        /// <summary>
        /// Escape hides the alerts window instead of closing it, with the same focus calls as a
        /// user close.
        /// </summary>
        private void _mktNewForm_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    ApplicationFocus.ProcessOwnerFocus(sender);
                    e.Handled = true;
                    _mktNewForm.Hide();
                    ApplicationFocus.ProcessApplicationFocus();
                }
                else
                {
                    // Other keys are passed to PerformRibbonMenuClick only when the sender is a
                    // non-modal XtraForm, so ribbon shortcuts keep working while this window has
                    // focus.
                    XtraForm _Frm = sender as XtraForm;
                    if (_Frm != null && !_Frm.Modal)
                    {
                        PerformRibbonMenuClick(e);
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors from the key handling are logged and not rethrown.
                Log4FenbeNor.LogError(ex.ToString());
            }

        }

        /// <summary>
        /// When the ticker preference is applied, the ticker map is built again so it reflects the
        /// new settings.
        /// </summary>
        private void objSettings_ApplyXtraTickerPreference(object sender, EventArgs e)
        {
            xtraTicker1.InitialiseTickerMap();
        }

        /// <summary>
        /// The ticker's preference menu item goes through the common menu handler.
        /// </summary>
        private void xtraTicker1_XtraTickerPreferenceMenu(object sender, ItemClickEventArgs e)
        {
            MenuItemClick(sender, e);
        }

        /// <summary>
        /// When the ticker tape preference is applied, the tape is rebuilt by calling
        /// InitTickerTape with an empty string.
        /// </summary>
        private void objSettings_ApplyTickerTapePreference(object sender, EventArgs e)
        {
            tickerTape1.InitTickerTape("");
        }

        /// <summary>
        /// The ticker tape's preference menu item goes through the common menu handler.
        /// </summary>
        private void tickerTape1_TickerTapePreferenceMenu(object sender, ItemClickEventArgs e)
        {
            MenuItemClick(sender, e);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Builds the market phase window on the first call, or after a user close has cleared the
        /// field; otherwise it only shows the existing window again.
        /// </summary>
        public void CreateMarketPhase()
        {
            try
            {
                //Check for existence of market phase window
                if (_marketPhaseForm != null)
                {
                    // Show(this) makes the main window the owner, and focus then goes back to the
                    // main window; both steps run on the UI thread.
                    if (this.InvokeRequired)
                    {
                        MethodInvoker method = delegate
                        {
                            //Bring to focus
                            _marketPhaseForm.Show(this);
                            this.Focus();
                        };
                        this.Invoke(method);
                    }
                    else
                    {
                        //Bring to focus
                        _marketPhaseForm.Show(this);
                        this.Focus();
                    }

                }
                else
                {
                    //Create a new market phase window
                    _marketPhaseForm = new TxForm();
                    // A new window is built only in this branch, so the workspace name given to
                    // the control below is the one active at creation and is not updated when the
                    // window is reused.
                    _marketPhaseForm.DoWithoutActivation = true;
                    MarketPhase ObjMktPhase = new MarketPhase();
                    ObjMktPhase.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
                    // The size comes from SetControlSize under the "MarketPhase" key, and it must
                    // be set before Left is worked out, because Left depends on the width.
                    SetControlSize(this._marketPhaseForm, "MarketPhase");
                    _marketPhaseForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                    _marketPhaseForm.MinimizeBox = false;
                    _marketPhaseForm.MaximizeBox = false;
                    this._marketPhaseForm.Controls.Add(ObjMktPhase);
                    ObjMktPhase.Dock = DockStyle.Fill;
                    _marketPhaseForm.KeyPreview = true;
                    _marketPhaseForm.ShowIcon = false;
                    _marketPhaseForm.Text = "Market Phase";
                    // Handlers are removed before they are added so the new form has one
                    // subscription each.
                    _marketPhaseForm.KeyUp -= ObjForm_KeyUp;
                    _marketPhaseForm.FormClosed -= this._marketPhaseForm_FormClosed;
                    _marketPhaseForm.KeyUp += new KeyEventHandler(ObjForm_KeyUp);
                    _marketPhaseForm.FormClosed += this._marketPhaseForm_FormClosed;
                    _marketPhaseForm.StartPosition = FormStartPosition.Manual;
                    // The window sits right under the ribbon header and caption; CreateMarketNews
                    // adds this window's height to the same sum to place the alerts window below
                    // it.
                    _marketPhaseForm.Top = this.Top + (this.ribbon.ViewInfo.Header.Bounds.Height + this.ribbon.ViewInfo.Caption.Bounds.Height);
                    // Same right-edge formula as the alerts window: main Left plus the absolute
                    // gap between client width and window width.
                    _marketPhaseForm.Left = this.Left + Math.Abs((this.ClientRectangle.Width) - (_marketPhaseForm.Width));
                    _marketPhaseForm.ShowInTaskbar = false;
                    // The first show is marshalled the same way as the reuse branch above.
                    if (this.InvokeRequired)
                    {
                        MethodInvoker method = delegate
                        {
                            //Bring to focus
                            _marketPhaseForm.Show(this);
                            this.Focus();
                        };
                        this.Invoke(method);
                    }
                    else
                    {
                        //Bring to focus
                        _marketPhaseForm.Show(this);
                        this.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged; _marketPhaseForm may still hold a window that was never
                // shown.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        /// <summary>
        ///   Method to handle form close event of Market phase window
        /// </summary>
        /// <param name="sender">Indicates the source of the event handler</param>
        /// <param name="e">A <see cref="FormClosedEventArgs"/> that contains the event data</param>
        private void _marketPhaseForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only a user close clears _marketPhaseForm, which makes the next CreateMarketPhase
            // call build a fresh window and control.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                FenbeNor.UIFocusHelper.ApplicationFocus.ProcessOwnerFocus(sender);
                _marketPhaseForm = null;
                FenbeNor.UIFocusHelper.ApplicationFocus.ProcessApplicationFocus();
            }
        }

        #endregion

        #region IUIManager Members

        ///<summary>
        ///    Method to create the change password window.
        ///</summary>
        ///<param name="ChangePasswordThroughMenu">Flag to indicate whether it is through menu or not</param>
        public void CreateChangePassword(bool ChangePasswordThroughMenu = false)
        {
            // When called from a worker thread, the method calls itself again on the UI thread
            // through InvokeThreadSafeBoolean and passes the same flag.
            try
            {
                if(this.InvokeRequired == true)
                {
                    this.Invoke(new InvokeThreadSafeBoolean(CreateChangePassword), new object[] { ChangePasswordThroughMenu });
                }
                else
                {
                    // The window is built on a new background thread; inside it InvokeRequired is
                    // true, so ShowDialog runs on the UI thread through Invoke and blocks this
                    // thread until the dialog closes.
                    ThreadStart showChangePassword = new ThreadStart(() =>
                        {
                            try
                            {
                                ChangePassword ObjChgPswrd = new ChangePassword();
                                // A new ChangePassword control is made on every call, and the
                                // ObjChangePassword field is replaced each time.
                                ObjChgPswrd.PasswordChanged -= ObjChangePWD_PasswordChanged;
                                ObjChgPswrd.PasswordChanged += new OnPasswordChanged(ObjChangePWD_PasswordChanged);
                                ObjChangePassword = new TxForm();
                                ObjChangePassword.Size = new Size(ObjChgPswrd.Width, ObjChgPswrd.Height);
                                ObjChangePassword.FormBorderStyle = FormBorderStyle.FixedDialog;
                                ObjChangePassword.Text = "Change Password";
                                ObjChangePassword.MinimizeBox = false;
                                ObjChangePassword.MaximizeBox = false;
                                ObjChangePassword.Controls.Add(ObjChgPswrd);
                                ObjChgPswrd.Dock = DockStyle.Fill;
                                ObjChangePassword.KeyPreview = true;
                                ObjChangePassword.KeyUp += new KeyEventHandler(ObjForm_KeyUp);
                                ObjChangePassword.StartPosition = FormStartPosition.CenterScreen;
                                ObjChangePassword.ShowInTaskbar = false;
                                // The splash form is closed just before the dialog opens, so it
                                // does not stay over the dialog.
                                CenterToScreen(ObjChangePassword);
                                CloaseProcessSpashForm();
                                if (this.InvokeRequired)
                                {
                                    MethodInvoker delg = new MethodInvoker(() =>
                                    {
                                        ObjChangePassword.ShowDialog(this);
                                    });
                                    this.Invoke(delg);
                                }
                                else
                                {
                                    ObjChangePassword.ShowDialog(this);
                                }
                                // When the window was not opened from the menu, closing the dialog
                                // ends the application, whatever the dialog's result.
                                if (!ChangePasswordThroughMenu)
                                {
                                    Application.ExitThread();
                                    Application.Exit();
                                }
                            }
                            catch (Exception ex)
                            {
                                // Exceptions on the background thread are caught and logged here;
                                // they would not reach the outer catch.
                                Log4FenbeNor.LogError(ex.ToString());
                            }
                        });
                    // IsBackground is set so this thread alone does not keep the process running.
                    new Thread(showChangePassword) { IsBackground = true }.Start();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// The second level password registration (SLPOperations): its SLPContext goes to the
        /// server as SLPGENPWDQ, and the window closes once the server accepts it.
        /// </summary>
        private void CreateSLPOperations()
        {
            SLPOperations ObjSLP = new SLPOperations();
            ObjSLP.SLPOperation += delegate(object sender, EventArgs e)
            {
                // The handler passes nothing on when no one is subscribed to _processCompleted; a
                // sender that is not a BaseObject arrives as null.
                if (_processCompleted != null)
                    _processCompleted(sender as BaseObject, AppConstants.SLPGENPWDQ);
            };
            // The call blocks in ShowDialog until SecondLevelPasswordAccepted closes the window or
            // the user dismisses it.
            ShowSLPWindow(ObjSLP, "Second Level Password", AppConstants.SLPGENPMSG);
        }

        /// <summary>
        /// The change password window in its second level password mode: its SLPContext goes to
        /// the server as SLPCHGPWDQ, and the window closes once the server accepts it.
        /// </summary>
        private void CreateSLPChangePassword()
        {
            ChangePassword ObjChgPswrd = new ChangePassword(AppConstants.MNUSLPCHGPWD);
            // The handler is attached without first being removed, because the control is new on
            // every call.
            ObjChgPswrd.PasswordChanged += delegate(object sender, EventArgs e)
            {
                if (_processCompleted != null)
                    _processCompleted(sender as BaseObject, AppConstants.SLPCHGPWDQ);
            };
            // The caption given here is what SecondLevelPasswordAccepted later uses as the title
            // of its message box.
            ShowSLPWindow(ObjChgPswrd, "Change Second Level Password", AppConstants.SLPCHGPMSG);
        }

        /// <summary>
        /// Shows a second level password window as the change password window is shown; Message
        /// is the language key of what the user is told when the server accepts it.
        /// </summary>
        private void ShowSLPWindow(Control Item, string Caption, string Message)
        {
            try
            {
                // Each call replaces _slpForm and _slpFormMessage, so SecondLevelPasswordAccepted
                // always acts on the window shown last.
                _slpForm = new TxForm();
                _slpFormMessage = Message;
                // The form is 25 pixels taller than the control it hosts.
                _slpForm.Size = new Size(Item.Width, Item.Height + 25);
                _slpForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                _slpForm.Text = Caption;
                _slpForm.MinimizeBox = false;
                _slpForm.MaximizeBox = false;
                _slpForm.Controls.Add(Item);
                Item.Dock = DockStyle.Fill;
                _slpForm.KeyPreview = true;
                _slpForm.KeyUp += new KeyEventHandler(ObjForm_KeyUp);
                _slpForm.StartPosition = FormStartPosition.CenterScreen;
                _slpForm.ShowInTaskbar = false;
                CenterToScreen(_slpForm);
                CloaseProcessSpashForm();
                // ShowDialog is called directly with no Invoke check, so callers must already be
                // on the UI thread.
                _slpForm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// The server accepted the second level password: its window closes and the user is told.
        /// </summary>
        private void SecondLevelPasswordAccepted()
        {
            // Nothing happens if no second level password window has been shown or if it is
            // already disposed.
            if (_slpForm != null && !_slpForm.IsDisposed)
            {
                // A form shown with ShowDialog is hidden rather than disposed when it closes, so
                // its Text can still be read for the message box title.
                _slpForm.Close();
                // The text shown is looked up in LanguageResource using the key stored by
                // ShowSLPWindow.
                CacheManager.CacheManager.CustomMessageBox.Show(this, CacheManager.CacheManager.LanguageResource.GetString(_slpFormMessage), _slpForm.Text,
                                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        ///<summary>
        ///    Method to create the authentication window.
        ///</summary>
        public void CreateAuthenticationWindow()
        {
        }
        /// <summary>
        ///     Method to create the batch upload window.
        /// </summary>
        /// <param name="barItem"> Menu item that opened the window</param>
        public void CreateBulkOrders(BarItem barItem)
        {
            // Every call builds a new batch upload window; several can be open at once when the
            // non-dialog setting is on.
            try
            {
                BulkOrder objbulkOrder = new BulkOrder();
                objbulkOrder.OrderPlaced -= ObjBulkOrder_OrderPlaced;
                objbulkOrder.OrderPlaced += new BatchUploadOperationCompeled(ObjBulkOrder_OrderPlaced);
                //Creating the form where the batch upload will be placed
                TxForm ObjForm = new TxForm();
                // The width is fixed at 700 pixels and the height follows the control.
                ObjForm.Size = new Size(700, objbulkOrder.Height);
                ObjForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                ObjForm.MinimizeBox = false;
                ObjForm.MaximizeBox = false;
                ObjForm.Controls.Add(objbulkOrder);
                objbulkOrder.Dock = DockStyle.Fill;
                ObjForm.KeyPreview = true;
                ObjForm.KeyUp += new KeyEventHandler(ObjForm_KeyUp);
                ObjForm.FormClosing += new FormClosingEventHandler(ObjForm_FormClosing);
                // Once the form has closed, the control's UnsbscribeEvents is called.
                ObjForm.FormClosed += delegate { objbulkOrder.UnsbscribeEvents(); };
                // ResetFormLocation sets the position instead of the ribbon-relative formula used
                // by the alert windows.
                ResetFormLocation(ObjForm);
                ObjForm.ShowInTaskbar = false;
                ObjForm.Text = "Batch Upload";
                // The menu item that opened the window is kept on the form's Tag.
                ObjForm.Tag = barItem;
                if (this.InvokeRequired)
                {
                    // Closing the splash and showing the window both run on the UI thread.
                    Invoke(new MethodInvoker(delegate
                    {
                        CloaseProcessSpashForm();
                        // With UseNonDialogUI the window is modeless and the method returns at
                        // once; otherwise ShowDialog blocks until the window closes.
                        if(CacheManager.CacheManager.ApplicationSettings.UseNonDialogUI == true)
                        {
                            ObjForm.Show(this);
                        }
                        else
                        {
                            ObjForm.ShowDialog(this);
                        }
                    }));
                }
                else
                {
                    CloaseProcessSpashForm();
                    if(CacheManager.CacheManager.ApplicationSettings.UseNonDialogUI == true)
                    {
                        ObjForm.Show(this);
                    }
                    else
                    {
                        ObjForm.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors while building or showing the window are logged only.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        ///    Method to perform operations when the top ten statistics datadownload has completed
        /// </summary>
        public void TopTenDataDownloaded(object Param=null)
        {
            // The method returns quietly when there is no workspace view or document collection;
            // only the active document's workspace is updated.
            try
            {
                if (this.viewWorkspace == null)
                {
                    return;
                }
                if (this.viewWorkspace.Documents == null)
                {
                    return;
                }
                if (this.viewWorkspace.Documents.Count > 0)
                {
                    if (this.viewWorkspace.ActiveDocument.Control != null)
                    {
                        TxWorkspace ObjWorkspace = this.viewWorkspace.ActiveDocument.Control as TxWorkspace;
                        if (ObjWorkspace != null)
                        {
                            // The six statistics panels are found by name and handled in the same
                            // way; a missing panel is skipped.
                            DevExpress.XtraBars.Docking.DockPanel ObjPanel = FindPanel(ObjWorkspace, "MarketStatistics");
                            if (ObjPanel != null)
                            {
                                // Without Param the panel title stays as it is and only the hosted
                                // control is told that the download finished.
                                if(Param != null)
                                {
                                    // Param is parsed as a long server time. If parsing fails, for
                                    // example with "abc", _time stays 0 and the converted time for
                                    // 0 is still shown; HH gives a 24-hour clock.
                                    long _time = 0;
                                    long.TryParse(Param.ToString(), out _time);
                                    // The title is set on the thread that owns the panel.
                                    if(ObjPanel.InvokeRequired == true)
                                    {
                                        ObjPanel.Invoke(new MethodInvoker(() =>
                                        {
                                            ObjPanel.Text = "Market Statistics ( Last Compute Time :: " + CacheManager.CacheManager.ConvertServerTimeToLocal(_time).ToString("HH:mm:ss") + ")";
                                        }));
                                    }
                                    else
                                    {
                                        ObjPanel.Text = "Market Statistics ( Last Compute Time :: " + CacheManager.CacheManager.ConvertServerTimeToLocal(_time).ToString("HH:mm:ss") + ")";
                                    }
                                }
                                // Only the first control in the panel container is checked; if it
                                // is not a TopTenGLV nothing is notified.
                                TopTenGLV ObjControl = ObjPanel.ControlContainer.Controls[0] as TopTenGLV;
                                if (ObjControl != null)
                                {
                                    ObjControl.DataDownloadCompled();
                                }
                            }
                            // Same steps for the gainer panel, with "Gainer" as the title prefix.
                            ObjPanel = FindPanel(ObjWorkspace, "GainerStatistics");

                            if (ObjPanel != null)
                            {
                                if (Param != null)
                                {
                                    long _time = 0;
                                    long.TryParse(Param.ToString(), out _time);
                                    if (ObjPanel.InvokeRequired == true)
                                    {
                                        ObjPanel.Invoke(new MethodInvoker(() =>
                                        {
                                            ObjPanel.Text = "Gainer ( Last Compute Time :: " + CacheManager.CacheManager.ConvertServerTimeToLocal(_time).ToString("HH:mm:ss") + ")";
                                        }));
                                    }
                                    else
                                    {
                                        ObjPanel.Text = "Gainer ( Last Compute Time :: " + CacheManager.CacheManager.ConvertServerTimeToLocal(_time).ToString("HH:mm:ss") + ")";
                                    }
                                }
                                TopTenGLV ObjControl = ObjPanel.ControlContainer.Controls[0] as TopTenGLV;
                                if (ObjControl != null)
                                {
                                    ObjControl.DataDownloadCompled();
                                }
                            }
                            // Same steps for the loser panel, with "Loser" as the title prefix.
                            ObjPanel = FindPanel(ObjWorkspace, "LoserStatistics");
                            if (ObjPanel != null)
                            {
                                if (Param != null)
                                {
                                    long _time = 0;
                                    long.TryParse(Param.ToString(), out _time);
                                    if (ObjPanel.InvokeRequired == true)
                                    {
                                        ObjPanel.Invoke(new MethodInvoker(() =>
                                        {
                                            ObjPanel.Text = "Loser ( Last Compute Time :: " + CacheManager.CacheManager.ConvertServerTimeToLocal(_time).ToString("HH:mm:ss") + ")";
                                        }));
                                    }
                                    else
                                    {
                                        ObjPanel.Text = "Loser ( Last Compute Time :: " + CacheManager.CacheManager.ConvertServerTimeToLocal(_time).ToString("HH:mm:ss") + ")";
                                    }
                                }
                                TopTenGLV ObjControl = ObjPanel.ControlContainer.Controls[0] as TopTenGLV;
                                if (ObjControl != null)
                                {
                                    ObjControl.DataDownloadCompled();
                                }
                            }
                            
                            // Same steps for the volume panel, with "Volume" as the title prefix.
                            ObjPanel = FindPanel(ObjWorkspace, "VolumeStatistics");
                            if (ObjPanel != null)
                            {
                                if (Param != null)
                                {
                                    long _time = 0;
                                    long.TryParse(Param.ToString(), out _time);
                                    if (ObjPanel.InvokeRequired == true)
                                    {
                                        ObjPanel.Invoke(new MethodInvoker(() =>
                                        {
                                            ObjPanel.Text = "Volume ( Last Compute Time :: " + CacheManager.CacheManager.ConvertServerTimeToLocal(_time).ToString("HH:mm:ss") + ")";
                                        }));
                                    }
                                    else
                                    {
                                        ObjPanel.Text = "Volume ( Last Compute Time :: " + CacheManager.CacheManager.ConvertServerTimeToLocal(_time).ToString("HH:mm:ss") + ")";
                                    }
                                }
                                TopTenGLV ObjControl = ObjPanel.ControlContainer.Controls[0] as TopTenGLV;
                                if (ObjControl != null)
                                {
                                    ObjControl.DataDownloadCompled();
                                }
                            }

                            // Same steps for the value panel, with "Value" as the title prefix.
                            ObjPanel = FindPanel(ObjWorkspace, "ValueStatistics");
                            if (ObjPanel != null)
                            {
                                if (Param != null)
                                {
                                    long _time = 0;
                                    long.TryParse(Param.ToString(), out _time);
                                    if (ObjPanel.InvokeRequired == true)
                                    {
                                        ObjPanel.Invoke(new MethodInvoker(() =>
                                        {
                                            ObjPanel.Text = "Value ( Last Compute Time :: " + CacheManager.CacheManager.ConvertServerTimeToLocal(_time).ToString("HH:mm:ss") + ")";
                                        }));
                                    }
                                    else
                                    {
                                        ObjPanel.Text = "Value ( Last Compute Time :: " + CacheManager.CacheManager.ConvertServerTimeToLocal(_time).ToString("HH:mm:ss") + ")";
                                    }
                                }
                                TopTenGLV ObjControl = ObjPanel.ControlContainer.Controls[0] as TopTenGLV;
                                if (ObjControl != null)
                                {
                                    ObjControl.DataDownloadCompled();
                                }
                            }

                            // Same steps for the trade panel, with "Trade" as the title prefix.
                            ObjPanel = FindPanel(ObjWorkspace, "TradeStatistics");
                            if (ObjPanel != null)
                            {
                                if (Param != null)
                                {
                                    long _time = 0;
                                    long.TryParse(Param.ToString(), out _time);
                                    if (ObjPanel.InvokeRequired == true)
                                    {
                                        ObjPanel.Invoke(new MethodInvoker(() =>
                                        {
                                            ObjPanel.Text = "Trade ( Last Compute Time :: " + CacheManager.CacheManager.ConvertServerTimeToLocal(_time).ToString("HH:mm:ss") + ")";
                                        }));
                                    }
                                    else
                                    {
                                        ObjPanel.Text = "Trade ( Last Compute Time :: " + CacheManager.CacheManager.ConvertServerTimeToLocal(_time).ToString("HH:mm:ss") + ")";
                                    }
                                }
                                TopTenGLV ObjControl = ObjPanel.ControlContainer.Controls[0] as TopTenGLV;
                                if (ObjControl != null)
                                {
                                    ObjControl.DataDownloadCompled();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An error in any panel is logged, and the panels after it are not updated.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        ///     Method to create a new market watch.
        /// </summary>
        /// <param name="WatchName"> Name of new market watch</param>
        public void CreateNewMarketwatch(string WatchName = "")
        {
            // Without an active document there is nowhere to add the watch, so the method returns
            // before closing the splash form.
            if (this.viewWorkspace.ActiveDocument == null)
            {
                return;
            }
            CloaseProcessSpashForm();
            TxWorkspace objTxWS = GetActiveWorkspaces();
            // If there is no active workspace, the user is told both through an alert and through
            // the message center.
            if (objTxWS == null)
            {
                CacheManager.CacheManager.ShowAlertMessage("Workspace", "Workspace not yet created", true);
                CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.PopUp, "Workspace not yet created", Severity.Error);
                return;
            }
            // The book limit counts the books already open. Example: with WorkspaceBooksCount 10
            // and 10 books open the request is refused; with 9 it goes on.
            if (objTxWS.BooksCount >= CacheManager.CacheManager.WorkspaceBooksCount)
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this, "Max Book(s) already opened, close existing books and then try", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string MarketWatch = string.Empty;
            DialogResult objResult = DialogResult.Cancel;
            // A blank WatchName makes the user type a name, which is upper-cased; a name passed in
            // is used exactly as given and counts as confirmed.
            if (string.IsNullOrWhiteSpace(WatchName))
            {
                InputBox objInput = new InputBox("Enter the Watch Name", "Enter the New Market watch Name");
                objInput.ShowDialog();
                objInput.MaxLength = 15;
                // A null Data means no name was entered, so nothing is created.
                if (objInput.Data == null)
                {
                    return;
                }
                MarketWatch = objInput.Data.ToUpper();
                objResult = objInput.m_MWResult;
            }
            else
            {
                MarketWatch = WatchName;
                objResult = DialogResult.OK;
            }
            bool blStatus = false;
            if (objResult == DialogResult.OK)
            {
                // A name is accepted if it is a valid file name and not one of the four reserved
                // names, or if it was passed in as WatchName and is one of them. Example: typing
                // "CSE" is refused, while CreateNewMarketwatch("CSE") passes this check.
                if ((UtilitiesBase.IsValidFilename(MarketWatch) && MarketWatch != "SMEWATCH" && MarketWatch != "SPOTWATCH" && MarketWatch != "ATBWATCH" &&  MarketWatch != "CSE") || (  !string.IsNullOrWhiteSpace(WatchName) && (WatchName == "SMEWATCH" || WatchName == "SPOTWATCH" || WatchName == "ATBWATCH" || WatchName == "CSE")))
                {
                    // The 15-character limit is also applied to names passed in, not only to typed
                    // ones.
                    if (MarketWatch.Length > 15)
                    {
                        FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Maximum length should be 15 characters only", "New Watch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // The duplicate and sector checks run only when the logged-in user has an
                    // entry in WorkspacesManager; without one the name goes straight to creation.
                    if (CacheManager.CacheManager.WorkspacesManager.ContainsKey(CacheManager.CacheManager.LoggedInUser))
                    {
                        // A duplicate is looked for in two places: the stored controls of the
                        // workspace named by the active document's caption, and the documents open
                        // in the live workspace.
                        if (!CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][this.viewWorkspace.ActiveDocument.Caption].WorkspaceControls.ContainsKey(MarketWatch) && ((this.viewWorkspace.ActiveDocument.Control as TxWorkspace).GetBaseDocumentByName(MarketWatch)) == null)
                        {
                            blStatus = true;
                        }
                        else
                        {
                            FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Watch already found", "New Watch", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        // A name that matches a sector name or a sector instrument list key is
                        // refused, so watches and sectors keep separate names.
                        if (!CacheManager.CacheManager.SectorDetails.ContainsKey(MarketWatch) && !CacheManager.CacheManager.SectorInstrumentList.ContainsKey(MarketWatch))
                        {
                            blStatus = true;
                        }
                        else
                        {
                            FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Sector Name can't be set as a Market Watch Name", "New Watch", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    else
                    {
                        blStatus = true;
                    }
                    if (blStatus == true)
                    {
                        // The watch is created only after every check above has passed.
                        CreateMarketwatchControl(MarketWatch);
                    }
                }
                else
                {
                    // An invalid or reserved typed name only brings up a warning, and nothing is
                    // created.
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Please enter a valid Market watch Name", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        #endregion
        #endregion
    }
}

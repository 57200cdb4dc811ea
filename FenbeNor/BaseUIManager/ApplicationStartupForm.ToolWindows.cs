/*
 * Builds and shows this main form's tool windows (bulk delete, response codes, application
 * settings, a hosted browser control and the log viewer) and sets up the two reusable order entry
 * forms, along with the key and closing handlers that dismiss them. Each tool window is a new
 * TxForm that hosts one control docked to fill, gets ObjForm_KeyUp with KeyPreview on, is
 * registered through AddFormToWSCache under a fresh GUID string, and is shown owned by this form,
 * marshalled onto the UI thread with Invoke when needed. The order entry forms live in the
 * _OrderEntry and _OBOrderEntry fields and are hidden rather than closed, so the same instances
 * are shown again. Their user closes are cancelled and routed to OnOrderEntryClosing or
 * OnOBOrderEntryClosing. Focus is handed over with ApplicationFocus.ProcessOwnerFocus before a
 * window is dismissed and ApplicationFocus.ProcessApplicationFocus after. Handler failures are
 * written to Log4FenbeNor rather than thrown to the message loop.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;


using DevExpress.XtraEditors;
using FenbeNor.BaseControls.Controls;
using FenbeNor.BaseUI.DALVEVIK.Common;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;
using Dapfor.Net.Data;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.Strategies.CacheManager;
using FenbeNor.BaseUI;
using FenbeNor.Strategy.BaseUI;
using System.Reflection;
using System.Xml.XPath;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using FenbeNor.VersionControler;
using FenbeNor.Workspace;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
using DevExpress.XtraBars.Docking;
using System.Security;
using System.Security.Permissions;
using FenbeNor.UIFocusHelper;
using ApplicationSettings = FenbeNor.BaseUI.Common.ApplicationSettings;
using BulkDelete = FenbeNor.BaseUI.Common.BulkDelete;
using ErrorCodes = FenbeNor.BaseUI.Common.ErrorCodes;
using MessageCenterViewerContainer = FenbeNor.BaseUI.Common.MessageCenter;

namespace FenbeNor.BaseUIManager
{
    public partial class ApplicationStartupForm : RibbonForm, IMessageFilter, IUIManager
    {
        /// <summary>
        /// Escape on a floating dock window closes the DockPanel it hosts as its first control. Any
        /// other key, a null or non-FloatForm sender, or a form already disposing is ignored.
        /// </summary>
        private void FloatForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    // The 'as' cast yields null for a sender that is not a FloatForm, and the next
                    // check stops there.
                    var CurrentFloatForm = (sender as FloatForm);
                    if (CurrentFloatForm != null && !CurrentFloatForm.IsDisposing && !CurrentFloatForm.IsDisposed && CurrentFloatForm.Controls[0] != null && e.KeyCode == Keys.Escape)
                    {
                        var pClosePanel = CurrentFloatForm.Controls[0] as DockPanel;
                        if (pClosePanel.InvokeRequired)
                        {
                            // Off the UI thread the close is marshalled synchronously with Invoke,
                            // so the panel is closed before this handler returns.
                            pClosePanel.Invoke(new MethodInvoker(delegate
                            {
                                pClosePanel.Close();
                            }));
                        }
                        else
                        {
                            // On the UI thread the close is posted with BeginInvoke rather than
                            // called directly, so it runs after this KeyDown handler has finished
                            // and the panel is not torn down while its own key event is still
                            // being handled.
                            pClosePanel.BeginInvoke(new ClosePanel(delegate(DockPanel panel) { panel.Close(); }),
                                                    pClosePanel);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // Exceptions are logged and swallowed, so a failed close leaves the panel open
                // without disturbing the key pipeline.
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Shared KeyUp handler for every tool window built below. Escape dismisses the window, and
        /// any other key on a modeless XtraForm is passed to the ribbon so its shortcuts still work
        /// while a tool window has focus.
        /// </summary>
        private void ObjForm_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    if (e.KeyCode == Keys.Escape)
                    {
                        // Focus is handed to the owner before the window goes away, and
                        // ProcessApplicationFocus below restores application focus once the close
                        // or hide is done.
                        ApplicationFocus.ProcessOwnerFocus(sender);
                        var ObjFrm = sender as TxForm;
                        if (ObjFrm == null)
                            return;
                        // A disabled or hidden form is left alone, though focus is still
                        // reprocessed afterwards.
                        if (ObjFrm.Enabled && ObjFrm.Visible)
                        {
                            if (InvokeRequired)
                            {
                                // Same close logic as the UI-thread branch below, wrapped so it
                                // runs on the form's thread through Invoke.
                                MethodInvoker caller = delegate
                                {
                                    var App = ObjFrm.Controls[0] as ApplicationSettings;
                                    if (App != null)
                                    {
                                        // With application settings, Escape first closes an open
                                        // popup and leaves the window up. Only a second Escape,
                                        // with no popup showing, closes the form.
                                        if (App.IsPopupFormVisible() == false)
                                            ObjFrm.Close();
                                        else
                                            App.ClosePopupForm();
                                    }
                                    else if (ObjFrm.Text.ToLower() == "Batch Upload".ToLower())
                                        ObjFrm.Close();
                                    else
                                        ObjFrm.Close();
                                };
                                Invoke(caller);
                            }
                            else
                            {
                                // UI-thread path. ApplicationSettings is expected as the first
                                // hosted control because CreateApplicationSettings adds it first.
                                var App = ObjFrm.Controls[0] as ApplicationSettings;
                                if (App != null)
                                {
                                    if (App.IsPopupFormVisible() == false)
                                        ObjFrm.Close();
                                    else
                                        App.ClosePopupForm();
                                }
                                else if (ObjFrm.Text.ToLower() == "Batch Upload".ToLower())
                                    ObjFrm.Close();
                                else
                                    ObjFrm.Close();
                            }

                        }
                        ApplicationFocus.ProcessApplicationFocus();
                    }
                    else
                    {
                        // Non-Escape keys are passed on only for modeless XtraForms. A modal
                        // dialog keeps its keys to itself.
                        var mObjForm = sender as XtraForm;
                        if (mObjForm != null && mObjForm.Modal == false)
                        {
                            // The key is forwarded unless the form's Tag is a BarItem whose
                            // shortcut equals the pressed KeyData. This keeps the shortcut tied to
                            // the form's own bar item from being raised again from inside that
                            // form.
                            if (mObjForm.Tag == null || !(mObjForm.Tag is BarItem) || (mObjForm.Tag as BarItem).ItemShortcut.Key != e.KeyData)
                            {
                                PerformRibbonMenuClick(e);
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Handles a user-initiated close. For the "Batch Upload" window it asks the hosted
        /// BulkOrder control to abort an order modification, and cancels the close in that case, or
        /// to save unsaved orders before the window goes.
        /// </summary>
        private void ObjForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    // Closes for any other reason, such as application exit or owner closing, skip
                    // this work entirely.
                    if (e.CloseReason == CloseReason.UserClosing)
                    {
                        ApplicationFocus.ProcessOwnerFocus(sender);
                        var mObjForm = sender as TxForm;
                        if (mObjForm.Enabled == true)
                        {
                            if (mObjForm.InvokeRequired)
                            {
                                // Off the form's thread, the same handler is posted back to this
                                // form with BeginInvoke, with the same sender and event args.
                                BeginInvoke(new _FormClosing(ObjForm_FormClosing), sender, e);
                            }
                            else
                            {
                                // The title is compared case-insensitively by lower-casing both
                                // sides, so "batch upload" also matches.
                                if (mObjForm.Text.ToLower() == "Batch Upload".ToLower())
                                {
                                    // Searches recursively through child controls for one named
                                    // "BulkOrder". The first match is used.
                                    Control[] Ctrls = mObjForm.Controls.Find("BulkOrder", true);
                                    if (Ctrls[0] != null)
                                    {
                                        if ((Ctrls[0] as BulkOrder).IsOrderModifyMode == true)
                                        {
                                            (Ctrls[0] as BulkOrder).AbortModification();
                                            // Cancelling keeps the window open, so the first close
                                            // only leaves modify mode and a second close is needed
                                            // to dismiss it.
                                            e.Cancel = true;
                                        }
                                        else if ((Ctrls[0] as BulkOrder).IsFileSaved == false)
                                        {
                                            (Ctrls[0] as BulkOrder).SaveOrdersOnAbort();
                                        }
                                    }

                                }

                            }
                        }
                        ApplicationFocus.ProcessApplicationFocus();
                    }
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Nothing happens when _processCompleted is not assigned.
        /// </summary>
        private void ObjChangePWD_PasswordChanged(object sender, EventArgs e)
        {
            // The sender is passed with an 'as' cast, so a sender that is not a UserContext
            // arrives as null. "CHANGEPASSWORD" tells the callback which process completed.
            if (_processCompleted != null)
                _processCompleted.Invoke(sender as UserContext, "CHANGEPASSWORD");
        }

        /// <summary>
        /// Nothing happens when _batchOrderUploadCompleted is not assigned.
        /// </summary>
        void ObjBulkOrder_OrderPlaced(ThreadSafeBindingList<Orders> Item, string Type)
        {
            // The placed orders list and the type string are forwarded unchanged to the registered
            // callback.
            if (_batchOrderUploadCompleted != null)
            {
                _batchOrderUploadCompleted.Invoke(Item, Type);
            }
        }

        /// <summary>
        /// Opens the bulk delete tool as a fixed, non-resizable modeless window centred on screen.
        /// </summary>
        private void CreateBulkDelete()
        {
            try
            {
                BulkDelete ObjBulkDelete = new BulkDelete();
                TxForm ObjForm = new TxForm();
                // Adds 25 pixels of height over the control's own height, which leaves room for
                // the title bar. A 400 by 300 control gives a 400 by 325 form.
                ObjForm.Size = new Size(ObjBulkDelete.Width, ObjBulkDelete.Height + 25);
                ObjForm.Text = "Bulk Delete";
                ObjForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                ObjForm.MinimizeBox = false;
                ObjForm.MaximizeBox = false;
                ObjForm.Controls.Add(ObjBulkDelete);
                ObjBulkDelete.Dock = DockStyle.Fill;
                // The delete it confirms goes to the server as the books' bulk delete does.
                ObjBulkDelete.OnOperationCompleted -= UI_OperationCompleted;
                // The handler is removed before it is added, so even a repeated subscription
                // leaves exactly one handler attached and the completion is not handled twice.
                ObjBulkDelete.OnOperationCompleted += UI_OperationCompleted;
                ObjForm.KeyPreview = true;
                ObjForm.KeyUp += new KeyEventHandler(ObjForm_KeyUp);
                ObjForm.StartPosition = FormStartPosition.CenterScreen;
                ObjForm.ShowInTaskbar = false;
                // Registered under a new GUID string, so every opened window has its own key and
                // two bulk delete windows never collide.
                AddFormToWSCache(ObjForm, Guid.NewGuid().ToString());
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(delegate()
                    {
                        ObjForm.Show(this);
                    }));
                }
                else
                {
                    ObjForm.Show(this);
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Opens the response code list in a fixed, modeless window built the same way as the bulk
        /// delete window, with the same 25 pixel height allowance. ErrorCodes is constructed with
        /// true.
        /// </summary>
        private void CreateResponseCodeWindow()
        {
            try
            {
                ErrorCodes ObjErrorCodes = new ErrorCodes(true);
                TxForm ObjForm = new TxForm();
                ObjForm.Size = new Size(ObjErrorCodes.Width, ObjErrorCodes.Height + 25);
                ObjForm.Text = "Response Code";
                ObjForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                ObjForm.MinimizeBox = false;
                ObjForm.MaximizeBox = false;
                ObjForm.Controls.Add(ObjErrorCodes);
                ObjErrorCodes.Dock = DockStyle.Fill;
                ObjForm.KeyPreview = true;
                ObjForm.KeyUp += new KeyEventHandler(ObjForm_KeyUp);
                ObjForm.StartPosition = FormStartPosition.CenterScreen;
                ObjForm.ShowInTaskbar = false;
                AddFormToWSCache(ObjForm, Guid.NewGuid().ToString());
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(delegate()
                    {
                        ObjForm.Show(this);
                    }));
                }
                else
                {
                    ObjForm.Show(this);
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Opens application settings as a modal dialog. The extra 15 pixels of width and 67 of
        /// height over the control's size frame it, so a 500 by 400 control gives a 515 by 467
        /// form.
        /// </summary>
        private void CreateApplicationSettings()
        {
            try
            {
                ApplicationSettings ObjApplicationSettings = new ApplicationSettings();
                TxForm ObjForm = new TxForm();
                ObjForm.Size = new Size(ObjApplicationSettings.Width + 15, ObjApplicationSettings.Height + 67);
                ObjForm.Text = "Application Settings - OrderEntry Settings";
                ObjForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                ObjForm.MinimizeBox = false;
                ObjForm.MaximizeBox = false;
                ObjForm.Controls.Add(ObjApplicationSettings);
                ObjApplicationSettings.Dock = DockStyle.Fill;
                ObjForm.KeyPreview = true;
                ObjForm.KeyUp += new KeyEventHandler(ObjForm_KeyUp);
                ObjForm.StartPosition = FormStartPosition.CenterScreen;
                ObjForm.ShowInTaskbar = false;
                AddFormToWSCache(ObjForm, Guid.NewGuid().ToString());
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(delegate()
                    {
                        // The processing splash is closed first, because ShowDialog blocks this
                        // call until the settings dialog is dismissed.
                        CloaseProcessSpashForm();
                        ObjForm.ShowDialog(this);
                    }));
                }
                else
                {
                    CloaseProcessSpashForm();
                    ObjForm.ShowDialog(this);
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Hosts a caller-supplied control, such as a browser, in a resizable, maximisable modeless
        /// window sized exactly to the control, with the given caption. The control is re-parented
        /// into the new form.
        /// </summary>
        private void CreateWebBrowser(Control Item, string Caption)
        {
            try
            {
                TxForm ObjForm = new TxForm();
                ObjForm.Size = new Size(Item.Width, Item.Height);
                ObjForm.Text = Caption;
                ObjForm.FormBorderStyle = FormBorderStyle.Sizable;
                ObjForm.MaximizeBox = true;
                ObjForm.Controls.Add(Item);
                Item.Dock = DockStyle.Fill;
                ObjForm.KeyPreview = true;
                ObjForm.KeyUp += new KeyEventHandler(ObjForm_KeyUp);
                // Placement comes from ResetFormLocation instead of the centre-screen start
                // position the other tool windows use.
                ResetFormLocation(ObjForm);
                ObjForm.ShowInTaskbar = false;
                ObjForm.ControlBox = true;
                AddFormToWSCache(ObjForm, Guid.NewGuid().ToString());
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(delegate()
                    {
                        ObjForm.Show(this);
                    }));
                }
                else
                {
                    ObjForm.Show(this);
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Opens a resizable log viewer for the given message centre type. The whole method
        /// re-enters itself on the UI thread through the DelegateLogViewer delegate when called
        /// from another thread.
        /// </summary>
        private void CreateLogViewer(MessgeCenterType Type)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new DelegateLogViewer(CreateLogViewer), Type);
                }
                else
                {
                    // From here the code runs on the UI thread, so the viewer control and its form
                    // are created on the thread that will own them.
                    MessageCenterViewerContainer ObjMsgCtr = new MessageCenterViewerContainer(Type);
                    TxForm ObjForm = new TxForm();
                    ObjForm.Size = new Size(ObjMsgCtr.Width, ObjMsgCtr.Height);
                    ObjForm.Text = "Log Viewer";
                    ObjForm.FormBorderStyle = FormBorderStyle.Sizable;
                    ObjForm.MaximizeBox = true;
                    ObjForm.MinimizeBox = false;
                    ObjForm.Controls.Add(ObjMsgCtr);
                    ObjMsgCtr.Dock = DockStyle.Fill;
                    ObjForm.KeyPreview = true;
                    ObjForm.KeyUp += new KeyEventHandler(ObjForm_KeyUp);
                    ObjForm.StartPosition = FormStartPosition.CenterScreen;
                    ObjForm.ShowInTaskbar = false;
                    ObjForm.ControlBox = true;
                    AddFormToWSCache(ObjForm, Guid.NewGuid().ToString());
                    if (InvokeRequired)
                    {
                        Invoke(new MethodInvoker(delegate()
                        {
                            ObjForm.Show(this);
                        }));
                    }
                    else
                    {
                        ObjForm.Show(this);
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Configures and shows the reusable order entry form hosting the order entry tab control,
        /// either modal or modeless. The size argument only serves as storage and is overwritten
        /// below.
        /// </summary>
        void InitOrderEntryForm(Size size, bool ShowAsDialog = false)
        {
            try
            {
                // With a single tab the header is hidden and the form is 565 by 350. With two or
                // more tabs it is 565 by 420, leaving room for the tab strip.
                if (_tabCtrlOrderEntry.TabPages.Count == 1)
                {
                    _tabCtrlOrderEntry.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
                    size.Height = 350;
                    size.Width = 565;
                }
                else
                {
                    size.Height = 420;
                    size.Width = 565;
                }
                _OrderEntry.Size = size;
                _OrderEntry.Text = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("oeEntry"); ;
                _OrderEntry.FormBorderStyle = FormBorderStyle.FixedDialog;
                _OrderEntry.MinimizeBox = false;
                _OrderEntry.MaximizeBox = false;
                _OrderEntry.CloseBox = true;
                // The same tab control is added on every call. Adding a control that is already
                // present keeps it in the form.
                _OrderEntry.Controls.Add(_tabCtrlOrderEntry);
                _tabCtrlOrderEntry.Dock = DockStyle.Fill;
                // Turning to a tab sets its entry's defaults (the debt tab's layout, board and types).
                _tabCtrlOrderEntry.Selected -= _tabCtrlOrderEntry_TabIndexChanged;
                _tabCtrlOrderEntry.Selected += _tabCtrlOrderEntry_TabIndexChanged;
                _OrderEntry.KeyPreview = true;
                _OrderEntry.StartPosition = FormStartPosition.CenterScreen;
                _OrderEntry.ShowInTaskbar = false;
                // Each handler is detached before it is attached, so calling this method
                // repeatedly for the same form leaves one subscription per event instead of
                // stacking duplicates.
                _OrderEntry.KeyDown -= OEForm_KeyDown;
                _OrderEntry.KeyDown += OEForm_KeyDown;

                _OrderEntry.KeyPress -= OrderEntry_KeyPress;
                _OrderEntry.KeyPress += OrderEntry_KeyPress;

                 _OrderEntry.FormClosing -= OrderEntry_FormClosing;
                _OrderEntry.FormClosing += OrderEntry_FormClosing;

                ResetFormLocation(_OrderEntry);


                // Modal display closes the splash first, since ShowDialog does not return until
                // the form is hidden or closed. Modeless display returns at once.
                if (ShowAsDialog == true)
                {
                    if (InvokeRequired)
                    {
                        MethodInvoker caller = delegate
                        {
                            CloaseProcessSpashForm();
                            _OrderEntry.ShowDialog(this);

                        };
                        Invoke(caller);
                    }
                    else
                    {
                        CloaseProcessSpashForm();
                        _OrderEntry.ShowDialog(this);
                    }
                }
                else
                {
                    if (InvokeRequired)
                    {
                        MethodInvoker caller = delegate
                        {
                            _OrderEntry.Show(this);

                        };
                        Invoke(caller);
                    }
                    else
                    {
                        _OrderEntry.Show(this);
                    }
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());

            }
        }
        /// <summary>
        /// A user close (title bar X or Alt+F4) is cancelled and turned into a hide through
        /// OnOrderEntryClosing. The form instance therefore survives and is reused the next time
        /// order entry is opened. Other close reasons let it close normally.
        /// </summary>
        void OrderEntry_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                ApplicationFocus.ProcessOwnerFocus(sender);
                // Set before OnOrderEntryClosing runs, so the form stays alive even when that
                // method decides not to hide it, for example during an order modification.
                e.Cancel = true;
                OnOrderEntryClosing();
                ApplicationFocus.ProcessApplicationFocus();
            }
        }

        /// <summary>
        /// Escape typed in order entry goes through the same path as a user close, including the
        /// modify-mode check in OnOrderEntryClosing.
        /// </summary>
        void OrderEntry_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (sender != null)
                {

                    if (e.KeyChar == (char)Keys.Escape)
                    {
                        ApplicationFocus.ProcessOwnerFocus(sender);
                        OnOrderEntryClosing();
                        ApplicationFocus.ProcessApplicationFocus();
                    }
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Configures and shows the second order entry form around its own tab control. Unlike
        /// InitOrderEntryForm, it grows the passed size instead of replacing it.
        /// </summary>
        void InitOBOrderEntryForm(Size size, bool ShowAsDialog = false)
        {
            try
            {
                
                // The caller's size is enlarged by 65 pixels in height and 185 in width, so 400 by
                // 300 becomes 585 by 365.
                size.Height = size.Height + 65;
                size.Width = size.Width + 185;
                _OBOrderEntry.Size = size;
                _OBOrderEntry.Text = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("oeEntry"); ;
                _OBOrderEntry.FormBorderStyle = FormBorderStyle.FixedDialog;
                _OBOrderEntry.MinimizeBox = false;
                _OBOrderEntry.MaximizeBox = false;
                _OBOrderEntry.CloseBox = true;
                _OBOrderEntry.Controls.Add(_tabCtrlOBOrderEntry);
                _tabCtrlOBOrderEntry.Dock = DockStyle.Fill;
                _OBOrderEntry.KeyPreview = true;
                _OBOrderEntry.StartPosition = FormStartPosition.CenterScreen;
                _OBOrderEntry.ShowInTaskbar = false;
                // Shares the OEForm_KeyDown handler with the first order entry form. Detaching
                // before attaching avoids duplicates on repeated calls.
                _OBOrderEntry.KeyDown -= OEForm_KeyDown;
                _OBOrderEntry.KeyDown += OEForm_KeyDown;

                _OBOrderEntry.KeyPress -= OBOrderEntry_KeyPress;
                _OBOrderEntry.KeyPress += OBOrderEntry_KeyPress;

                _OBOrderEntry.FormClosing -= OBOrderEntry_FormClosing;
                _OBOrderEntry.FormClosing += OBOrderEntry_FormClosing;

                ResetFormLocation(_OBOrderEntry);


                // As with the first order entry form, only the modal path closes the splash before
                // blocking in ShowDialog.
                if (ShowAsDialog == true)
                {
                    if (InvokeRequired)
                    {
                        MethodInvoker caller = delegate
                        {
                            CloaseProcessSpashForm();
                            _OBOrderEntry.ShowDialog(this);

                        };
                        Invoke(caller);
                    }
                    else
                    {
                        CloaseProcessSpashForm();
                        _OBOrderEntry.ShowDialog(this);
                    }
                }
                else
                {
                    if (InvokeRequired)
                    {
                        MethodInvoker caller = delegate
                        {
                            _OBOrderEntry.Show(this);

                        };
                        Invoke(caller);
                    }
                    else
                    {
                        _OBOrderEntry.Show(this);
                    }
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());

            }
        }

        /// <summary>
        /// Cancels user closes of this form and hands the decision to OnOBOrderEntryClosing, so
        /// this instance is hidden and reused rather than destroyed.
        /// </summary>
        void OBOrderEntry_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                ApplicationFocus.ProcessOwnerFocus(sender);
                e.Cancel = true;
                OnOBOrderEntryClosing();
                ApplicationFocus.ProcessApplicationFocus();
            }
        }
        /// <summary>
        /// Escape typed in this form runs the same closing routine as a user close, wrapped in the
        /// owner and application focus handover.
        /// </summary>
        void OBOrderEntry_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (sender != null)
                {

                    if (e.KeyChar == (char)Keys.Escape)
                    {
                        ApplicationFocus.ProcessOwnerFocus(sender);
                        OnOBOrderEntryClosing();

                        ApplicationFocus.ProcessApplicationFocus();
                    }
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Hides the order entry form unless an order modification is in progress. In modify mode
        /// it first calls AbortModification. With OEAbortModify on, the form hides only when the
        /// abort returns true. With it off, the form never hides while in modify mode, so the first
        /// Escape or close only attempts the abort.
        /// </summary>
        private void OnOrderEntryClosing()
        {
            try
            {
                // Both branches hold the same logic. The first runs it on _OrderEntry's own thread
                // through Invoke.
                if (_OrderEntry.InvokeRequired)
                {
                    _OrderEntry.Invoke(new MethodInvoker(delegate
                    {
                        // Searches the form's controls for the OrderEntry control by type. A null
                        // result means there is no modification to check, so the form is simply
                        // hidden.
                        Control MyCtrl = FenbeNor.CacheManager.CacheManager.FindControl(_OrderEntry, typeof(FenbeNor.BaseUI.DALVEVIK.Common.OrderEntry));
                        if (MyCtrl != null && (MyCtrl as FenbeNor.BaseUI.DALVEVIK.Common.OrderEntry).IsOrderModifyMode == true)
                        {
                            bool result = (MyCtrl as FenbeNor.BaseUI.DALVEVIK.Common.OrderEntry).AbortModification();
                            if (FenbeNor.CacheManager.CacheManager.ApplicationSettings.OEAbortModify == true)
                            {
                                if (result == false)
                                    return;
                            }
                            else
                                return;
                        }
                        _OrderEntry.Hide();
                    }));
                }
                else
                {
                    // UI-thread copy of the same check, used when the caller is already on
                    // _OrderEntry's thread.
                    Control MyCtrl = FenbeNor.CacheManager.CacheManager.FindControl(_OrderEntry, typeof(FenbeNor.BaseUI.DALVEVIK.Common.OrderEntry));
                    if (MyCtrl != null && (MyCtrl as FenbeNor.BaseUI.DALVEVIK.Common.OrderEntry).IsOrderModifyMode == true)
                    {
                        bool result = (MyCtrl as FenbeNor.BaseUI.DALVEVIK.Common.OrderEntry).AbortModification();
                        // Example: OEAbortModify true and AbortModification returns false keeps
                        // the form shown, while a true result reaches Hide. OEAbortModify false
                        // always returns here, whatever the abort result.
                        if (FenbeNor.CacheManager.CacheManager.ApplicationSettings.OEAbortModify == true)
                        {
                            if (result == false)
                                return;
                        }
                        else
                            return;
                    }
                    // Hide keeps the form and its controls alive for the next InitOrderEntryForm
                    // call, unlike Close.
                    _OrderEntry.Hide();
                }
            }
            catch (Exception Ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(Ex.ToString());
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FenbeNor.BaseUIManager;
using FenbeNor.Controller;
using FenbeNor.ObjectFactory;
using Xunit;
using Cache = FenbeNor.CacheManager.CacheManager;
using Queue = FenbeNor.ThreadSafeQueue.ThreadSafeQueue;

namespace FenbeNor.Tests
{
    /// <summary>
    /// The second step of a logon (OTP status of the logon reply) and the second level password,
    /// from the screens of the main window through the controller to the requests it packs with
    /// the shipped templates, and the replies back.
    /// </summary>
    public partial class ControllerTests
    {
        /// <summary>The main window whose requests go to the controller, as the program joins them.</summary>
        static ApplicationStartupForm Joined(MainWindows windows)
        {
            ApplicationStartupForm main = windows.New();
            AppController.UIManager = main;
            MethodInfo toController = typeof(AppController).GetMethod("BaseUIManager_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Static);
            ((IUIManager)main).ProcessCompleted += (item, type) => toController.Invoke(null, new object[] { item, type });
            return main;
        }

        /// <summary>The request packed as the Adaptor packs it: the shipped template of its topic, the class APIClass.xml names.</summary>
        static FenbeNor.MessageFormatter.DataPacker Packed(BaseObject request)
        {
            var packed = new FenbeNor.MessageFormatter.DataPacker();
            Shipped.Value.PackData(new Dictionary<string, BaseObject> { { "AppHeader", new AppHeader { AppMsgType = request.APITopic } }, { Classes.Value[request.APITopic], request } }, request.APITopic, ref packed);
            return packed;
        }

        static string Text(FenbeNor.MessageFormatter.DataPacker packed)
        {
            return new string(packed.DataStreamList.Select(b => b < 32 || b > 126 ? ' ' : (char)b).ToArray());
        }

        /// <summary>A reply whose body is the user (USERINFO), read with the topic's shipped template.</summary>
        static Response UserReply(string topic, UserContext user)
        {
            var wire = new FenbeNor.MessageFormatter.DataPacker();
            wire.PackShort(1, Swap);
            Shipped.Value.PackData(new Dictionary<string, BaseObject> { { "UserContext", user } }, "USERINFO", ref wire);
            return Unpack(topic, wire);
        }

        /// <summary>The shipped language texts (CFG/Language/English.restext), as the build turns them into English.resources.</summary>
        internal static FenbeNor.ResourceManager.Manager ShippedTexts()
        {
            string folder = Path.Combine(Path.GetTempPath(), "lang" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            using (var writer = new System.Resources.ResourceWriter(folder + "English.resources"))
                foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "Language", "English.restext")))
                    if (line.Contains("=") && !line.StartsWith(";") && !line.StartsWith("#"))
                        writer.AddResource(line.Substring(0, line.IndexOf('=')).Trim(), line.Substring(line.IndexOf('=') + 1));
            var texts = new FenbeNor.ResourceManager.Manager();
            texts.ResourceManager(FenbeNor.ResourceManager.ResourceTypes.GloballyDefined, "English", "en-US", folder);
            return texts;
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public void An_OTP_logon_shows_the_OTP_step_sends_the_code_asks_again_when_refused_and_goes_on_once_accepted()
        {
            var windows = new MainWindows();
            ApplicationStartupForm main = Joined(windows);
            Queue sent = Requests();
            object[] old = Books();
            var boxes = new List<string>();
            var language = Cache.LanguageResource;
            Cache.LanguageResource = ShippedTexts();
            Cache.CurrentLookUnFeel = new DevExpress.LookAndFeel.UserLookAndFeel(main); // the skin the start picks
            try
            {
                main.ShowLogon();
                var logon = Field<FenbeNor.BaseUI.Common.Logon>(main, "m_ObjLogon");
                var step = Field<FenbeNor.BaseUI.Common.OTP>(logon, "ctrlOTP");
                Cache.UserContext = new UserContext { UserName = "INV003" };
                // The screen as it sent the user and password (the state a refused logon puts back).
                logon.GetType().GetMethod("ActivateLogon", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(logon, null);
                Assert.False(Field<Control>(logon, "grpOTP").Enabled);

                // The logon reply of a user with a one-time password (S) by text message.
                Receive("LOGONP", UserReply("LOGONP", new UserContext { UserCode = "INV003", UserType = "IN", UserLoggedOnStatus = "1", ProductMap = "00-07", PasswordExpiry = 30, OTPResponseStatus = "S" }));
                Assert.Equal("S", Cache.UserContext.OTPResponseStatus);
                // The step in place of the user and password (the form is not on screen, so only its enabled state shows).
                Assert.True(Field<Control>(logon, "grpOTP").Enabled);
                Assert.Equal(DevExpress.XtraLayout.Utils.LayoutVisibility.Always, Field<DevExpress.XtraLayout.LayoutControlItem>(step, "layGenerateOTP").Visibility);
                Assert.Empty(Sent(sent));

                // The user asks for the password; the server's answer tells him it was sent.
                using (var user = new Timer { Interval = 50 })
                {
                    user.Tick += delegate
                    {
                        Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                        if (box == null)
                            return;
                        boxes.Add(box.Text);
                        box.Close();
                    };
                    user.Start();
                    Field<DevExpress.XtraEditors.SimpleButton>(step, "btnGenarateOTP").PerformClick();
                    var ask = (UserContext)sent.Pop();
                    Assert.Equal("OTPGENQ", ask.APITopic);
                    Assert.Contains("INV003", Text(Packed(ask)));
                    Receive("OTPGENP", UserReply("OTPGENP", new UserContext { UserCode = "INV003" }));
                }
                Assert.Equal(new[] { "One-Time Password Generation" }, boxes);

                // A wrong code, refused, opens the step again; the right one lets the logon go on.
                foreach (string code in new[] { "111111", "482913" })
                {
                    Field<Control>(step, "edtPassword").Text = code;
                    Field<DevExpress.XtraEditors.SimpleButton>(step, "btnOK").PerformClick();
                    var otp = (UserContext)sent.Pop();
                    Assert.Equal("OTPASSRQ", otp.APITopic);
                    Assert.Contains("INV003", Text(Packed(otp)));
                    Assert.Contains(code, Text(Packed(otp)));
                    logon.Enabled = false;
                    if (code == "111111")
                    {
                        Receive("ERROR", new FenbeNor.Adaptor.Responsecode { ResponseCode = 1533, ParamObject = new AppHeader { AppMsgType = "OTPASSRP", ResponseCode = 1533 } });
                        Assert.True(logon.Enabled);
                        Assert.Empty(Sent(sent));
                    }
                    else
                    {
                        Receive("OTPASSRP", UserReply("OTPASSRP", new UserContext { UserCode = "INV003", UserLoggedOnStatus = "1" }));
                        Assert.Equal(new[] { "SYSINFOQ" }, Sent(sent));
                    }
                }

                // A user whose second step is his second level password (T) sends it as 2LVLOTPQ.
                Cache.UserContext.OTPResponseStatus = "T";
                Assert.Equal(DialogResult.OK, ((IUIManager)main).CreateOTP());
                Field<Control>(step, "edtPassword").Text = "123456";
                Field<DevExpress.XtraEditors.SimpleButton>(step, "btnOK").PerformClick();
                var slp = (UserContext)sent.Pop();
                Assert.Equal("2LVLOTPQ", slp.APITopic);
                Assert.Contains("123456", Text(Packed(slp)));
            }
            finally
            {
                typeof(AppController).GetField("m_IsLogonInProgress", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
                Form logonForm = Field<Form>(main, "ObjLogon");
                if (logonForm != null)
                    logonForm.Dispose();
                AppController.UIManager = null;
                Restore(old);
                Cache.UserContext = new UserContext();
                Cache.LanguageResource = language;
                windows.Dispose();
            }
        }

        [Fact]
        public void The_second_level_password_is_set_and_changed_from_the_menu_as_2LVLOTPC_and_its_window_closes_once_the_server_accepts_it()
        {
            var windows = new MainWindows();
            ApplicationStartupForm main = Joined(windows);
            Queue sent = Requests();
            Cache.UserContext = new UserContext { UserCode = "INV001", UserName = "INV001" };
            string password = Cache.LocalPassword;
            Cache.LocalPassword = "inv001";
            var shown = new List<string>();
            var requests = new List<string>();
            try
            {
                using (var user = new Timer { Interval = 50 })
                {
                    // The user fills the window and sends it; the server refuses once, then accepts.
                    user.Tick += delegate
                    {
                        Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                        if (dialog == null || shown.Contains(dialog.Text + dialog.GetHashCode()))
                            return;
                        shown.Add(dialog.Text + dialog.GetHashCode());
                        Control screen = dialog.Controls.Count > 0 ? dialog.Controls[0] : null;
                        if (screen is FenbeNor.BaseUI.Common.SLPOperations)
                        {
                            Field<Control>(screen, "txtMobile").Text = "9876543210";
                            Field<Control>(screen, "txtEmail").Text = "inv.one@example.com";
                            Field<Control>(screen, "txtPAN").Text = "ABCDE1234F";
                            Field<Control>(screen, "txtLoginPwd").Text = "inv001";
                            Field<Control>(screen, "txtSLPwd").Text = "123456";
                            Field<Control>(screen, "txtReEnterSLPwd").Text = "123456";
                            Field<DevExpress.XtraEditors.SimpleButton>(screen, "btnOK").PerformClick();
                        }
                        else if (screen is FenbeNor.BaseUI.Common.ChangePassword)
                        {
                            Field<Control>(screen, "edtOldPassWord").Text = "123456";
                            Field<Control>(screen, "edtNewPassword").Text = "654321";
                            Field<Control>(screen, "edtConfirmPassword").Text = "654321";
                            Field<DevExpress.XtraEditors.SimpleButton>(screen, "cmdOk").PerformClick();
                        }
                        else
                        {
                            // What the user is told once the server accepted it.
                            requests.Add("told: " + dialog.Text);
                            dialog.Close();
                            return;
                        }
                        if (sent.Count == 0)
                        {
                            requests.Add("nothing sent");
                            dialog.Close();
                            return;
                        }
                        var request = (SLPContext)sent.Pop();
                        string packed = Text(Packed(request));
                        requests.Add(request.APITopic + " " + request.UserRequestType + " " + (packed.Contains("INV001") && packed.Contains(request.NewPassword)));
                        main.BeginInvoke(new MethodInvoker(delegate
                        {
                            Receive("ERROR", new FenbeNor.Adaptor.Responsecode { ResponseCode = 1536, ParamObject = new AppHeader { AppMsgType = "2LVLOTCP", ResponseCode = 1536 } });
                            requests.Add("refused, open: " + dialog.Visible);
                            Receive("2LVLOTCP", UserReply("2LVLOTCP", new UserContext { UserCode = "INV001" }));
                        }));
                    };
                    user.Start();
                    foreach (string item in new[] { "MNU_SLPGENPWD", "MNU_SLPCHGPWD" })
                        typeof(ApplicationStartupForm).GetMethod("MenuItemClick", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(main, new object[] { null, new DevExpress.XtraBars.ItemClickEventArgs(new DevExpress.XtraBars.BarButtonItem { Name = item }, null) });
                }
                Assert.Equal(new[] { "2LVLOTPC A True", "refused, open: True", "told: Second Level Password",
                                     "2LVLOTPC C True", "refused, open: True", "told: Change Second Level Password" }, requests);
            }
            finally
            {
                AppController.UIManager = null;
                Cache.UserContext = new UserContext();
                Cache.LocalPassword = password;
                windows.Dispose();
            }
        }
    }
}

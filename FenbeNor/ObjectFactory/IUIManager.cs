/*
 * Contract for the user-interface manager. It raises completion, batch upload and market watch
 * load events, and exposes logon, one-time password, password change and log-off steps, plus
 * creation of controls that can be hosted in DevExpress dock panels.
 */
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;

namespace FenbeNor.ObjectFactory
{
    public interface IUIManager
    {
        //Events
        event OperationCompeled ProcessCompleted;
        event BatchUploadOperationCompeled BatchOrderUploadCompleted;
        event MarketWatchScriptLoad MarketWatchLoad;

        //Properties
        bool blCXLButtonPressed { get; set; }

        bool IsPasswordAuthenticated();
        void ActivateLogon();
        void ActivateOTP();
        void TopTenDataDownloaded(object Param = null);
        void CloseLogon();
        DialogResult CreateOTP();
        void CloseOTP();
        void CreateChangePassword(bool ChangePasswordThroughMenu = false);
        void PasswordExpiresInformation();
        void ProcessLogOff(bool Exit = false);
        Form LogonForm();
        /// <summary>
        /// Panel, WorkspaceName and Widget default to null, so callers may pass only the control
        /// type and UID.
        /// </summary>
        Control GetUIControl(string ControlType, string UID, DockPanel Panel = null, string WorkspaceName = null, WidgetDetails Widget = null);
        void ApplyProductBasedMenu();
        bool IsRibbonControlMinimized { get; }
        
    }
}

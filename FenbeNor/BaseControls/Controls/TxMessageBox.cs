using System.Drawing;
using System.Windows.Forms;
using FenbeNor.CacheManager;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

#pragma warning disable 1591

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// this is Wrapper class for all messages in the application; all the methods
    /// in side the class are static methods.
    /// </summary>
    public static class TxMessageBox
    {
        #region [ Public Methods ]

        /// <summary>
        /// this method Opens up a Message box, and converst all the Display/Beep (Any sounds 
        /// that comes as standard from microsoft) messages. It applies to all the messages 
        /// througout the entire application.
        /// </summary>
        /// <param name="LookAndFeel">DevExpress LookAndFeel object</param>
        /// <param name="Owner">Form or User - Control</param>
        /// <param name="Text">Message Text</param>
        /// <param name="Caption">Message Box Caption(Title)</param>
        /// <param name="Buttons">Buttons that need to be displayed</param>
        /// <param name="Icon">Title Icon preferably use a combination of these 
        /// two only (CacheManager.AppConstants and Application.Windows.SystemIcons)</param>
        /// <param name="DefaultButton">The Default Button (such as Enter Key selects)</param>
        /// <param name="MessageBeepSound">Windows Predefinded Sounds</param>
        /// <returns>Which button the User clicked</returns>
        public static DialogResult Show(UserLookAndFeel LookAndFeel, IWin32Window Owner, string Text, string Caption, DialogResult[] Buttons, Icon Icon, int DefaultButton, MessageBoxIcon MessageBeepSound)
        {
            // Messagebeep on the system
            NativeMethods.MessageBeep(MessageBeepSound);
            XtraMessageBoxForm frmWindow = new XtraMessageBoxForm();
            return frmWindow.ShowMessageBoxDialog(new DevExpress.XtraEditors.XtraMessageBoxArgs(LookAndFeel, Owner, Text, Caption, Buttons, Icon, DefaultButton));
        }

        /// <summary>
        /// this method Opens up a Message box, and converst all the Display/Beep (Any sounds 
        /// that comes as standard from microsoft) messages. It applies to all the messages 
        /// througout the entire application.
        /// </summary>
        /// <param name="Owner">Form or User - Control</param>
        /// <param name="Text">Message Text</param>
        /// <param name="Caption">Message Box Caption(Title)</param>
        /// <param name="Buttons">Buttons that need to be displayed</param>
        /// <param name="Icon">Title Icon preferably use a combination of these 
        /// two only (CacheManager.AppConstants and Application.Windows.SystemIcons)</param>
        /// <param name="DefaultButton">The Default Button (such as Enter Key selects)</param>
        /// <param name="MessageBeepSound">Windows Predefinded Sounds</param>
        /// <returns>Which button the User clicked</returns>
        public static DialogResult Show(IWin32Window Owner, string Text, string Caption, DialogResult[] Buttons, Icon Icon, int DefaultButton, MessageBoxIcon MessageBeepSound)
        {
            // Messagebeep on the system
            NativeMethods.MessageBeep(MessageBeepSound);
            XtraMessageBoxForm frmWindow = new XtraMessageBoxForm();
            return frmWindow.ShowMessageBoxDialog(new DevExpress.XtraEditors.XtraMessageBoxArgs(Owner, Text, Caption, Buttons, Icon, DefaultButton));
        }

        /// <summary>
        /// this method Opens up a Message box, and converst all the Display/Beep (Any sounds 
        /// that comes as standard from microsoft) messages. It applies to all the messages 
        /// througout the entire application.
        /// </summary>
        /// <param name="Owner">Form or User - Control</param>
        /// <param name="Text">Message Text</param>
        /// <param name="Caption">Message Box Caption(Title)</param>
        /// <param name="Buttons">Buttons that need to be displayed</param>
        /// <param name="Icon">Title Icon preferably use a combination of these 
        /// two only (CacheManager.AppConstants and Application.Windows.SystemIcons)</param>
        /// <param name="MessageBeepSound">Windows Predefinded Sounds</param>
        /// <returns>Which button the User clicked</returns>
        public static DialogResult Show(IWin32Window Owner, string Text, string Caption, DialogResult[] Buttons, Icon Icon, MessageBoxIcon MessageBeepSound)
        {
            // Messagebeep on the system
            NativeMethods.MessageBeep(MessageBeepSound);
            XtraMessageBoxForm frmWindow = new XtraMessageBoxForm();
            DevExpress.XtraEditors.XtraMessageBoxArgs objMsgArgs = new XtraMessageBoxArgs();
            objMsgArgs.Buttons = Buttons;
            objMsgArgs.Owner = Owner;
            objMsgArgs.Text = Text;
            objMsgArgs.Caption = Caption;

            objMsgArgs.Icon = Icon;
            CacheManager.CacheManager.CloseSaveWorkspaceWaitForm();
            DialogResult result = frmWindow.ShowMessageBoxDialog(objMsgArgs);
            CacheManager.CacheManager.ShowSaveWorkspaceWaitForm();
            return result;
        }

        /// <summary>
        /// this method Opens up a Message box, and converst all the Display/Beep (Any sounds 
        /// that comes as standard from microsoft) messages. It applies to all the messages 
        /// througout the entire application.
        /// </summary>
        /// <param name="Text">Message Text</param>
        /// <param name="Caption">Message Box Caption(Title)</param>
        /// <param name="Buttons">Buttons that need to be displayed</param>
        /// <param name="Icon">Title Icon preferably use a combination of these 
        /// two only (CacheManager.AppConstants and Application.Windows.SystemIcons)</param>
        /// <param name="MessageBeepSound">Windows Predefinded Sounds</param>
        /// <returns>Which button the User clicked</returns>
        public static DialogResult Show(string Text, string Caption, DialogResult[] Buttons, Icon Icon, MessageBoxIcon MessageBeepSound)
        {
            // Messagebeep on the system
            NativeMethods.MessageBeep(MessageBeepSound);
            XtraMessageBoxForm frmWindow = new XtraMessageBoxForm();
            DevExpress.XtraEditors.XtraMessageBoxArgs objMsgArgs = new XtraMessageBoxArgs();
            objMsgArgs.Buttons = Buttons;
            objMsgArgs.Text = Text;
            objMsgArgs.Caption = Caption;

            objMsgArgs.Icon = Icon;
            return frmWindow.ShowMessageBoxDialog(objMsgArgs);
        }

        /// <summary>
        /// this method Opens up a Message box, and converst all the Display/Beep (Any sounds 
        /// that comes as standard from microsoft) messages. It applies to all the messages 
        /// througout the entire application.
        /// </summary>
        /// <param name="LookAndFeel">DevExpress LookAndFeel object</param>
        /// <param name="Text">Message Text</param>
        /// <param name="Caption">Message Box Caption(Title)</param>
        /// <param name="Buttons">Buttons that need to be displayed</param>
        /// <param name="Icon">Title Icon preferably use a combination of these 
        /// two only (CacheManager.AppConstants and Application.Windows.SystemIcons)</param>
        /// <param name="DefaultButton">The Default Button (such as Enter Key selects)</param>
        /// <param name="MessageBeepSound">Windows Predefinded Sounds</param>
        /// <returns>Which button the User clicked</returns>
        public static DialogResult Show(UserLookAndFeel LookAndFeel, string Text, string Caption, DialogResult[] Buttons, Icon Icon, int DefaultButton, MessageBoxIcon MessageBeepSound)
        {
            // Messagebeep on the system
            NativeMethods.MessageBeep(MessageBeepSound);
            XtraMessageBoxForm frmWindow = new XtraMessageBoxForm();
            DevExpress.XtraEditors.XtraMessageBoxArgs objMsgArgs = new XtraMessageBoxArgs();
            objMsgArgs.Buttons = Buttons;
            objMsgArgs.Text = Text;
            objMsgArgs.Caption = Caption;

            objMsgArgs.Icon = Icon;
            objMsgArgs.LookAndFeel = LookAndFeel;
            return frmWindow.ShowMessageBoxDialog(objMsgArgs);
        }

        #endregion

    }
}
#pragma warning restore 1591

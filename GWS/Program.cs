using System;

namespace FenbeNor.GWS
{
    static class Program
    {
        /// <summary>
        /// AppInit builds the main window and runs it (Application.Run) itself.
        /// </summary>
        [STAThread]
        static void Main()
        {
            FenbeNor.Controller.AppController.AppInit();
        }
    }
}

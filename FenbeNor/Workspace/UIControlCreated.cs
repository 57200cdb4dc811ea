/*
 * Declares a delegate type that takes an item, a type string, a sender and event arguments passed
 * by reference.
 */
using System;
using FenbeNor.ObjectFactory;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking;

namespace FenbeNor.Workspace
{
    /// <summary>
    /// Because e is passed by ref, a handler can replace the arguments object, and the invoker then
    /// reads the replacement.
    /// </summary>
    public delegate void UIControlCreated(object Item, string Type, object sender,ref QueryControlEventArgs e);
   
}

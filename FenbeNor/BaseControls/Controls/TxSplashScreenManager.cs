/*
 * Gives the DevExpress splash screen manager an application-owned type without changing its
 * behaviour. Each constructor passes its arguments unchanged to the matching SplashScreenManager
 * constructor, and none of them adds state. Dispose releases the components container, when it has
 * been created, before the base dispose runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Win32;
using DevExpress.XtraSplashScreen;
 


namespace FenbeNor.BaseControls.Controls
{
    public class TxSplashScreenManager : SplashScreenManager
    {
            private System.ComponentModel.IContainer components = null;

            #region Constructors

            /// <summary>
            /// Runs the base default constructor.
            /// </summary>
            public TxSplashScreenManager()
            {

            }
            public TxSplashScreenManager(Type splashFormType, SplashFormProperties info)
                : base(splashFormType, info)
            {

            }
            public TxSplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut)
                : base(parentForm, splashFormType, useFadeIn, useFadeOut)
            {

            }
            public TxSplashScreenManager(Type splashFormType, SplashFormStartPosition startPos, Point loc, SplashFormProperties info)
                : base(splashFormType, startPos, loc, info)
            { }
            public TxSplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut, SplashFormStartPosition startPos, Point loc)
                : base(parentForm, splashFormType, useFadeIn, useFadeOut, startPos, loc)
            {

            }
        #endregion

            /// <summary>
            /// components stays null unless InitializeComponent has run, so the null check decides
            /// whether anything extra is released.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            private void InitializeComponent()
            {
                components = new System.ComponentModel.Container();
            }
    }
}

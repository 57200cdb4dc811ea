/*
 * A DevExpress color editor whose popup offers a list of colors kept by the caller, with White
 * displayed as "None". The constructor hides the dialog, system and custom color tabs, seeds five
 * colors and selects White. AddColor and RemoveColor change m_CustomColors and clear m_Inserted;
 * when the popup opens, OnPopupShown refills its Web color list from m_CustomColors if that flag
 * is clear or the item counts differ.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors.Popup;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors.Controls;
using FenbeNor.Utilities;

namespace FenbeNor.BaseControls.Controls
{
    public class TxLinkControl : ColorEdit
    {
        #region Data Members

        private System.ComponentModel.IContainer components;
        private List<object> m_CustomColors = new List<object>();
        /// <summary>
        /// True once the popup list has been loaded from m_CustomColors; AddColor and RemoveColor
        /// clear it to force a reload.
        /// </summary>
        private bool m_Inserted;

        #endregion

        #region " Form Control Event Area "

        protected override void Dispose(bool disposing)
        {

            if (disposing && (components != null))
            {

                components.Dispose();

            }

            base.Dispose(disposing);

        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        public TxLinkControl()
        {
            this.Properties.ShowColorDialog = false;
            this.Properties.ShowSystemColors = false;
            this.Properties.ShowCustomColors = false;


            m_CustomColors.Add(Color.White);
            m_CustomColors.Add(Color.Red);
            m_CustomColors.Add(Color.Blue);
            m_CustomColors.Add(Color.Green);
            m_CustomColors.Add(Color.Yellow);
            this.CustomDisplayText += new CustomDisplayTextEventHandler(TxLinkControl_CustomDisplayText);
            this.Properties.PopupFormMinSize = new Size(10, 10);

            this.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.Color = Color.White;
            this.EditValue = Color.White;
            
        }

        public void AddColor(Color color)
        {
            m_CustomColors.Add(color);
            m_Inserted = false;
        }

        public void AddColor(List<Color> color)
        {
            // An empty list changes nothing and leaves m_Inserted as it was.
            if (color.Count > 0)
            {
                foreach(Color c in color)
                {
                    m_CustomColors.Add(c);
                }
                m_Inserted = false;
            }
        }

        public void RemoveColor(Color color)
        {
            // Removing inside the foreach works only because the loop breaks at once; just the
            // first equal entry is removed.
            foreach (Color c in m_CustomColors)
            {
                if (c == color)
                {
                    m_CustomColors.Remove(color);
                    m_Inserted = false;
                    break;
                }
            }
        }

        public void Clear()
        {
            // m_Inserted is untouched; the count comparison in OnPopupShown still triggers a
            // reload when the size changed.
            m_CustomColors.Clear();
        }

        private void TxLinkControl_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // The cast runs only when EditValue is a Color.
            if( e.Value is Color && ((Color)e.Value) == Color.White)
            {
                e.DisplayText = "None";
            }
            
        }

        protected override void OnPopupShown()
        {
            try
            {
                ColorListBox colorListBox1 = GetColorListBox(this);
                if (colorListBox1 != null)
                {
                    // Example: Clear alone leaves m_Inserted true, but five popup items against a
                    // count of zero differ, so the popup list is emptied.
                    if (colorListBox1.ItemCount != m_CustomColors.Count || !m_Inserted)
                    {
                        m_Inserted = true;
                        colorListBox1.Items.Clear();
                        colorListBox1.Items.AddRange(m_CustomColors.ToArray());
                    }
                }
            }
            catch (Exception exp)
            {
                Log4FenbeNor.LogError(exp.ToString());
            }
            // The base call runs even after a logged failure, so the popup still opens.
            base.OnPopupShown();
            
        }

        private static ColorListBox GetColorListBox(object sender)
        {
            // Expects the popup's first child to hold a control whose Text is Web, with the color
            // list box as that control's first child; no match returns null and the refill is
            // skipped.
            Control popUpWindow = ((IPopupControl)sender).PopupWindow;
            foreach (Control control1 in popUpWindow.Controls[0].Controls)
            {
                if (control1.Text == "Web")
                {
                    return (control1).Controls[0] as ColorListBox;
                }
            }
            return null;
        }
    }
}

/*
 * Grid cell editor that, when a user opens a cell, places a temporary SpinEdit over it with the
 * configured range, length and colours. It waits for the edit to end and writes the result back to
 * the cell. The number mask comes from the active language, or a fixed grouping pattern when there
 * is none. Losing focus or pressing Enter ends the edit, and typed values outside
 * MinValue..MaxValue are refused while typing.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using Dapfor.Net.Ui;
using Dapfor.Net.Editors;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using FenbeNor.CacheManager;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;

namespace FenbeNor.BaseControls.Controls
{
    public class TxInPlaceEditorNumericEditor : UITypeEditorEx
    {       
        private decimal _maxValue = decimal.MaxValue;
        /// <summary>
        /// Defaults to 0, so negative numbers are refused unless MinValue is set lower.
        /// </summary>
        private decimal _minValue;
        /// <summary>
        /// -1 means no limit is applied here and the SpinEdit keeps its own MaxLength.
        /// </summary>
        private int _maxLength = -1;
        private Color _foreColor = Color.Black;
        private Color _backColor = SystemColors.Info;

        #region Public Property

           public Color ForeColor
           {
               set { _foreColor = value; }
               get { return _foreColor; }
           }

           public Color BackColor
           {
               set { _backColor = value; }
               get { return _backColor; }
           }

           public int MaxLength
           {
               set { _maxLength = value; }
               get { return _maxLength; }
           }

           /// <summary>
           /// Max value allowed.
           /// </summary>
           public decimal MaxValue
           {
               set { _maxValue = value; }
               get { return _maxValue; }
           }
      
           /// <summary>
           /// Min value allowed.
           /// </summary>
           public decimal MinValue
           {
               set { _minValue = value; }
               get { return _minValue; }
           }             
      
        #endregion Public Property

        public override StopEditReason EditCell(IGridEditorService service, Cell cell, StartEditReason reason)
        {
            StopEditReason returnValue = StopEditReason.EditCanceled;

            // Only a user-opened edit on a cell that has a row goes ahead. Anything else returns
            // EditCanceled and leaves the value untouched.
            if (cell.Row != null && StartEditReason.UserOpen == reason)
            {
                ChangingEventHandler numericEditValueChanging = null;
                // The SpinEdit and the handlers attached to it exist only for this one edit and
                // are disposed when the using block ends.
                using (
                    SpinEdit control = new SpinEdit { Properties = 
                    { MinValue = _minValue, MaxValue = _maxValue, Increment = 0.01M } }
                    )
                {
                    control.EditValue = cell.Value;
                    control.Properties.Mask.MaskType = MaskType.Numeric;
                    if (_maxLength >= 0)
                    {
                        control.Properties.MaxLength = _maxLength;
                    }

                    if (CacheManager.CacheManager.GetActiveLanguage() != null)
                    {
                        control.Properties.Mask.EditMask = CacheManager.CacheManager.GetActiveLanguage().NumberFormat + ";";
                    }
                    else
                    {
                        control.Properties.Mask.EditMask = "###,###,###,##0.00;";
                    }
                    // The mask also formats the displayed text, so the value is shown in the same
                    // format as it is typed.
                    control.Properties.Mask.UseMaskAsDisplayFormat = true;
                    control.BackColor = _backColor;   

                    control.ForeColor = _foreColor;
                    // Close the inplace editor when the control loses focus.
                    control.Leave += (sender, args) =>
                                     service.CloseCellControl(StopEditReason.ClickOnGrid);
                    // Enter closes with the same reason as losing focus, so both paths end the
                    // edit the same way.
                    control.KeyUp += (sender, args) =>
                    {
                        if (args.KeyCode == Keys.Return || args.KeyCode == Keys.Enter)
                        {
                            service.CloseCellControl(StopEditReason.ClickOnGrid);
                        }
                    };

                    control.EditValueChanging += numericEditValueChanging
                                                 = (sender, args) =>
                                                 {
                                                     // Convert.ToDecimal turns a null new value into 0,
                                                     // so clearing the field is checked as 0; with
                                                     // MinValue 1 it is refused. A value of 150 with
                                                     // MaxValue 100 is refused too, and the editor keeps
                                                     // its previous value.
                                                     decimal val = Convert.ToDecimal(args.NewValue);
                                                     args.Cancel = val > control.Properties.MaxValue || 
                                                         val < control.Properties.MinValue;
                                                 };                                        
                                  

                    // Returns once the editor is closed, with the reason it was closed.
                    returnValue = service.CellEditControl(control, cell.VirtualBounds, reason);
                    // Unless the edit was cancelled, the value is written back, converted to
                    // the field's declared type, so a decimal field and an int field both get a
                    // value of their own type.
                    if (returnValue != StopEditReason.EditCanceled)
                    {
                        cell.Value = Convert.ChangeType(control.Value, cell.DataField.FieldType);
                    }
                }
            }
            return returnValue;
        }          
      
    }
}

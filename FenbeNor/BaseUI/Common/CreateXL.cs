using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUI.Common
{
    /// <summary>
    /// Writes a market watch into a new, visible MS-Excel workbook through Excel's automation
    /// interface, late bound so that no Excel interop assembly is needed. Where Excel is not
    /// installed IsXLInstalled is false and nothing is written. Cells hold the live-link formulas
    /// the market watch builds, so the workbook stays open after CloseDocument.
    /// </summary>
    public class CreateXL
    {
        private object _application;
        private object _workbook;
        private object _sheet;

        public CreateXL()
        {
            try
            {
                Type excelType = Type.GetTypeFromProgID("Excel.Application");
                if (excelType == null)
                    return;
                _application = Activator.CreateInstance(excelType);
                SetProperty(_application, "Visible", true);
                _workbook = Invoke(GetProperty(_application, "Workbooks"), "Add");
                _sheet = GetProperty(_workbook, "ActiveSheet");
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
                _sheet = null;
            }
        }

        public bool IsXLInstalled
        {
            get { return _sheet != null; }
        }

        /// <summary>
        /// Writes a header cell at row, col (or over cell1:cell2 when given, merged when
        /// mergeColumns is not 0), with the named back colour, bold and font size, and the named
        /// font colour unless it is "n".
        /// </summary>
        public void CreateHeaders(int row, int col, string htext, string cell1, string cell2, int mergeColumns, string backColor, bool bold, int size, string fontColor)
        {
            object range = GetRange(row, col, cell1, cell2);
            SetProperty(range, "Value2", htext);
            if (mergeColumns != 0)
                Invoke(range, "Merge");
            if (!string.IsNullOrEmpty(backColor))
                SetProperty(GetProperty(range, "Interior"), "Color", ColorTranslator.ToOle(Color.FromName(backColor)));
            object font = GetProperty(range, "Font");
            SetProperty(font, "Bold", bold);
            if (size > 0)
                SetProperty(font, "Size", size);
            if (!string.IsNullOrEmpty(fontColor) && fontColor != "n")
                SetProperty(font, "Color", ColorTranslator.ToOle(Color.FromName(fontColor)));
        }

        /// <summary>
        /// Writes a value or formula at row, col (or over cell1:cell2) with an optional number format.
        /// </summary>
        public void AddData(int row, int col, string data, string cell1, string cell2, string format)
        {
            object range = GetRange(row, col, cell1, cell2);
            SetProperty(range, "Value2", data);
            if (!string.IsNullOrEmpty(format))
                SetProperty(range, "NumberFormat", format);
        }

        public void ColumnAutoFit()
        {
            if (_sheet != null)
                Invoke(GetProperty(_sheet, "Columns"), "AutoFit");
        }

        /// <summary>
        /// Lets go of the workbook; Excel keeps it open for the user.
        /// </summary>
        public void CloseDocument()
        {
            foreach (object comObject in new object[] { _sheet, _workbook, _application })
            {
                if (comObject != null && Marshal.IsComObject(comObject))
                    Marshal.ReleaseComObject(comObject);
            }
            _sheet = _workbook = _application = null;
        }

        private object GetRange(int row, int col, string cell1, string cell2)
        {
            if (!string.IsNullOrEmpty(cell1) && !string.IsNullOrEmpty(cell2))
                return GetProperty(_sheet, "Range", cell1, cell2);
            return GetProperty(_sheet, "Cells", row, col);
        }

        private static object GetProperty(object target, string name, params object[] args)
        {
            return target.GetType().InvokeMember(name, BindingFlags.GetProperty, null, target, args);
        }

        private static void SetProperty(object target, string name, object value)
        {
            target.GetType().InvokeMember(name, BindingFlags.SetProperty, null, target, new object[] { value });
        }

        private static object Invoke(object target, string name)
        {
            return target.GetType().InvokeMember(name, BindingFlags.InvokeMethod, null, target, null);
        }
    }
}

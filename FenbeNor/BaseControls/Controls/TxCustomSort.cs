using Dapfor.Net.Ui;
using DevExpress.XtraLayout;

#pragma warning disable 1591

namespace FenbeNor.BaseControls.Controls
{
    class TxCustomSort : ICustomSort
    {
        public int Compare(Row row1, Row row2, string fieldId, object value1, object value2, int defaultResult)
        {
            return defaultResult;    
        }
    }
}
#pragma warning restore 1591

/*
 * Callback signature taking a sender and Dapfor grid row event arguments.
 */
using Dapfor.Net.Ui;

namespace FenbeNor.ObjectFactory
{
    public delegate  void GridSelectionChanged(object sender, GridRowEventArgs e);
}

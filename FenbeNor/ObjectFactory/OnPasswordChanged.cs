/*
 * Event handler signature with a sender and plain EventArgs.
 */
using System;

namespace FenbeNor.ObjectFactory
{
    public delegate  void OnPasswordChanged(object sender,EventArgs e);
}

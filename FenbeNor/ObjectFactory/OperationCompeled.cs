/*
 * Callback signature passing a BaseObject item and a type string.
 */
using System;
using FenbeNor.ObjectFactory;

namespace FenbeNor.ObjectFactory
{
    public delegate  void OperationCompeled(BaseObject Item, string Type);
}

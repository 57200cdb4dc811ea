/*
 * Callback signature taking an item and a variable-length params object array.
 */
using System;
using FenbeNor.ObjectFactory.Transactional;

namespace FenbeNor.ObjectFactory
{
    public delegate void OrderPlaced(Object Item, params object[] Values);
}

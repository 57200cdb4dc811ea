/*
 * Declares a delegate type that receives menu entries keyed by string.
 */
using System.Collections.Generic;
using FenbeNor.ObjectFactory;

namespace FenbeNor.BaseUIManager
{
    public delegate void ThreadSafeLoadRibbonMenu( Dictionary<string, FenbeNorMenuMaster> MenuItem );
}

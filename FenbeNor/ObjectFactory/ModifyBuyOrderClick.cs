/*
 * Callback signature passing a sender and an Orders item.
 */
using FenbeNor.ObjectFactory.Transactional;

namespace FenbeNor.ObjectFactory
{
    public delegate void ModifyBuyOrderClick(object sender, Orders Item);
}

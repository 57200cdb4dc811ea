using FenbeNor.ObjectFactory.Transactional;

namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// PlaceOrderButtonclick delegate is used to pass the clicked button as a parameter
    /// </summary>
    public delegate void PlaceOrderButtonclick(object sender, Orders Item);
}

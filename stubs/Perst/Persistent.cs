// Stand-in for Perst.Persistent, the base class of objects stored by the Perst object database.
// The code derives three helpers from it and calls none of its members, and no storage is opened,
// so the stand-in is an empty base class.
namespace Perst
{
    public class Persistent
    {
    }
}

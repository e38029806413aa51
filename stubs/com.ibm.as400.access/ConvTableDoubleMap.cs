//-- Stand-in for com.ibm.as400.access.ConvTableDoubleMap, the base class of ConvTable4933: blank,
//-- as nothing in this program converts text through it.
namespace com.ibm.as400.access
{
    internal class ConvTableDoubleMap
    {
    }
}

/*
 * Opening row kinds; UnKnown maps to no opening-type code.
 */
namespace WELRITEC.RemoteBidOpening.Common
{
    public enum EnumOpenType
    {
        All,     
        Business,  
        BusinessAndTech, 
        Price,
        UnKnown
    }
}

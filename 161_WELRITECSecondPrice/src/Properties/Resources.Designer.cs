namespace WELRITEC.SecondPrice.Properties
{
    internal class Resources
    {
    }
}

namespace WELRITEC.SecondPrice.Controls
{
    internal enum Operation { Look, Reply }
}

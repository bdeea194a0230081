/*
 * Defines an int-backed enum with two modes, Look and Reply.
 */
namespace WELRITEC.SecondPrice.Controls
{
    enum Operation:int { Look=0, Reply=1 }
}

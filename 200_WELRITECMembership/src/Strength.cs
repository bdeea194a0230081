/*
 * Orders strength levels as integers, from Invalid at 0 up to Strong at 3.
 */
using System.Windows.Forms;

namespace WELRITEC.Membership
{
    public enum Strength
    {
        Invalid = 0,
        Weak = 1,
        Normal = 2,
        Strong = 3,
    }
}

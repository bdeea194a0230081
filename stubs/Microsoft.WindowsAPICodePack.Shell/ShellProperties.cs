// Stand-in for the Windows API Code Pack's shell property system. The only property the project
// asks for is System.Volume.BitLockerProtection (an int?): BitLocker is a Windows volume feature,
// which no volume here has, so the property holds no value (null), as for a volume the shell
// reports no protection state for.
namespace Microsoft.WindowsAPICodePack.Shell.PropertySystem
{
    public interface IShellProperty
    {
        string CanonicalName { get; }
    }

    public class ShellProperty<T> : IShellProperty
    {
        internal ShellProperty(string canonicalName)
        {
            CanonicalName = canonicalName;
        }

        public string CanonicalName { get; private set; }

        public T Value { get; private set; }
    }

    public class ShellProperties
    {
        /// <summary>
        /// The property of the item by its canonical name, e.g. "System.Volume.BitLockerProtection".
        /// </summary>
        public IShellProperty GetProperty(string canonicalName)
        {
            return new ShellProperty<int?>(canonicalName);
        }
    }
}

// Stand-in for the Windows API Code Pack's ShellObject: a file-system item and its shell properties.
// There is no Windows shell here; see ShellProperties for what its properties answer.
using System;
using System.IO;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;

namespace Microsoft.WindowsAPICodePack.Shell
{
    public class ShellObject
    {
        private ShellObject(string parsingName)
        {
            ParsingName = parsingName;
            Properties = new ShellProperties();
        }

        public string ParsingName { get; private set; }

        public ShellProperties Properties { get; private set; }

        /// <summary>
        /// The item at a file-system path (a drive root such as "/" or "C:\" too); a path that does
        /// not exist throws, as the shell cannot parse it.
        /// </summary>
        public static ShellObject FromParsingName(string parsingName)
        {
            if (!File.Exists(parsingName) && !Directory.Exists(parsingName))
            {
                throw new ArgumentException("The parsing name does not name a shell item.", "parsingName");
            }
            return new ShellObject(parsingName);
        }
    }
}

/*
 * Declares the attribute type the C# compiler applies when compiling extension methods.
 */
using System;

namespace System.Runtime.CompilerServices
{
    public class ExtensionAttribute : Attribute
    {
    }
}

/*
 * Reserves 1120 bytes for CqhVivotek, which callers reach through pointers without fields.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 1120)]
internal struct CqhVivotek
{
}

/*
 * Gives GcrootString a fixed 4-byte sequential layout with no declared fields.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct GcrootString
{
}

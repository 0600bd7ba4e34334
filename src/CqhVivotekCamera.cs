/*
 * Sizes CqhVivotekCamera at 592 bytes, so callers allocate it and read fields by offset.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 592)]
internal struct CqhVivotekCamera
{
}

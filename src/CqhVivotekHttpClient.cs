/*
 * Sizes CqhVivotekHttpClient at 540 bytes so callers can allocate it before construction.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 540)]
internal struct CqhVivotekHttpClient
{
}

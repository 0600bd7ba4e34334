/*
 * Gives LanguageSupport a fixed 4-byte sequential layout with no declared fields.
 */
using System.Runtime.InteropServices;

namespace CrtImplementationDetails
{
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct LanguageSupport
	{
	}
}

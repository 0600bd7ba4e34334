using System.Runtime.InteropServices;

namespace b
{
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct h
	{
	}
}

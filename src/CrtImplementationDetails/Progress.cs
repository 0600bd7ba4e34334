/*
 * Declares Progress, whose nested State enum has the single value Ready.
 */
namespace CrtImplementationDetails
{
	internal struct Progress
	{
		internal enum State
		{
			Ready
		}
	}
}

/*
 * Declares ThisModule as an internal class with no members in CrtImplementationDetails.
 */
namespace CrtImplementationDetails
{
	internal class ThisModule
	{
	}
}

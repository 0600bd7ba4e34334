/*
 * Declares an in namespace std as a struct with no members.
 */
namespace std
{
	internal struct an
	{
	}
}

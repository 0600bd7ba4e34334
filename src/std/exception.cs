/*
 * Declares exception in namespace std as a struct with no members.
 */
namespace std
{
	internal struct exception
	{
	}
}

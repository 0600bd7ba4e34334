/*
 * Declares am in namespace std, holding only a nested _Node struct.
 */
namespace std
{
	internal struct am
	{
		internal struct _Node
		{
		}
	}
}

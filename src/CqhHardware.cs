/// <summary>
/// Declares CqhHardware, holding a nested Message struct and EventHandlerPriorities enum.
/// </summary>
internal struct CqhHardware
{
	internal struct Message
	{
	}

	internal enum EventHandlerPriorities
	{
	}
}

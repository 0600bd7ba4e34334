/// <summary>
/// Declares IEventHandler as a value type with no fields or members.
/// </summary>
internal struct IEventHandler
{
}

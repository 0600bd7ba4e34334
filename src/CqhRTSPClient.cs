/// <summary>
/// Declares CqhRTSPClient as a value type with no fields or members.
/// </summary>
internal struct CqhRTSPClient
{
}

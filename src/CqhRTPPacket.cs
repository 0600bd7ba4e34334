/// <summary>
/// Declares CqhRTPPacket as a value type with no fields or members.
/// </summary>
internal struct CqhRTPPacket
{
}

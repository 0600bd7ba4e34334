/// <summary>
/// Declares CqhRTSPClientOverUDPM as a value type with no declared members.
/// </summary>
internal struct CqhRTSPClientOverUDPM
{
}

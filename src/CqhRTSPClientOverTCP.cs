/// <summary>
/// Declares CqhRTSPClientOverTCP as a value type with no declared members.
/// </summary>
internal struct CqhRTSPClientOverTCP
{
}

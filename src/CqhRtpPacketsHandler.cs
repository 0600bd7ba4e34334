/// <summary>
/// Declares CqhRtpPacketsHandler as a value type with no declared members.
/// </summary>
internal struct CqhRtpPacketsHandler
{
}

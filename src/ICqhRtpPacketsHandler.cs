/// <summary>
/// Declares ICqhRtpPacketsHandler as a value type with no declared members.
/// </summary>
internal struct ICqhRtpPacketsHandler
{
}

/// <summary>
/// Declares ICqhRTSPClientReplies as a value type with no declared members.
/// </summary>
internal struct ICqhRTSPClientReplies
{
}

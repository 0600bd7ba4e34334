/// <summary>
/// Declares s_DebugStream as a value type with no fields or members.
/// </summary>
internal struct s_DebugStream
{
}

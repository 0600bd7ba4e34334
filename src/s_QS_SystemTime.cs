/// <summary>
/// Declares s_QS_SystemTime as a value type with no fields or members.
/// </summary>
internal struct s_QS_SystemTime
{
}

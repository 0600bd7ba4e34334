/// <summary>
/// Declares s_QS_Time as a value type with no fields or members.
/// </summary>
internal struct s_QS_Time
{
}

/// <summary>
/// Declares s_DebugEntity as a value type with no fields or members.
/// </summary>
internal struct s_DebugEntity
{
}

/// <summary>
/// Declares _s__ThrowInfo as a value type with no fields or members.
/// </summary>
internal struct _s__ThrowInfo
{
}

/// <summary>
/// Declares _EXCEPTION_POINTERS as a value type with no fields or members.
/// </summary>
internal struct _EXCEPTION_POINTERS
{
}

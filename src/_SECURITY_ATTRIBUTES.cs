/// <summary>
/// Declares _SECURITY_ATTRIBUTES as a value type with no fields or members.
/// </summary>
internal struct _SECURITY_ATTRIBUTES
{
}

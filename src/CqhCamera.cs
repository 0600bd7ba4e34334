/// <summary>
/// Declares CqhCamera as a value type with no fields or members.
/// </summary>
internal struct CqhCamera
{
}

/// <summary>
/// Declares CqhDevice as a value type with no fields or members.
/// </summary>
internal struct CqhDevice
{
}

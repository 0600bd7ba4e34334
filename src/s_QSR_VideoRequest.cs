/// <summary>
/// Declares s_QSR_VideoRequest as a value type with no fields or members.
/// </summary>
internal struct s_QSR_VideoRequest
{
}

/// <summary>
/// Declares s_QSR_DirectDisplayRequest as a value type with no declared members.
/// </summary>
internal struct s_QSR_DirectDisplayRequest
{
}

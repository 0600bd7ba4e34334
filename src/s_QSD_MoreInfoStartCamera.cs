/// <summary>
/// Declares s_QSD_MoreInfoStartCamera as a value type with no declared members.
/// </summary>
internal struct s_QSD_MoreInfoStartCamera
{
}

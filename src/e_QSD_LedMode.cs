/// <summary>
/// Declares the enum e_QSD_LedMode with no named values at all.
/// </summary>
internal enum e_QSD_LedMode
{
}

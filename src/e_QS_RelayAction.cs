/// <summary>
/// Declares the enum e_QS_RelayAction with no named values at all.
/// </summary>
internal enum e_QS_RelayAction
{
}

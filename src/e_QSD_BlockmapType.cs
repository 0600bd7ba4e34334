/// <summary>
/// Declares the enum e_QSD_BlockmapType with no named values at all.
/// </summary>
internal enum e_QSD_BlockmapType
{
}

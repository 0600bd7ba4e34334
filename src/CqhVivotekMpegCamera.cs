/// <summary>
/// Declares CqhVivotekMpegCamera as a value type with no declared members.
/// </summary>
internal struct CqhVivotekMpegCamera
{
}

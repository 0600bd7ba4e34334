/// <summary>
/// Declares CqhVivotekMJpegCamera as a value type with no declared members.
/// </summary>
internal struct CqhVivotekMJpegCamera
{
}

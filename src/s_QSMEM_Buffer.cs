/// <summary>
/// Declares s_QSMEM_Buffer as a value type with no fields or members.
/// </summary>
internal struct s_QSMEM_Buffer
{
}

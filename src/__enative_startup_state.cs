/// <summary>
/// Lists three native startup states, valued 0, 1 and 2 in declared order.
/// </summary>
internal enum __enative_startup_state
{
	__uninitialized,
	__initializing,
	__initialized
}

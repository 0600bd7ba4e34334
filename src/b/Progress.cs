namespace b
{
	internal struct Progress
	{
		internal enum State
		{
			Ready
		}
	}
}

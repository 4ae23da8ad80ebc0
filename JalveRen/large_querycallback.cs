/*
 * Callback whose message and finished handlers both ignore their calls.
 */
namespace JalveRen
{
	public class large_querycallback : ILargequerycallback
	{
		public void message(string msg)
		{
		}

		public void finished()
		{
		}
	}
}

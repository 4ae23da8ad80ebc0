/*
 * Callback whose message and finished handlers both do nothing.
 */
namespace JalveRen
{
	public class Largequerycallback : ILargequerycallback
	{

		public void message(string msg)
		{
		}

		public void finished()
		{
		}

	}

}

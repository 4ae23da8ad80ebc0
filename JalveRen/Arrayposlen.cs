/*
 * Holds a start index and a length, both zero by default.
 */
namespace JalveRen
{
    public class Arrayposlen
	{
		public int startindex = 0;
		public int len = 0;
	}
}

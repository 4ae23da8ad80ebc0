/*
 * A query callback that prints each message to the console and does nothing on completion.
 */
using System;
namespace JalveRen
{
    public class Simplelargequerycallback : ILargequerycallback
    {
        public void message(String msg)
        {
            Console.WriteLine(msg);
        }

        public void finished()
        {
        }
    }
}

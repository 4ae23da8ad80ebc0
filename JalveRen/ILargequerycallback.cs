/*
 * Receives a large query's text messages and its completion.
 */
using System;

namespace JalveRen
{
    public interface ILargequerycallback
    {
          void message(String message);
          void finished();
    }

}

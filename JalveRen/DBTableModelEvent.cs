/*
 * Declares the callbacks a DBTableModel retrieval reports to: start, each part (page counts or
 * batch log text), finish, error.
 */
using System;

namespace JalveRen
{
    public interface DBTableModelEvent
    {
        void retrieveStart(DBTableModel model);
        int retrievePart(DBTableModel model, int currSize, int pagesize, int currpage, int pagecount);
        int retrievePart(DBTableModel model, string batchdatalogInfo);
        void retrieveFinish(DBTableModel model);
        void retrieveError(DBTableModel model, String error);
       
    }

}

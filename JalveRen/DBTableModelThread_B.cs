/*
 * Fetches a query in pages through RemotesqlHelper and binds each page into the model with
 * bindMemds. Each page gets up to three attempts, and an error message starting with a particular
 * server prefix ends retrieval at once. Paging stops when a page reports no more rows, when the
 * model's querying flag is cleared, or when attempts run out. The listener gets retrieveStart,
 * retrievePart for each page, and then retrieveFinish or retrieveError.
 */
using System;

namespace JalveRen
{
    public class DBTableModelThread_B
    {
        /// <summary>
        /// Has no setter and is reset to false in run, so only the model's querying flag can end
        /// paging early.
        /// </summary>
        private bool tfstop = false;
        private DBTableModel _model = null;

        public DBTableModelThread_B(DBTableModel model)
        {
            _model = model;
        }

        public void run()
        {
            tfstop = false;
            if (_model.getRetrievelistener() != null)
            {
                _model.getRetrievelistener().retrieveStart(_model);
            }
            start_select();
            _model.setIsquerying(false);
        }

        private void start_select()
        {
            try
            {
                RemotesqlHelper helper = new RemotesqlHelper();
                
                // Offset of the next page. It grows by each page's row count, so pages of 100 rows
                // request offsets 0, 100, 200.
                int curstartrec = 0;
                while (_model.isquerying() && !tfstop)
                {
                    DBTableModel retdbmodel = null;
                    int maxretry = 3;
                    int retrytimer = 0;
                    string errmsg = "";
                    // Retries the same offset. A success breaks out; other failures increase
                    // retrytimer until 3 is reached.
                    while (_model.isquerying() && !tfstop && retrytimer < maxretry)
                    {
                        try
                        {
                            retdbmodel = helper.doSelect(_model.getSvrcmd(),_model.getSqlText(), curstartrec, _model.getMaxRowCount());
                            _model.bindMemds(retdbmodel);
                            if (_model.getRetrievelistener() != null)
                            {
                               _model.getRetrievelistener().retrievePart(_model, curstartrec, curstartrec, helper.getRetrievesize(), helper.getInflatSize());
                            }
                            break;
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine("传送错误{0}",e);
                            errmsg=e.Message;
                            retrytimer++;
                            if (e.Message.StartsWith("服务器返回"))
                            {
                                if (_model.getRetrievelistener() != null)
                                {
                                    _model.getRetrievelistener().retrieveError(_model, errmsg);
                                }
                                return;
                            }
                        }
                    }

                    // Still null when all three attempts failed or when the querying flag was
                    // cleared before any attempt. The error is reported with the last message,
                    // which may be empty.
                    if(retdbmodel==null){

                        if(_model.getRetrievelistener()!=null){
                            _model.getRetrievelistener().retrieveError(_model, errmsg);

                        }
                        return;
                    }


                    // A page without the hasmore flag is the last one.
                    if (!retdbmodel.Hasmore()){
                        break;
                    }

                    curstartrec+=retdbmodel.getRowCount();

                }
                if(_model.getRetrievelistener()!=null){
                    _model.getRetrievelistener().retrieveFinish(_model);
			    }


            }
            catch (Exception e)
            {
                // Exceptions raised outside the retry loop, such as from listener callbacks, are
                // only printed; run still clears the querying flag afterwards.
                Console.WriteLine("查询错{0}",e);
            }

        }
    }
}

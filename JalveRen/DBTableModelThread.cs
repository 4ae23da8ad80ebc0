/*
 * Runs one large query for a DBTableModel. run notifies the model's retrieve listener, builds a
 * LargeselectHelper bound to the model and the connection pool name, and asks it to select from
 * row 0 up to the model's max row count; afterwards it clears the model's querying flag. Errors
 * are printed and passed to the listener's retrieveError, including a non-empty last error from
 * the helper and a stop requested before the select began. run_stop can be called from another
 * thread while run is active.
 */
using System;

namespace JalveRen
{
    public class DBTableModelThread
    {
        /// <summary>
        /// Set by run_stop and checked only once, just before doSelect.
        /// </summary>
        private bool tfstop = false;
        private LargeselectHelper largeselectHelper = null;
        private DBTableModel _model = null;
        private string poolname;

        public DBTableModelThread(string connectpoolname,DBTableModel model)
        {
            poolname = connectpoolname;
            _model = model;
        }

        /// <summary>
        /// The querying flag is cleared even after an error, because start_select catches every
        /// exception.
        /// </summary>
        public void run()
        {
            if (_model.getRetrievelistener() != null)
            {
                _model.getRetrievelistener().retrieveStart(_model);
            }
            start_select();
            _model.setIsquerying(false);
        }

        /// <summary>
        /// Sets the stop flag and asks the helper to stop; before start_select creates the helper
        /// only the flag changes, and start_select then ends as the helper's stop does.
        /// </summary>
        public void run_stop()
        {
            tfstop = true;
            if (largeselectHelper != null)
            {
                largeselectHelper.stopQuery();
            }
        }
        private void start_select()
        {
            large_querycallback callback = new large_querycallback();
            largeselectHelper = new LargeselectHelper();
            largeselectHelper.setConnectpoolname(poolname);
            largeselectHelper.setCallback(callback);
            largeselectHelper.setBinddbmodel(_model);
            try
            {
                if (tfstop)
                {
                    throw new Exception("用户中止");
                }
                largeselectHelper.doSelect(_model.getSqlText(),0, _model.getMaxRowCount());
              
              

                // An empty last-error string means success; any other text is raised as an
                // exception and reported to the listener.
                string error = largeselectHelper.getLasterror();
                if (error.Length > 0)
                {
                    throw new Exception(error);
                }

            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                if (_model.getRetrievelistener() != null)
                {
                    _model.getRetrievelistener().retrieveError(_model, e.Message);
                }
               
            }
        }
    }
}

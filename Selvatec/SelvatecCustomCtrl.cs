/*
 * Simple data holders: a combo-box item value/name pair, and a column name with its data.
 */
using System;
using System.Windows.Forms;
using JalveRen;
using RennoVel;

namespace Selvatec
{
    /// <summary>
    /// Combox的数据项
    /// </summary>
    public class CbItem
    {
        public String Value;
        public String Name;
    }

    public class ComboxSet
    {
        public String ColName;
        public Object ColData;
    }
}

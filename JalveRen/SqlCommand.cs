/*
 * A serializable command carrying a SQL text and the row window to return: a start row and a
 * maximum row count, which is 100 unless set. writeData and readData keep the same order: text,
 * start row, row count.
 */
using System;
using System.IO;

namespace JalveRen
{
    public class SqlCommand : CommandBase
    {
        private string sqltxt;
        private int startrow;
        private int rowcount = 100;



        public SqlCommand(CommandHead commandhead)
            : base(commandhead)
        {
        }
        /// <summary>
        /// Sets the type to 'sql'; the CommandHead constructor is for commands being read from a
        /// stream.
        /// </summary>
        public SqlCommand(String sql)
        {
            commandhead.commandtype = "sql";

            sqltxt = sql;
        }

        public String Sql
        {
            get
            {
                return sqltxt;
            }
        }
        public override void writeData(Stream @out)
        {
            CommandFactory.writeString(sqltxt, @out);
            CommandFactory.writeShort(startrow, @out);
            CommandFactory.writeShort(rowcount, @out);


        }
        public override void readData(Stream @in)
        {
            sqltxt = CommandFactory.readString(@in);
            startrow = CommandFactory.readShort(@in);
            rowcount = CommandFactory.readShort(@in);


        }
        /// <summary>
        /// Matches only when the base comparison holds and the text, start row and row count are
        /// all equal; a null sqltxt throws here.
        /// </summary>
        public bool Equals(SqlCommand other)
        {
            if(!(base.Equals(other))){
                return false;
            }
            if(!(sqltxt.Equals(other.sqltxt))){
                return false;
            }
            if(startrow!=other.startrow){
                return false;
            }
            if(rowcount!=other.rowcount){
                return false;
            }


            return true;
        }
        public int getStartrow()
        {
            return startrow;
        }
        public void setStartrow(int startrow)
        {
            this.startrow = startrow;
        }
        public int getMaxrowcount()
        {
            return rowcount;
        }
        public void setMaxrowcount(int maxrowcount)
        {
            this.rowcount = maxrowcount;
        }

        public override void free()
        {
        }
    }
}

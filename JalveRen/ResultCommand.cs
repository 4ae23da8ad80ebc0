/*
 * A serializable command that reports an operation's outcome: a numeric result code, a message and
 * a list of RecordTrunk line results. writeData and readData use the same field order (result,
 * message, count, then each trunk), so both sides must stay in step. The constructors that build a
 * new command set the command type to 'result'. The constructor taking a CommandHead is for
 * commands read back from a stream, whose head already carries the type.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace JalveRen
{
    public class ResultCommand : CommandBase
    {
        public const int RESULT_OK = 0;
        public const int RESULT_FAILURE = 1;
        public const int RESULT_PARTFAILURE = 2;

        private int result;
        private String msg = "";
        private IList<RecordTrunk> vRecordTrunks = new List<RecordTrunk>(); //	<LineResult>

        public ResultCommand()
        {
            commandhead.commandtype = "result";
        }
        public ResultCommand(int result)
        {
            commandhead.commandtype = "result";
            this.result = result;
        }
        public ResultCommand(CommandHead commandhead)
            : base(commandhead)
        {

        }
        public ResultCommand(int result, String message)
        {
            commandhead.commandtype = "result";
            this.result = result;
            this.msg = message;
        }

        public int Result
        {
            get
            {
                return result;
            }
            set
            {
                result = value;
            }
        }
        public String Message
        {
            get
            {
                return msg;
            }
            set
            {
                msg = value;
            }
        }

        public void addLineResult(RecordTrunk lineresult)
        {
            vRecordTrunks.Add(lineresult);
        }
        public int LineresultCount
        {
            get
            {
                return vRecordTrunks.Count;
            }
        }

        /// <summary>
        /// Returns null instead of throwing for an index outside 0..Count-1.
        /// </summary>
        public RecordTrunk getLineresult(int index)
        {
            if (index < 0 || index > vRecordTrunks.Count - 1)
            {
                return null;
            }
            return vRecordTrunks[index];
        }

        /// <summary>
        /// Returns the internal list itself, so changes made through it change this command.
        /// </summary>
        public IList<RecordTrunk> Lineresults
        {
            get
            {
                return vRecordTrunks;
            }
        }
        /// <summary>
        /// Adds the other command's line results after this one's, in order. The RecordTrunk
        /// objects are shared, not copied, and this command's result code and message stay
        /// unchanged.
        /// </summary>
        public void append(ResultCommand cmd)
        {
           IEnumerator<RecordTrunk> enumerator = cmd.Lineresults.GetEnumerator();
           while (enumerator.MoveNext())
           {
               RecordTrunk lr = enumerator.Current;
               addLineResult(lr);
           }
        }

        /// <summary>
        /// Clears the list and sets it to null, after which LineresultCount, getLineresult and
        /// writeData throw, so nothing may use the command after free. A second call does nothing.
        /// </summary>
        public override void free()
        {
            if (vRecordTrunks != null)
            {
                vRecordTrunks.Clear();
                vRecordTrunks = null;
            }

        }

        public override void writeData(Stream @out)
        {
            CommandFactory.writeShort(result, @out);
            CommandFactory.writeString(msg, @out);
            CommandFactory.writeShort(vRecordTrunks.Count, @out);
            for (int i = 0; i < vRecordTrunks.Count; i++)
            {
                RecordTrunk linereslut = vRecordTrunks[i];
                linereslut.writeData(@out);
            }
        }
        /// <summary>
        /// Replaces the list rather than appending to it, so reading into a used instance discards
        /// its earlier line results.
        /// </summary>
        public override void readData(Stream @in)
        {
            result = CommandFactory.readShort(@in);
            msg = CommandFactory.readString(@in);
            int size = CommandFactory.readShort(@in);
           vRecordTrunks = new List<RecordTrunk>();
            for (int i = 0; i < size; i++)
            {
                RecordTrunk linereslut = RecordTrunk.readData(@in);
                vRecordTrunks.Add(linereslut);
            }
        }
    }
}

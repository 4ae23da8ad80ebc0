/*
 * A serializable command holding a single string, used both for command names sent to the server
 * and for status text in replies. Its stream form is just that string.
 */
using System.IO;
namespace JalveRen
{
    public class StringCommand : CommandBase
    {
        string str;

        public StringCommand(CommandHead commandhead)
            : base(commandhead)
        {

        }
        public StringCommand(string s)
        {
            commandhead.commandtype = "string";
            str = s;

        }

        public override void writeData(Stream @out)
        {
            CommandFactory.writeString(str, @out);
        }

        public override void readData(Stream @in)
        {
            str = CommandFactory.readString(@in);
        }

        /// <summary>
        /// Requires Equals on the two commands to hold before it compares the strings; a null str
        /// throws.
        /// </summary>
        public bool equal(StringCommand other)
        {
            if (!Equals(other))
            {
                return false;
            }
            if (!(str.Equals(other.str)))
            {
                return false;
            }


            return true;
        }

        public string getString()
        {
            return str;
        }

        public override void free()
        {
        }
        /// <summary>
        /// Returns the raw string, which RemotesqlHelper tests for a leading '+'.
        /// </summary>
        public override string ToString()
        {
            return str;
        }

        public void setValue(string varvalue)
        {
            str = varvalue;
        }
    }
}

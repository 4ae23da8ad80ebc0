/*
 * Holds the commands a server sent back, along with a message id and the request version, and
 * converts them to and from the stream format: message id, command count, then each command.
 * readData hands every command to CommandFactory. readDataTmp instead reads each command head
 * itself and picks the command class by its type name. writeData chooses, per DataCommand, between
 * the current layout and the older v2 layout based on the request version.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace JalveRen
{
    public class ServerResponse
    {
        /// <summary>
        /// Empty by default, which makes writeData use the older v2 layout for DataCommands.
        /// </summary>
        private string req_ver = "";
        private String msgid = "";

        private List<CommandBase> vCommandBases = new List<CommandBase>();

        public void addCommand(CommandBase cmd)
        {
            vCommandBases.Add(cmd);
        }
        public void addCommand(String s)
        {
            vCommandBases.Add(new StringCommand(s));
        }
        /// <summary>
        /// Clears existing commands first, so the instance holds only what was read. If a command
        /// fails to read, the commands read before it remain in the list.
        /// </summary>
        public void readData(Stream @in)
        {
            msgid = CommandFactory.readString(@in);
            int cmdcount = CommandFactory.readShort(@in);
            vCommandBases.Clear();
            for (int i = 0; i < cmdcount; i++)
            {
                CommandBase cmdbase = CommandFactory.readCommand(@in);

                vCommandBases.Add(cmdbase);
            }

        }
        /// <summary>
        /// Same stream layout as readData, but with the dispatch written out; data commands are
        /// read with readDataOldv2. An unknown type name throws after the earlier commands have
        /// already been added.
        /// </summary>
        public void readDataTmp(Stream @in)
        {
            msgid = CommandFactory.readString(@in);
            int cmdcount = CommandFactory.readShort(@in);
            vCommandBases.Clear();
            for (int i = 0; i < cmdcount; i++)
            {
                CommandHead commandhead = new CommandHead();
                commandhead.read(@in);

                CommandBase cmdbase;
                if (commandhead.commandtype.Equals("param"))
                {
                    cmdbase = new ParamCommand(commandhead);
                    cmdbase.readData(@in);
                    vCommandBases.Add(cmdbase);
                }
                else if (commandhead.commandtype.Equals("string"))
                {
                    cmdbase = new StringCommand(commandhead);
                    cmdbase.readData(@in);
                    vCommandBases.Add(cmdbase);
                }
                else if (commandhead.commandtype.Equals("sql"))
                {
                    cmdbase = new SqlCommand(commandhead);
                    cmdbase.readData(@in);
                    vCommandBases.Add(cmdbase);
                }
                else if (commandhead.commandtype.Equals("data"))
                {
                    cmdbase = new DataCommand(commandhead);
                    ((DataCommand)cmdbase).readDataOldv2(@in);
                    vCommandBases.Add(cmdbase);
                }
                else if (commandhead.commandtype.Equals("result"))
                {
                    cmdbase = new ResultCommand(commandhead);
                    cmdbase.readData(@in);
                    vCommandBases.Add(cmdbase);
                }
                else if (commandhead.commandtype.Equals("binaryfile"))
                {
                    cmdbase = new BinfileCommand(commandhead);
                    cmdbase.readData(@in);
                    vCommandBases.Add(cmdbase);
                }
                else
                {
                    throw new System.Exception("无法解析命令类型commandhead.commandtype:"
                            + commandhead.commandtype);
                }
            }

        }
        /// <summary>
        /// The count is taken from the list size before the loop; a null entry stops the loop, and
        /// no further commands are written.
        /// </summary>
        public void writeData(Stream @out)
        {
            CommandFactory.writeString(msgid, @out);
            CommandFactory.writeShort(vCommandBases.Count, @out);
            IEnumerator<CommandBase> cmdbasesiter = vCommandBases.GetEnumerator();
            while (cmdbasesiter.MoveNext())
            {
                CommandBase cmdbase = cmdbasesiter.Current;
                if (cmdbase == null)
                {
                    return;
                }

                // Compares the version text as strings: '', 'version1' and 'version2' all compare
                // at or below 'version2' and get the old layout, while 'version3' gets the current
                // one.
                if (cmdbase is DataCommand
                        && req_ver.CompareTo("version2") <= 0)
                {

                    DataCommand dc = (DataCommand)cmdbase;
                    dc.writeOldDataV2(@out);
                }
                else
                {
                    cmdbase.write(@out);
                }

            }
        }

        public int getCommandcount()
        {
            return vCommandBases.Count;

        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException for an index outside the list.
        /// </summary>
        public CommandBase commandAt(int index)
        {
            return vCommandBases[index];

        }

        /// <summary>
        /// Returns the first command's text only when it is a StringCommand; an empty list or any
        /// other command type gives null.
        /// </summary>
        public string getCommand()
        {
            if (vCommandBases.Count == 0)
            {
                return null;
            }
            else if (vCommandBases[0] is StringCommand)
            {
                StringCommand basestr = (StringCommand)vCommandBases[0];
                return basestr.getString();
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Only DataCommands get their own free call. Then every command is dropped and the list is
        /// set to null, after which getCommandcount, commandAt and ToString throw; a second free
        /// returns at once.
        /// </summary>
        public void free()
        {
            if (vCommandBases == null || vCommandBases.Count == 0)
            {
               return;
            }
            foreach (CommandBase cmdbase in vCommandBases)
            {
                if (cmdbase is DataCommand)
                {
                    cmdbase.free();
                }
            }
            vCommandBases.Clear();
            vCommandBases=null;
        }

        public string getReqversion()
        {
            return req_ver;
        }

        public void setReqversion(string reqversion)
        {
            this.req_ver = reqversion;
        }
        public string getMsgid()
        {
            return msgid;
        }

        public void setMsgid(string msgid)
        {
            this.msgid = msgid;
        }

        /// <summary>
        /// Summary for logging: the command count, plus the first command's text when it is a
        /// StringCommand.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("serverresp ");
            sb.Append("commandcount=" + vCommandBases.Count);
            if (vCommandBases.Count > 0 && vCommandBases[0] is StringCommand)
            {
                StringCommand sss = (StringCommand)vCommandBases[0];
                sb.Append(" command=" + sss.getString());
            }
            return sb.ToString();
        }
    }
}

/*
 * Defines a binary request protocol: a ClientRequest carries an auth string, a context map of
 * name/value pairs and an ordered list of commands, and serialises them through CommandFactory's
 * length-prefixed GBK strings and variable-width integers. Each command goes on the wire as a
 * CommandHead (ver, commandtype, command) followed by its type-specific payload.
 * CommandFactory.readCommand reads the head first and picks the command class from commandtype.
 * ClientRequest.readData inspects a leading string to choose among three incoming layouts, while
 * writeData always emits the tagged layout. Request constructors pull the auth string and
 * activeopid from RemoteConnector and stamp a msgid into the context map.
 */
using System;
using System.Collections.Generic;

namespace JalveRen
{
    /// <summary>
    /// Base for every wire command: write emits the head before the subclass payload, but readData
    /// reads only the payload, so the head must already have been consumed, as
    /// CommandFactory.readCommand does.
    /// </summary>
    public abstract class CommandBase
	{
		public CommandHead commandhead;
		public abstract void writeData(System.IO.Stream @out);

		public abstract void readData(System.IO.Stream @in);

		public abstract void free();

		/// <summary>
		/// Used when reading: the factory passes in the head it has already read from the stream.
		/// </summary>
		public CommandBase(CommandHead commandhead)
		{
			this.commandhead = commandhead;
		}

		/// <summary>
		/// Used when building a command to send; subclasses then set commandtype on this fresh
		/// head.
		/// </summary>
		public CommandBase()
		{
			commandhead = new CommandHead();
			commandhead.ver = "0.1";
		}

		public void write(System.IO.Stream @out)
		{
			commandhead.write(@out);
			writeData(@out);
		}

		/// <summary>
		/// Compares only the heads (ver, commandtype, command); payloads are not compared.
		/// </summary>
		public bool Equals(CommandBase othercommand)
		{
			if (!commandhead.Equals(othercommand.commandhead))
			{
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Carries a raw byte payload, written as a writeShort length followed by the bytes themselves.
	/// </summary>
	public class BinfileCommand : CommandBase
	{
		private byte[] bindata;

		public BinfileCommand(CommandHead commandhead) : base(commandhead)
		{
		}

		public BinfileCommand(byte[] data)
		{
			commandhead.commandtype = "binaryfile";
			bindata = data;
		}

		/// <summary>
		/// Copies len bytes starting at offset, so later changes to data do not reach the command.
		/// </summary>
		public BinfileCommand(byte[] data, int offset, int len)
		{
			commandhead.commandtype = "binaryfile";
			this.bindata = new byte[len];
			Array.Copy(data, offset, bindata, 0, len);
		}

		public override void writeData(System.IO.Stream @out)
		{
			CommandFactory.writeShort(bindata.Length, @out);
			@out.Write(bindata, 0, bindata.Length);
		}

		/// <summary>
		/// A negative length means readShort hit end of stream before its first byte; a shorter
		/// array from readBytes means the stream ended mid-payload; both cases throw.
		/// </summary>
		public override void readData(System.IO.Stream @in)
		{
			int len = CommandFactory.readShort(@in);
			if (len < 0)
			{
				throw new Exception("二进制数据长度错误或输入流结束");
			}
			byte[] data = readBytes(@in, len);
			if (data.Length != len)
			{
				throw new Exception("读出二进制数据失败, 期待长度" + len + ", 实际读" + data.Length);
			}
			bindata = data;
		}

		/// <summary>
		/// Reads in chunks of at most 81920 bytes until len bytes arrive or Read returns 0, so the
		/// result can be shorter than len; for len 0 the loop never runs and an empty array comes
		/// back.
		/// </summary>
		private static byte[] readBytes(System.IO.Stream @in, int len)
		{
			using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
			{
				byte[] buf = new byte[Math.Min(len, 81920)];
				int remaining = len;
				while (remaining > 0)
				{
					int l = @in.Read(buf, 0, Math.Min(buf.Length, remaining));
					if (l <= 0)
					{
						break;
					}
					ms.Write(buf, 0, l);
					remaining -= l;
				}
				return ms.ToArray();
			}
		}
		/// <summary>
		/// Delegates to the head-only comparison, so two binary commands with equal heads are equal
		/// whatever their bytes.
		/// </summary>
		public bool equal(BinfileCommand other)
		{
			if (!Equals(other))
			{
				return false;
			}
			return true;
		}
		public byte[] getBindata()
		{
			return bindata;
		}
		public string String
		{
			get
			{
				return "bindata";
			}
		}
		/// <summary>
		/// Drops the payload reference so the buffer is no longer held by this command.
		/// </summary>
		public override void free()
		{
			if (bindata != null)
			{
				bindata = null;
			}
		}
	}

	
    /// <summary>
    /// A request header plus an ordered command list; the context map travels inside a param
    /// command and also holds msgid and, from the parameterless constructor, npversion.
    /// </summary>
    public class ClientRequest
	{
        private String authstring = "";
		private String activeopid = "";
		private String remoteip = "";
		private String contextname = "";
		private IList<CommandBase> vCommandBases = new List<CommandBase>();
		private String version = "version3";
		private Dictionary<String, String> maps = new Dictionary<String, String>();


		/// <summary>
		/// Takes the thread-level auth string when it is non-null and non-empty, otherwise the
		/// connector-wide one; the command text becomes a single StringCommand that the Command
		/// property reads back. Unlike the parameterless constructor, this one puts no npversion
		/// into the context.
		/// </summary>
		public ClientRequest(String command)
		{
			String auth = RemoteConnector.Threadauthstring;
            if (!ReferenceEquals(auth, null) && auth.Length > 0)
			{
				authstring = auth;
			}
			else
			{
				authstring = RemoteConnector.getAuthstring();
			}
			addCommand(new StringCommand(command));
			activeopid = RemoteConnector.getActiveopid();
			genMsgid();
		}

		public ClientRequest()
		{
			String auth = RemoteConnector.Threadauthstring;
            if (!ReferenceEquals(auth, null) && auth.Length > 0)
			{
				authstring = auth;
			}
			else
			{
				authstring = RemoteConnector.getAuthstring();
			}
			activeopid = RemoteConnector.getActiveopid();
			// Stored in the context map, so it is sent by writeData and Clientnpversion returns it
			// on a request read from a stream.
			putContextvalue("npversion", DefaultNPParam.npversion);
			genMsgid();
		}
		public void createMsgid()
		{
		}

		public string Remoteip
		{
			get
			{
				return remoteip;
			}
				
			set
			{
				remoteip = value;
			}
		}

		public String Activeopid
		{
			get
			{
				return activeopid;
			}
			set
			{
				// Keeps the field and the context entry in step, so the value is also sent among
				// the map entries by writeData.
				putContextvalue("activeopid", activeopid = value);
			}
		}

		public string Contextname
		{
			get
			{
				return contextname;
			}
				
			set
			{
				contextname = value;
			}
		}


		public void addCommand(CommandBase cmd)
		{
			vCommandBases.Add(cmd);
		}

		/// <summary>
		/// The first string is either a version tag or, in the oldest layout, the activeopid
		/// itself. Tags comparing at or below "version2" go to readDataOldv2, and later ones such as
		/// "version3" go to readDataV3. The tag is kept and written back by writeData.
		/// </summary>
		public void readData(System.IO.Stream @in)
      {
			String versiontag = CommandFactory.readString(@in);
			if (versiontag.StartsWith("version", StringComparison.Ordinal))
			{
				this.version = versiontag;
				if (version.CompareTo("version2") <= 0)
				{
					readDataOldv2(@in);
				}
				else
				{
                readDataV3(@in);
				}
			}
			else
			{
				activeopid = versiontag;
				readDataUntagged(@in);
			}
		}

		/// <summary>
		/// Oldest layout: the string already consumed by readData was the activeopid; next come the
		/// auth string, a command count and the commands. The context map and remoteip are left as
		/// they were.
		/// </summary>
		public void readDataUntagged(System.IO.Stream @in)
		{
			authstring = CommandFactory.readString(@in);

			int len = CommandFactory.readShort(@in);
			vCommandBases.Clear();
			for (int i = 0;i < len;i++)
			{
				vCommandBases.Add(CommandFactory.readCommand(@in));
			}
		}

		/// <summary>
		/// The param command's pairs replace the whole context map, which must hold activeopid and
		/// remoteip keys because the dictionary indexer throws KeyNotFoundException otherwise; a
		/// null remoteip value becomes an empty string. The command list is then replaced by the
		/// count-prefixed commands.
		/// </summary>
		public void readDataOldv2(System.IO.Stream inputStream)
		{
			authstring = CommandFactory.readString(inputStream);
			maps.Clear();
			foreach (var nvpair in ((ParamCommand)CommandFactory.readCommand(inputStream)).Nvpairs)
			{
				maps[nvpair.Name] = nvpair.Value;
			}
			activeopid = maps["activeopid"];
			remoteip = maps["remoteip"];
            if (ReferenceEquals(remoteip, null))
			{
				remoteip = "";
			}

			int len = CommandFactory.readShort(inputStream);
			vCommandBases.Clear();
			for (int i = 0;i < len;i++)
			{
				vCommandBases.Add(CommandFactory.readCommandOldv2(inputStream));
			}
		}


		/// <summary>
		/// Writes the layout read by readDataOldv2 and readDataV3. activeopid and remoteip go first in
		/// the param command, followed by every context entry.
		/// </summary>
		public void writeData(System.IO.Stream @out)
		{

			// The version tag goes first so readData can choose the reader; a locally built
			// request, or one read from the untagged layout, writes the default "version3", and
			// one read from a tagged stream writes back the tag it arrived with.
			CommandFactory.writeString(version, @out);
			CommandFactory.writeString(authstring, @out);

			//Command ： activeopid ＋ remoteip ＋ params
			ParamCommand cmd = new ParamCommand();
			cmd.addParam("activeopid", activeopid);
			cmd.addParam("remoteip", remoteip);
			// The map may itself hold activeopid, since the Activeopid setter puts it there, so
			// that name can appear twice in the param command.
			foreach (var item in maps.Keys)
			{
				cmd.addParam(item, maps[item]);
			}
			cmd.write(@out);
			// The command count precedes the commands, each written as head then payload.
			CommandFactory.writeShort(this.vCommandBases.Count,@out);
			{
				foreach (CommandBase item in this.vCommandBases)
				{
					item.write(@out);
				}
			}
		}

		public int Commandcount
		{
			get
			{
					return this.vCommandBases.Count;
			}
		}

		public string Authstring
		{
			get
			{
				return authstring;
			}
			set
			{
				authstring = value;
			}
		}

		public CommandBase commandAt(int index)
		{
				return vCommandBases[index];
		}

        /// <summary>
        /// Returns the text of the first command only when it is a StringCommand; with no commands,
        /// or another type first, it is null.
        /// </summary>
        public String Command {
			get
			{
				if (vCommandBases.Count == 0)
				{
					return null;
				}
				CommandBase cmd = vCommandBases[0];
				if (!(cmd is StringCommand))
				{
					return null;
				}
				return ((StringCommand)cmd).getString();
			}
		}

		public void putContextvalue(string key, string value)
		{
			maps[key] = value;
		}

		/// <summary>
		/// Throws KeyNotFoundException for an absent key, unlike Clientnpversion, which uses
		/// TryGetValue.
		/// </summary>
		public string getContextvalue(string key)
		{
			return maps[key];
		}

		public Dictionary<string, string> Contextmap
		{
			get
			{
					return maps;
			}
		}

        /// <summary>
        /// Copies the identity fields and merges the source context into this one: keys from src
        /// overwrite matching keys here, while other existing keys stay.
        /// </summary>
        public void copyAuth(ClientRequest src)
		{
			authstring = src.Authstring;
			activeopid = src.Activeopid;
			remoteip = src.Remoteip;
			contextname = src.Contextname;
			foreach (string key in src.Contextmap.Keys)
			{
				maps[key] = src.getContextvalue(key);
			}
		}

		/// <summary>
		/// Falls back to "0.0.00" when the context has no npversion entry or its value is null.
		/// </summary>
		public String Clientnpversion
		{
			get
			{
				String npversion;
				maps.TryGetValue("npversion", out npversion);
                if (ReferenceEquals(npversion, null))
				{
					npversion = "0.0.00";
				}
				return npversion;
			}
		}

		/// <summary>
		/// Same as readDataOldv2, except that commands are read with readCommand.
		/// </summary>
		public void readDataV3(System.IO.Stream inputStream)
		{
			authstring = CommandFactory.readString(inputStream);
			maps.Clear();
			foreach (var nvpair in ((ParamCommand)CommandFactory.readCommand(inputStream)).Nvpairs)
			{
				maps[nvpair.Name] = nvpair.Value;
			}
			activeopid = maps["activeopid"];
			remoteip = maps["remoteip"];
            if (ReferenceEquals(remoteip, null))
			{
				remoteip = "";
			}

			int len = CommandFactory.readShort(inputStream);
			vCommandBases.Clear();
			for (int i = 0; i < len; i++)
			{
				vCommandBases.Add(CommandFactory.readCommand(inputStream));
			}
		}

		public String Version
		{
			get
			{
				return version;
			}
		}

		public override String ToString()
		{
			System.Text.StringBuilder sb =  new System.Text.StringBuilder();
			// getContextvalue throws if msgid is missing; both constructors set it, but
			// readDataOldv2 and readDataV3 replace the map with whatever the stream carried.
			sb.Append("clientrequest:" + Command).Append(",msgid=" + getContextvalue("msgid"));
			return sb.ToString();
		}

		public void setAuthstring(string authstring)
		{
			this.authstring = authstring;
		}

		public string getAuthstring()
		{
			return authstring;
		}

		/// <summary>
		/// Builds authstring.millis.counter, for example auth "A", 1000 ms since the Unix epoch and
		/// counter 7 give "A.1000.7"; the counter part comes from the static atomiclong shared by
		/// every ClientRequest instance.
		/// </summary>
		public void genMsgid()
		{
			putContextvalue("msgid", Authstring.ToString() + "." + DateTimeHelperClass.CurrentUnixTimeMillis().ToString()
					+ "." + atomiclong.incrementAndGet());
		}
        private static AtomicLong atomiclong = new AtomicLong();
    }


    /// <summary>
    /// Holds one process-wide Userruninfo in a static field, creating a default one on the first
    /// getCurrentUser call if none has been set.
    /// </summary>
    public class ClientUserManager
	{
		private static Userruninfo _userinfo;

		public static Userruninfo getCurrentUser()
		{
			if (_userinfo == null)
			{
			    _userinfo = new Userruninfo();
			}

			return _userinfo;
		}

		public static void setCurrentUser(Userruninfo user)
		{
			 _userinfo = user;
		}
    }

	public class CommandFactory
	{
		/// <summary>
		/// Length-prefixed string: a readShort length, then that many bytes decoded as GBK. End of
		/// stream before the length gives -1 and throws, and a short payload also throws.
		/// </summary>
		public static string readString(System.IO.Stream @in)
		{
			int slen = readShort(@in);
			if (slen < 0 || slen >= int.MaxValue)
			{
				throw new Exception("字符串太长或输入流结束");
			}
			byte[] b = readBytes(@in, slen);
			int readlen = b.Length;
			if (readlen != slen)
			{
				throw new Exception("读出字符串失败, 期待长度" + slen + ", 实际读" + readlen);
			}
			return System.Text.Encoding.GetEncoding("gbk").GetString(b);
		}

		private static byte[] readBytes(System.IO.Stream @in, int len)
		{
			using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
			{
				byte[] buf = new byte[Math.Min(len, 81920)];
				int remaining = len;
				while (remaining > 0)
				{
					int l = @in.Read(buf, 0, Math.Min(buf.Length, remaining));
					if (l <= 0)
					{
						break;
					}
					ms.Write(buf, 0, l);
					remaining -= l;
				}
				return ms.ToArray();
			}
		}
		/// <summary>
		/// Null is written as length 0, so it reads back as an empty string rather than null.
		/// </summary>
		public static void writeString(string s, System.IO.Stream @out)
		{
            if (ReferenceEquals(s, null))
			{
				writeShort(0, @out);
				return;
			}
			byte[] b =  System.Text.Encoding.GetEncoding("gbk").GetBytes(s);
			writeShort(b.Length, @out);
			@out.Write(b, 0, b.Length);
		}

		/// <summary>
		/// Inverse of writeShort: a first byte below 0x80 is the whole value; otherwise its low 7
		/// bits are the top byte of a big-endian 32-bit value and three more bytes follow. Example:
		/// bytes 0x80 0x00 0x00 0xC8 give 200, and 0x7F alone gives 127. Only a missing first byte
		/// returns -1.
		/// </summary>
		public static int readShort(System.IO.Stream @in)
		{
			int l1 = @in.ReadByte();
			if (l1 < 0)
			{
				return -1;
			}
			if (l1 < 0)
			{
				l1 += 256;
			}
			if ((l1 & 0x80) == 0)
			{
				return l1;
			}
			l1 &= 0x7F;
			int l2 = @in.ReadByte();
			if (l2 < 0)
			{
				l2 += 256;
			}
			int l3 = @in.ReadByte();
			if (l3 < 0)
			{
				l3 += 256;
			}
			int l4 = @in.ReadByte();
			if (l4 < 0)
			{
				l4 += 256;
			}
			int len = ((l1 << 24) | (l2 << 16) | (l3 << 8) | l4);
			return len;
		}
		/// <summary>
		/// Values 0 to 127 take one byte; larger values take four big-endian bytes with the top bit
		/// of the first set as a marker, so 200 becomes 0x80 0x00 0x00 0xC8. A negative len
		/// sign-extends into bit 31 of the long mask and throws.
		/// </summary>
		public static void writeShort(int len, System.IO.Stream @out)
		{
			if ((len & 0x80000000L) != 0)
			{
				throw new Exception("字符串长度太长,错误长度:" + len);
			}
			if (len < 0x80)
			{
				@out.WriteByte((byte)len);
				return;
			}
			int l1 = len >> 24 & 0xFF;
			l1 = l1 | 0x80;
			@out.WriteByte((byte)l1);

			l1 = len >> 16 & 0xFF;
			@out.WriteByte((byte)l1);

			l1 = len >> 8 & 0xFF;
			@out.WriteByte((byte)l1);

			l1 = len & 0xFF;
			@out.WriteByte((byte)l1);
		}
		public static void writeCommand(CommandBase command, System.IO.Stream @out)
		{
			command.write(@out);
		}
		/// <summary>
		/// Reads the head, then picks the payload class by commandtype ("param", "string", "sql",
		/// "data", "result", "binaryfile") and lets it read the rest; any other type throws after
		/// the head has been consumed.
		/// </summary>
		public static CommandBase readCommand(System.IO.Stream @in)
		{
			CommandHead head = new CommandHead();
			head.read(@in);
			if (head.commandtype.Equals("param"))
			{
				ParamCommand cmd = new ParamCommand(head);
				cmd.readData(@in);
				return cmd;
			}
			else
			{
				if (head.commandtype.Equals("string"))
				{
					StringCommand cmd = new StringCommand(head);
					cmd.readData(@in);
					return cmd;
				}
				else
				{
					if (head.commandtype.Equals("sql"))
					{
						SqlCommand cmd = new SqlCommand(head);
						cmd.readData(@in);
						return cmd;
					}
					else
					{
						if (head.commandtype.Equals("data"))
						{
							DataCommand cmd = new DataCommand(head);
							cmd.readData(@in);
							return cmd;
						}
						else
						{
							if (head.commandtype.Equals("result"))
							{
								ResultCommand cmd = new ResultCommand(head);
								cmd.readData(@in);
								return cmd;
							}
							else
							{
								if (head.commandtype.Equals("binaryfile"))
								{
									BinfileCommand cmd = new BinfileCommand(head);
									cmd.readData(@in);
									return cmd;
								}
							}
						}
					}
				}
			}
			throw new Exception("无法解析命令类型commandhead.commandtype:" + head.commandtype);
		}

		/// <summary>
		/// Subtracts from 0xFFFFFF (16777215), so 1 gives 16777214, and applying it twice returns
		/// the input.
		/// </summary>
		public static int tranNav(int v)
		{
			return 0xFFFFFF - v;
		}


		/// <summary>
		/// Dispatches the same command types as readCommand; used by readDataOldv2.
		/// </summary>
		public static CommandBase readCommandOldv2(System.IO.Stream @in)
		{
			CommandHead head = new CommandHead();
			head.read(@in);
			if (head.commandtype.Equals("param"))
			{
				ParamCommand cmd = new ParamCommand(head);
				cmd.readData(@in);
				return cmd;
			}
			else
			{
				if (head.commandtype.Equals("string"))
				{
					StringCommand cmd = new StringCommand(head);
					cmd.readData(@in);
					return cmd;
				}
				else
				{
					if (head.commandtype.Equals("sql"))
					{
						SqlCommand cmd = new SqlCommand(head);
						cmd.readData(@in);
						return cmd;
					}
					else
					{
						if (head.commandtype.Equals("data"))
						{
							DataCommand cmd = new DataCommand(head);
							cmd.readData(@in);
							return cmd;
						}
						else
						{
							if (head.commandtype.Equals("result"))
							{
								ResultCommand cmd = new ResultCommand(head);
								cmd.readData(@in);
								return cmd;
							}
							else
							{
								if (head.commandtype.Equals("binaryfile"))
								{
									BinfileCommand cmd = new BinfileCommand(head);
									cmd.readData(@in);
									return cmd;
								}
							}
						}
					}
				}
			}
			throw new Exception("无法解析命令类型commandhead.commandtype:" + head.commandtype);
		}

		/// <summary>
		/// Sent as decimal text through writeString, so 42 becomes a one-byte length 2 followed by
		/// "42"; readLong parses it back with Int64.Parse, which throws on non-numeric text.
		/// </summary>
		public static void writeLong(long lv, System.IO.Stream @out)
		{
			string s = lv.ToString();
			writeString(s, @out);
		}

		public static Int64 readLong(System.IO.Stream @in)
		{
			string s = readString(@in);
			return Int64.Parse(s);
		}
	}

	/// <summary>
	/// The type constants match the literals CommandFactory.readCommand dispatches on.
	/// </summary>
	public class CommandHead
	{
		public const string COMMANDTYPE_string = "string";
		public const string COMMANDTYPE_PARAM = "param";
		public const string COMMANDTYPE_SQL = "sql";
		public const string COMMANDTYPE_DATA = "data";
		public const string COMMANDTYPE_RESULT = "result";
		public const string COMMANDTYPE_FILE = "binaryfile";
		internal string ver = "";
		public string commandtype = "";
		public string command = "";

		/// <summary>
		/// Field order ver, commandtype, command must match read.
		/// </summary>
		public void write(System.IO.Stream @out)
		{
			CommandFactory.writeString(ver, @out);
			CommandFactory.writeString(commandtype, @out);
			CommandFactory.writeString(command, @out);
		}

		public void read(System.IO.Stream @in)
		{
			ver = CommandFactory.readString(@in);
			commandtype = CommandFactory.readString(@in);
			command = CommandFactory.readString(@in);
		}

		/// <summary>
		/// Ordinal string equality on all three fields; otherhead and its fields must be non-null.
		/// </summary>
		public bool Equals(CommandHead otherhead)
		{
			if (!otherhead.ver.Equals(ver))
			{
				return false;
			}
			if (!otherhead.commandtype.Equals(commandtype))
			{
				return false;
			}
			if (!otherhead.command.Equals(command))
			{
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Payload is a serialised DBTableModel; writeData needs a model set through setDbmodel or
	/// readData first.
	/// </summary>
	public class DataCommand : CommandBase
	{
		private DBTableModel dbmodel;

		public DataCommand()
		{
			commandhead.commandtype = "data";
		}

		public DataCommand(CommandHead commandhead) :base(commandhead)
		{
		}

		public override void writeData(System.IO.Stream @out)
		{
			dbmodel.writeData (@out);
		}

		/// <summary>
		/// Always builds a new model, replacing any previous one.
		/// </summary>
		public override void readData(System.IO.Stream @in)
		{
			dbmodel = new DBTableModel ();
			dbmodel.readData (@in);
		}


		public void readDataOldv2(System.IO.Stream @in)
		{
		}

		public void writeOldDataV2(System.IO.Stream @out)
		{
		}


		public void setDbmodel(DBTableModel dbmodel)
		{
			this.dbmodel = dbmodel;
		}

		public DBTableModel getDbmodel()
		{
			return dbmodel;
		}

		public override void free()
		{
			if (dbmodel != null)
			{
				dbmodel = null;
			}
		}
		public override string ToString()
		{
			if (dbmodel != null)
			{
				return "dbmodel.rowcount="+dbmodel.getRowCount();
			}

			return "dbmodel is null";
		}

	}

	static class DateTimeHelperClass
	{
		static readonly DateTime Jan1st1970 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		/// <summary>
		/// Whole milliseconds since the Unix epoch in UTC, with the fraction dropped by the cast.
		/// </summary>
		internal static long CurrentUnixTimeMillis()
		{
			return (long)((DateTime.UtcNow - Jan1st1970).TotalMilliseconds);
		}
	}
}

/*
 * Holds one table row as a single GBK byte buffer with a per-field length array, plus a dictionary
 * of changed values keyed by field index. A row is read or written in one of two binary layouts,
 * chosen by recordtrunkversion. Field positions come from summing the positive lengths before a
 * field, so a negative length marks a field that takes no bytes. elementAt prefers a changed value
 * over the stored one; setElementAt records changes, and setdbValueAt rewrites the stored buffer.
 * readData returns null on a negative field count, which import code treats as the end of the
 * stream.
 */
using System.Collections.Generic;
using System.IO;
using System;
using System.Collections;
using System.Linq;

namespace JalveRen
{

	/// <summary>
	/// The constructors set the List base to capacity 0 and no code here adds to it; values live in
	/// dbbuffer and itemvalues, and size() counts fields from dbbufferlens.
	/// </summary>
	public class RecordTrunk : List<string>
	{
		/// <summary>
		/// <c>dbstatus</c> 数据库状态:0-saved(either BDB or RDB),1-new(in BDB),2-modified(in BDB),3-deleted<br/>
		/// 
		/// <b>saved</b> record state saved in DB<br/>
		/// <b>new</b> record state new<br/>
		/// <b>modified</b> <br/>
		/// <b>deleted</b> <br/>
		/// 
		/// </summary>
		public const int DBSTATUS_SAVED = 0;

		public const int DBSTATUS_NEW = 1;

		public const int DBSTATUS_MODIFIED = 2;

		public const int DBSTATUS_DELETE = 3;

		/// <summary>
		/// <c>sumflag</c> 0-record , 9999-summary <br/>
		/// 区分是明细行还是分组统计行
		/// 
		/// <b>record</b> 0<br/>
		/// <b>summary</b> 9999<br/>
		/// 
		/// </summary>
		public const int SUMFLAG_RECORD = 0;

		public const int SUMFLAG_SUMMARY = 9999;
        /// <summary>
        /// Left at 0, writeData uses the older layout; readData sets it from the leading number
        /// when that number is 30000 or more.
        /// </summary>
        private int recordtrunkversion = 0;
        /// <summary>
        /// Changed values as GBK bytes keyed by field index, null until the first change; elementAt
        /// looks here before dbbuffer.
        /// </summary>
        private Dictionary<int, byte[]> itemvalues = null;
		/// <summary>
		/// <c>dbbuffer</c> 存放数据的byte数组
		/// </summary>
		private byte[] dbbuffer = null;

		/// <summary>
		/// <c>dbbufferlens</c> 每个字段的值在byte[] 中的长度，如果为负表示这个字段的未读出来<br/>
		/// 当set设置新值时需要需要对这个数组进行操作<br/>
		/// 
		/// 体会这个结构也是一个创新，为了提高速度，减少大量的临时new出来的byte[]和str。<br/>
		/// 这样就sizeof(int)个字节了，可以比较大小等等。<br/>
		/// </summary>
		private int[] dbbufferlens = null;

		/// <summary>
		/// <c>dbstatus</c> 数据库状态：0-未修改 1-新记录 2-已改变的记录 <br/>
		/// </summary>
		private int dbstatus = DBSTATUS_NEW;

		/// <summary>
		/// <c>relatevalue</c> 当前记录关联的数据，由业务层使用
		/// </summary>
		private string relatevalue = "";

		/// <summary>
		/// <c>dbdeleted</c> ,1,记录要被删除了 ，0正常
		/// </summary>
		private int dbdeleted;

		/// <summary>
		/// <c>sumflag</c> 是否是统计明细数据, 0记录明细,9999毫不统计明细
		/// </summary>
		private int sumflag;

		/// <summary>
		/// <c>tmppkid</c> 临时主键，只用于输入明细行时.不保存在数据库，只当次使用
		/// </summary>
		private string tmppkid = "";

		/// <summary>
		/// <c>groupname</c> 分组名称，由服务器端ajoin拼接
		/// </summary>
		private string groupname = "";

		private IList<System.IO.FileInfo> wantuploadfiles = null;

		private int fieldcount = 0;
		private string fieldname = "";

		/// <summary>
		/// <c>saveresult</c> 保存成功与否标志 负数表示失败
		/// </summary>
		private int saveresult = 0;

		/// <summary>
		/// <c>savemessage</c> 保存失败消息
		/// </summary>
		private string savemessage = "";

		private int maxcachedvalue = -1;

		/// <summary>
		/// Default constructor for RecordTrunk.
		/// </summary>
		public RecordTrunk()
			: this(0)
		{
		}

		/// <summary>
		/// 根据字段数量 <c>fieldcount</c> 生成记录.
		/// </summary>
		/// <param name="fieldcount"> 字段数量 </param>
		public RecordTrunk(int fieldcount)
		{
			// The field count fixes dbbufferlens with every length at 0, and the byte buffer
			// starts empty.
			this.Capacity = 0;
			this.dbbufferlens = new int[fieldcount];
			this.dbbuffer = new byte[0];
		}

		/// <summary>
		/// 根据 <c>params</c> 序列生成记录.
		/// </summary>
		/// <param name="params"> 字符串序列 </param>
		public RecordTrunk(IList<string> @params)
		{
			this.Capacity = 0;
			// Encodes each value as GBK, treating null as an empty string, and packs them back to
			// back; {"ab", null, "xyz"} gives lengths {2, 0, 3} in a 5-byte buffer.
			int fieldcount = @params.Count;
			this.dbbufferlens = new int[fieldcount];
			byte[][] bbuffer = new byte[fieldcount][];

			int len = 0;
			for (int i = 0; i < @params.Count; i++)
			{
				string o = @params[i] ?? "";
				try
				{
					bbuffer[i] = System.Text.Encoding.GetEncoding("gbk").GetBytes(o);
                }
                catch (System.Exception e)
				{
					// If encoding fails, the exception message is stored in that field and the
					// rest of the row is still built.
					bbuffer[i] = System.Text.Encoding.GetEncoding("gbk").GetBytes(e.Message);
				}
				len += bbuffer[i].Length;
            }
			this.dbbuffer = new byte[len];

			int point = 0;
			for (int j = 0; j < @params.Count; j++)
			{
				int l = bbuffer[j].Length;
				this.dbbufferlens[j] = l;
                Array.Copy(bbuffer[j], 0, this.dbbuffer, point, l);
				point += l;
			}
			this.dbstatus = DBSTATUS_SAVED; //已经保存过了，
		}

		/// <summary>
		/// <c>Write</c> 记录写流.
		/// </summary>
		/// <param name="out">
		/// <c>out</c> 要写到的流
		/// </param>
		/// <exception cref="Exception"> <c>IOException</c> 如果流操作失败 </exception>
		public virtual void writeData(System.IO.Stream @out)
		{
            // Newer layout: version, field count, changes as index/length/bytes, each field
            // length, the stored byte total and bytes, then relatevalue, status, deleted flag,
            // save result, message and tmppkid. readData reads them back in this order.
            if (recordtrunkversion >= 30000)
            {
                CommandFactory.writeShort(recordtrunkversion, @out);
                int dbbufferlens_length = dbbufferlens.Length;
                CommandFactory.writeShort(dbbufferlens_length, @out);
                if (itemvalues == null)
                {
                    CommandFactory.writeShort(0, @out);
                }
                else
                {
                    CommandFactory.writeShort(itemvalues.Count, @out);
                    foreach (int k in itemvalues.Keys)
                    {
                        CommandFactory.writeShort(k, @out);
                        byte[] val = itemvalues[k];
                        CommandFactory.writeShort(val.Length, @out);
                        @out.Write(val, 0, val.Length);
                    }
                }
                for (int i = 0; i < dbbufferlens_length; i++)
                {
                    CommandFactory.writeShort(dbbufferlens[i], @out);
                }
                // Negative lengths add nothing, so the total counts only fields that occupy bytes
                // in dbbuffer.
                int dbbufferlens_total = sumLengths(dbbufferlens);
                CommandFactory.writeShort(dbbufferlens_total, @out);
                if (dbbufferlens_total > 0)
                {
                    @out.Write(dbbuffer, 0, dbbufferlens_total);
                }

                CommandFactory.writeString(this.relatevalue, @out);
                CommandFactory.writeShort(this.dbstatus, @out);
                CommandFactory.writeShort(this.dbdeleted, @out);
                //we only used 16777216 ,24bit
                if (this.saveresult < 0)
                {
                    // Negative save results are passed through CommandFactory.tranNav before
                    // writing; readData applies tranNav to values above 16777215.
                    CommandFactory.writeShort(CommandFactory.tranNav(this.saveresult), @out);
                }
                else
                {
                    CommandFactory.writeShort(this.saveresult, @out);
                }
                CommandFactory.writeString(this.savemessage, @out);
                CommandFactory.writeString(this.tmppkid, @out);
            }
            else
            {
                // Older layout: first build a merged copy of the row with every change applied
                // over the stored values, then write both the merged and the stored lengths and
                // bytes, so the reader can work out the changes again.
                int[] ntempbufferlens = new int[this.dbbufferlens.Length];
                byte[] ntempbuffer = new byte[0];
                for (int i = 0; i < this.dbbufferlens.Length; i++)
                {
                    // The merged lengths start at 0; each stored value is written into the merged
                    // copy first, and then the changes overwrite their fields.
                    ntempbuffer = replaceField(ntempbuffer, ntempbufferlens, i, this.getdbValueAt(i));
                }
                
                if (itemvalues != null)
                {
                    foreach (int k in itemvalues.Keys)
                    {
                        ntempbuffer = replaceField(ntempbuffer, ntempbufferlens, k, System.Text.Encoding.GetEncoding("gbk").GetString(itemvalues[k]));
                    }
                }

                int ntemplen = ntempbufferlens.Length;
                CommandFactory.writeShort(ntemplen, @out);
                for (int i = 0; i < ntemplen; i++)
                {
                    // Merged lengths pass through toUnsignedShort here and back through
                    // toSignedShort in readData.
                    CommandFactory.writeShort(toUnsignedShort(ntempbufferlens[i]), @out);
                }
                for (int i = 0; i < ntemplen; i++)
                {
                    CommandFactory.writeShort(this.dbbufferlens[i], @out);
                }
                int tempbytes = sumLengths(ntempbufferlens);
                CommandFactory.writeShort(tempbytes, @out);
                if (tempbytes > 0)
                {
                    @out.Write(ntempbuffer, 0, tempbytes);
                }
                int dbbytes = sumLengths(this.dbbufferlens);
                CommandFactory.writeShort(dbbytes, @out);
                if (dbbytes > 0)
                {
                    @out.Write(this.dbbuffer, 0, dbbytes);
                }
                CommandFactory.writeString(this.relatevalue, @out);
                CommandFactory.writeShort(this.dbstatus, @out);
                CommandFactory.writeShort(this.dbdeleted, @out);
                //we only used 16777216 ,24bit
                if (this.saveresult < 0)
                {
                    CommandFactory.writeShort(CommandFactory.tranNav(this.saveresult), @out);
                }
                else
                {
                    CommandFactory.writeShort(this.saveresult, @out);
                }
                CommandFactory.writeString(this.savemessage, @out);
                CommandFactory.writeString(this.tmppkid, @out);
            }

        }

        /// <summary>
        /// <c>readData</c> 返回从数据流中读取的一行记录
        /// </summary>
        /// <param name="in"> 要读取的流
        /// </param>
        /// <exception cref="Exception">
        /// 如果流操作失败 </exception>
        /// <returns> 读取的记录 </returns>
        public static RecordTrunk readData(System.IO.Stream @in)
		{
            RecordTrunk recordtrunkOut;
            // The first number is a layout version when it is 30000 or more; in the older layout
            // it is the field count.
            int n = CommandFactory.readShort(@in);
            //处理递增版本
            if (n >= 30000)
            {
                //==30000 是支持二进制
                int fieldcount = CommandFactory.readShort(@in);
                // Lengths and the byte total are read before the bytes, so dbbuffer is allocated
                // at exactly that size; a total of 0 reads nothing.
                recordtrunkOut = new RecordTrunk(fieldcount);
                recordtrunkOut.recordtrunkversion = n;
                int itemvaluesize = CommandFactory.readShort(@in);
                if (itemvaluesize > 0)
                {
                    recordtrunkOut.itemvalues = new System.Collections.Generic.Dictionary<int, byte[]>();
                    for (int i = 0; i < itemvaluesize; i++)
                    {
                        // Each change is read as index, length and bytes, mirroring writeData.
                        int index = CommandFactory.readShort(@in);
                        int valuelen = CommandFactory.readShort(@in);
                        byte[] buffer = new byte[valuelen];
                        readFully(@in, buffer, valuelen);
                        recordtrunkOut.itemvalues.Add(index, buffer);
                    }
                }
                for (int i = 0; i < fieldcount; i++)
                {
                    recordtrunkOut.dbbufferlens[i] = CommandFactory.readShort(@in);
                }
                int len = CommandFactory.readShort(@in);
                recordtrunkOut.dbbuffer = new byte[len];
                if (recordtrunkOut.dbbuffer.Length > 0)
                {
                    readFully(@in, recordtrunkOut.dbbuffer, len);
                }
                recordtrunkOut.relatevalue = CommandFactory.readString(@in);
                recordtrunkOut.dbstatus = CommandFactory.readShort(@in);
                recordtrunkOut.dbdeleted = CommandFactory.readShort(@in);
                recordtrunkOut.saveresult = CommandFactory.readShort(@in);
                //fix saveresult
                if (recordtrunkOut.saveresult > 16777215)
                {
                    recordtrunkOut.saveresult = CommandFactory.tranNav(recordtrunkOut.saveresult);
                }
                recordtrunkOut.savemessage = CommandFactory.readString(@in);
                recordtrunkOut.tmppkid = CommandFactory.readString(@in);
            }
            else
            {
                // A negative count is the end-of-stream marker and is returned as null.
                if (n < 0)
                {
                    return null;
                }
                // Older rows get version 0, so writing them out again uses the older layout.
                recordtrunkOut = new RecordTrunk(n);
                recordtrunkOut.recordtrunkversion = 0;
                int[] ntempbufferlens = new int[n];
                for (int i = 0; i < n; i++)
                {
                    ntempbufferlens[i] = toSignedShort(CommandFactory.readShort(@in));
                }
                for (int i = 0; i < n; i++)
                {
                    recordtrunkOut.dbbufferlens[i] = CommandFactory.readShort(@in);
                }
                // The merged bytes are kept only to pull values out of them; the stored bytes
                // become dbbuffer.
                int tempbytes = CommandFactory.readShort(@in);
                byte[] ntempbuffer = new byte[tempbytes];
                if (ntempbuffer.Length > 0)
                {
                    readFully(@in, ntempbuffer, tempbytes);
                }
                int dbbytes = CommandFactory.readShort(@in);
                recordtrunkOut.dbbuffer = new byte[dbbytes];
                if (recordtrunkOut.dbbuffer.Length > 0)
                {
                    readFully(@in, recordtrunkOut.dbbuffer, dbbytes);
                }
                recordtrunkOut.relatevalue = CommandFactory.readString(@in);
                recordtrunkOut.dbstatus = CommandFactory.readShort(@in);
                recordtrunkOut.dbdeleted = CommandFactory.readShort(@in);
                recordtrunkOut.saveresult = CommandFactory.readShort(@in);
                //fix saveresult
                if (recordtrunkOut.saveresult > 16777215)
                {
                    recordtrunkOut.saveresult = CommandFactory.tranNav(recordtrunkOut.saveresult);
                }
                recordtrunkOut.savemessage = CommandFactory.readString(@in);
                recordtrunkOut.tmppkid = CommandFactory.readString(@in);
                // Each merged value goes through setElementAt, which keeps it as a change only
                // where it differs from the stored value.
                for (int i = 0; i < n; i++)
                {
                    recordtrunkOut.setElementAt(recordtrunkOut.getFieldValue(ntempbuffer, ntempbufferlens, i), i);
                }
            }
            return recordtrunkOut;
        }

        /// <summary>
        /// <c>setElementAt</c> 设置指定位置的字段值.
        /// 主要这个函数不修改数据库值，只修改缓冲区的值
        /// </summary>
        /// <param name="o">
        /// <c>o =</c> 设置的新的字段值
        /// </param>
        /// <param name="index">
        /// <c>index =</c> 索引位置
        /// </param>
        public void setElementAt(string o, int index)
		{
			if (o == null)
			{
				o = "";
			}
			// Values longer than 32767 characters are cut to that length before encoding.
			if (o.Length > 32767)
			{
				o = o.Substring(0, 32767);
			}
            // Setting a field back to its stored value removes the pending change instead of
            // keeping an equal copy.
            if (getFieldValue(dbbuffer, dbbufferlens, index).Equals(o))
			{
                //新的值与旧的值相同,为了保持性能
                if (itemvalues != null)
                {
                    itemvalues.Remove(index);
                }
                return;
			}
            if(itemvalues == null)
            {
                itemvalues = new System.Collections.Generic.Dictionary<int, byte[]>();
            }
            // Otherwise the GBK bytes become the change for this index, replacing any earlier
            // change.
            itemvalues[index] = get_byte(o);
        }
        public int getRecordtrunkversion()
        {
            return recordtrunkversion;
        }
        /// <summary>
        /// A value of 30000 or more makes writeData use the newer layout; anything lower uses the
        /// older one.
        /// </summary>
        public void setRecordtrunkversion(int recordtrunkversion)
        {
            this.recordtrunkversion = recordtrunkversion;
        }
        /// <summary>
        /// Keeps the low 16 bits and reads them as signed, so 65535 becomes -1 and 300 stays 300.
        /// </summary>
        private static short toSignedShort(int n)
		{
            n = n & 0xffff;
            return ((short)n);
        }

		/// <summary>
		/// Keeps the low and the high byte of the length, as toSignedShort reads them back.
		/// </summary>
		private static int toUnsignedShort(int n)
		{
			// Same as n & 0xffff: -1 gives 65535, which toSignedShort turns back into -1.
			return (n & 0xff) | (n & 0xff00); //高位补位
		}
		/// <summary>
		/// Loops because Stream.Read may return fewer bytes than asked. A read of zero or less ends
		/// the loop, and a short total throws with the expected and actual counts.
		/// </summary>
		private static void readFully(System.IO.Stream inputStream, byte[] array, int n)
		{
			int bytes_read = 0;
			int read_adding = 0;
			while (bytes_read < n)
            {
                read_adding = inputStream.Read(array, bytes_read, n - bytes_read);
                if (read_adding <= 0)
                {
                    break;
                }
                bytes_read += read_adding;
            }
			if (bytes_read != n)
            {
                throw new System.Exception("读出字符串失败,期待长度" + n + ",实际读" + bytes_read);
            }
		}
        /// <summary>
        /// Adds only positive lengths, so {3, -1, 4} gives 7, matching how field positions skip
        /// fields that take no bytes.
        /// </summary>
        private int sumLengths(int[] lens)
        {
            int r = 0;
            foreach (int x in lens)
            {
                if (x > 0)
                {
                    r += x;
                }
            }
            return r;
        }
        /// <summary>
        /// Decodes field n from the given buffer as GBK; returns null when n is past the last field
        /// or decoding fails.
        /// </summary>
        private string getFieldValue(byte[] buffer, int[] lens, int n)
		{
            Arrayposlen apl = getFieldLocation(lens, n);
            if (apl.startindex < 0)
            {
                return null;
            }
            try
            {
                return System.Text.Encoding.GetEncoding("gbk").GetString(buffer, apl.startindex, apl.len);
            }
            catch (System.Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// The start is the initial startindex plus every positive length before n, and a negative
        /// length for field n counts as 0 bytes. For lens {3, -1, 4} and n = 2, startindex grows by
        /// 3 and len is 4. Past the last field, both values are -1.
        /// </summary>
        private Arrayposlen getFieldLocation(int[] lens, int n)
        {
            Arrayposlen r = new Arrayposlen();
            if (n > lens.Length - 1)
            {
                r.len = -1;
                r.startindex = -1;
                return r;
            }
            for (int i = 0; i < n; i++)
            {
                if (lens[i] > 0)
                {
                    r.startindex += lens[i];
                }
            }
            if (lens[n] >= 0)
            {
                r.len = lens[n];
            }
            else
            {
                r.len = 0;
            }
            return r;
        }
        /// <summary>
        /// Builds a new buffer from the bytes before field n, then the encoded s, then the bytes of
        /// the later fields, and stores the new length in lens[n]. Field 0 at start 0 with 3 bytes,
        /// followed by a 4-byte field, gives a 2 + 4 = 6-byte result when replaced by a 2-byte
        /// value.
        /// </summary>
        private byte[] replaceField(byte[] buffer, int[] lens, int n, string s)
        {
            Arrayposlen apl = getFieldLocation(lens, n);
            int start;
            int end;
            //如果小于0，表示没有读出来，复制的是零字节
            if (apl.startindex >= 0)
            {
                start = apl.startindex;
                end = apl.startindex + apl.len;
            }
            else
            {
                end = start = buffer.Length; //复制零字节
            }
            int lend = 0;
            for (int i = n + 1; i < lens.Length; i++)
            {
                if (lens[i] > 0)
                {
                    lend += lens[i];
                }
            }
            byte[] valarray = get_byte(s);
            lens[n] = valarray.Length;
            byte[] result = new byte[start + valarray.Length + lend];
            int point = 0;
            if (start > 0)
            {
                Array.Copy(buffer, 0, result, 0, start);
            }
            int point1 = point + start;
            Array.Copy(valarray, 0, result, point1, valarray.Length);
            int point2 = point1 + valarray.Length;
            if (lend > 0)
            {
                Array.Copy(buffer, end, result, point2, lend);
            }
            return result;
        }
        /// <summary>
        /// Returns a separate array with the GBK bytes of s.
        /// </summary>
        private byte[] get_byte(string s)
        {
            byte[] bytes;
            try
            {
                bytes = System.Text.Encoding.GetEncoding("gbk").GetBytes(s);
            }
            catch (System.Exception)
            {
                // Null here reaches callers and makes replaceField throw on Length.
                return null;
            }
            int l = bytes.Length;
            byte[] result = new byte[l];
            Array.Copy(bytes, 0, result, 0, l);
            return result;
        }
        /// <summary>
        /// <c>setdbValueAt</c> 与setElementAt不同，这个函数是同步修改数据库值的
        /// </summary>
        /// <param name="i"> </param>
        /// <param name="v"> </param>
        public void setdbValueAt(int i, string v)
		{
			if (v == null)
			{
				v = "";
			} //记录的值暂时不允许没有值
            // The stored buffer is rewritten first, so setElementAt then finds the values equal
            // and drops any pending change for this field.
            dbbuffer = replaceField(dbbuffer, dbbufferlens, i, v);
			setElementAt(v, i);
		}

		/// <summary>
		/// <c>getdbValueAt</c> 取得 <c>dbvalue</c> 的第 <c>i</c> 个值
		/// </summary>
		/// <param name="i"> i 第i个值 (0或1) </param>
		/// <returns> dbvalue </returns>
		public string getdbValueAt(int i)
		{
			// Reads the stored value only; pending changes from setElementAt are ignored.
			return getFieldValue(dbbuffer, dbbufferlens, i);
		}

        public void setValueAt(int col, string value)
        {
            {
                //记录的值暂时不允许为空
                if (value == null)
                {
                    value = "";
                }
                setElementAt(value.ToString(), col);
            }
        }

        /// <summary>
        /// <c>getValue</c> 取得指定列的值，等同于 <c>elementAt</c>
        /// </summary>
        /// <param name="i"> 列索引 </param>
        /// <returns> 值 </returns>
        public string getValueAt(int i)
        {
            // Includes pending changes, unlike getdbValueAt.
            return elementAt(i);
        }


        /// <summary>
        /// <c>elementAt</c> 取得指定位置的值 如果 <c>setElementAt</c> 还没有设置这个，
        /// 会调用 <c>getValue</c> 来获得，所以 <c>initElementAt</c> 这个函数的速度要比直接调用
        /// <c>getValue</c> 稍快(因为可能会调用 <c>new String()</c> ，<c>new char[x]</c> )
        /// 在计算分组后统计和分组判断等地方用到
        /// </summary>
        /// <param name="index"> 索引 </param>
        /// <returns> 值 </returns>
        public string elementAt(int index)
        {
            // A change for this index takes precedence; without one, the stored value is decoded,
            // and a decoding error returns the exception message as the value.
            byte[] o = null;
            if (itemvalues != null)
            {
                itemvalues.TryGetValue(index, out o);
            }
            if (o == null)
            {
                return getdbValueAt(index);
            }
            else
            {
                try
                {
                    return System.Text.Encoding.GetEncoding("gbk").GetString(o);
                }
                catch (System.Exception e)
                {
                    return e.Message;
                }
            }
        }

		/// <summary>
		/// <c>getDbdeleted</c>
		/// </summary>
		/// <returns> <c>dbdeleted</c> </returns>
		public int getDbdeleted()
		{
			return this.dbdeleted;
		}

		/// <summary>
		/// <c>setDbdeleted</c>
		/// </summary>
		/// <param name="dbdeleted"> dbdeleted 1表示这个值想被删除 </param>
		public void setDbdeleted(int dbdeleted)
		{
			this.dbdeleted = dbdeleted;
		}

		/// <summary>
		/// <c>getDbstatus</c> 
		/// </summary>
		/// <returns> <c>dbstatus</c> </returns>
		public int getDbstatus()
		{
			return this.dbstatus;
		}

		/// <summary>
		/// <c>setDbstatus</c> 
		/// </summary>
		/// <param name="dbstatus"> dbstatus </param>
		public void setDbstatus(int dbstatus)
		{
			this.dbstatus = dbstatus;
			// New, deleted and modified clear the save result and message, while saved and any
			// other value leave them as they are.
			switch (dbstatus)
			{
				case DBSTATUS_NEW:
				case DBSTATUS_DELETE:
				case DBSTATUS_MODIFIED: //清空保存记录
					
					setSaveresult(0, "");
					break;
			}
		}

		/// <summary>
		/// <c>getSaveresult</c> 
		/// </summary>
		/// <returns> <c>saveresult</c> </returns>
		public int getSaveresult()
		{
			return this.saveresult;
		}

		/// <summary>
		/// <c>setSaveresult</c> 
		/// </summary>
		/// <param name="saveresult"> saveresult </param>
		public void setSaveresult(int saveresult)
		{
			this.saveresult = saveresult;
		}
        public string getSavemessage()
        {
            // A null message comes back as the text "null".
            if (savemessage == null)
            {
                return "null";
            }
            return savemessage;
        }
        public void setSavemessage(string savemessage)
        {
            this.savemessage = savemessage;
        }
        public void setSaveresult(int saveresult, string savemessage)
        {
            this.saveresult = saveresult;
            this.savemessage = savemessage;
        }
        public string getTmppkid()
        {
            return this.tmppkid;
        }
        public void setTmppkid(string tmppkid)
        {
            this.tmppkid = tmppkid;
        }
        public int size()
        {
            // Counts fields from dbbufferlens, not items in the List base.
            return this.dbbufferlens.Length;
        }
        public string get(int index)
        {
            return elementAt(index);
        }

        /// <summary>
        /// Lists the current values, changes included, each followed by a comma.
        /// </summary>
        public string toString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.Append("recordtrunk,size=" + this.size()).Append(":");
            for (int k = 0; k < this.size(); k++)
            {
                s.Append(this.get(k)).Append(",");
            }
            return s.ToString();
        }
	}

}

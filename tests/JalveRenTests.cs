/*
 * Round-trips the JalveRen message classes and checks their helpers. ClientRequest and
 * ServerResponse are written, deflated and inflated through ZOutputStream, then read back, with
 * every command kind checked on the far side. Goods builds a small three-column DBTableModel,
 * GoodsData turns it into an edited table with a failed save and the hasmore flag, and AssertGoods
 * checks all of that after transfer. Other tests cover long RecordTrunk fields, triple DES, a pool
 * of failing workers, truncated input, when setItemValue marks a row modified, getModifiedData
 * with undo, and DecimalHelper.
 */
using System;
using System.Collections.Generic;
using System.IO;
using JalveRen;
using Xunit;
using zlib;

namespace Selvatec.Tests
{
    public class JalveRenTests
    {
        // As Sendworker.submitRequest does: the written body is deflated, inflated at the other end and read.
        private static MemoryStream OverTheWire(Action<Stream> write)
        {
            var body = new MemoryStream();
            // The message is first written to a plain memory stream, so raw holds its uncompressed
            // bytes.
            write(body);
            byte[] raw = body.ToArray(), packed, unpacked;
            using (var ms = new MemoryStream())
            {
                // Level -1 gives the deflater's default compression. The ZOutputStream is disposed
                // before ToArray so its final block is written; ToArray still works on the closed
                // MemoryStream.
                using (var z = new ZOutputStream(ms, -1)) { z.Write(raw, 0, raw.Length); z.Flush(); }
                packed = ms.ToArray();
            }
            // 0x78 is the usual first byte of a zlib header, showing the output is zlib-wrapped
            // and not raw deflate.
            Assert.Equal(0x78, packed[0]); // zlib header
            using (var ms = new MemoryStream())
            {
                // The one-argument form inflates what is written to it, as the receiving end does.
                using (var z = new ZOutputStream(ms)) { z.Write(packed, 0, packed.Length); z.Flush(); }
                unpacked = ms.ToArray();
            }
            return new MemoryStream(unpacked);
        }

        private static DBTableModel Goods()
        {
            var model = new DBTableModel(new List<DBColumnDisplayInfo> {
                new DBColumnDisplayInfo("goodsname", "varchar", "品名"),
                new DBColumnDisplayInfo("qty", "number", "数量"),
                new DBColumnDisplayInfo("credate", "date", "日期") });
            // The qty value has a thousands separator. AssertGoods and the undo test both read it
            // back as 1234.50 from this number column.
            model.addRecord(new RecordTrunk(new List<string> { "阿莫西林胶囊", "1,234.50", "2020-01-05 00:00:00" }));
            // Row 1 has an empty date, which the zero-date theory case later compares against.
            model.addRecord(new RecordTrunk(new List<string> { "葡萄糖", "12", "" }));
            return model;
        }

        private static byte[] Bytes()
        {
            byte[] bin = new byte[300];
            // 300 bytes running 0 to 255 and then 0 to 43, so every byte value appears in the
            // binary payload.
            for (int i = 0; i < bin.Length; i++) bin[i] = (byte)i;
            return bin;
        }

        // A saved table with one edited row and one failed save, as a DataCommand carries it.
        private static DataCommand GoodsData()
        {
            DBTableModel model = Goods();
            // Row 1's qty changes from 12 to 13: the row becomes modified while its database value
            // stays 12.
            model.setItemValue(1, "qty", "13");
            // A failed save result is put on row 0, which AssertGoods expects to stay saved.
            model.getRecordThunk(0).setSaveresult(-5, "保存失败");
            model.setHasmore(true);
            var data = new DataCommand();
            data.setDbmodel(model);
            return data;
        }

        private static void AssertGoods(DBTableModel m)
        {
            Assert.Equal(3, m.getColumnCount());
            Assert.Equal("数量", m.getColumninfoAt(1).getTitle());
            Assert.Equal("date", m.getColumnDBType("credate"));
            Assert.True(m.Hasmore());
            Assert.Equal(2, m.getRowCount());
            Assert.Equal("阿莫西林胶囊", m.getItemValue(0, "goodsname"));
            Assert.Equal("1234.50", m.getItemValue(0, "qty"));
            Assert.Equal("2020-01-05 00:00:00", m.getItemValue(0, "credate"));
            Assert.Equal(-5, m.getRecordThunk(0).getSaveresult());
            Assert.Equal("保存失败", m.getRecordThunk(0).getSavemessage());
            Assert.Equal("", m.getItemValue(1, "credate"));
            Assert.Equal("13", m.getItemValue(1, "qty"));
            // getdbValueAt still gives the value the row was loaded with, 12, while getItemValue
            // gives the edit, 13.
            Assert.Equal("12", m.getRecordThunk(1).getdbValueAt(1));
            Assert.Equal(RecordTrunk.DBSTATUS_MODIFIED, m.getdbStatus(1));
            Assert.Equal(RecordTrunk.DBSTATUS_SAVED, m.getdbStatus(0));
        }

        [Fact]
        public void ClientRequestCarriesItsCommandsThroughZlib()
        {
            var req = new ClientRequest("select");
            req.Remoteip = "127.0.0.1";
            var param = new ParamCommand();
            param.addParam("userid", "管理员");
            // A null parameter is expected to arrive as an empty string.
            param.addParam("password", null);
            req.addCommand(param);
            var sql = new SqlCommand("select * from 商品 where 1=1");
            // Only startrow is set, yet the reader sees a maxrowcount of 100, the value the
            // command carries when none is set.
            sql.setStartrow(200);
            req.addCommand(sql);
            req.addCommand(GoodsData());
            req.addCommand(new BinfileCommand(Bytes()));

            var got = new ClientRequest();
            // writeData is passed as the writer, so the request is serialized exactly as it would
            // be sent.
            got.readData(OverTheWire(req.writeData));

            Assert.Equal("select", got.Command);
            Assert.Equal("127.0.0.1", got.Remoteip);
            // The msgid is made by the request itself and must arrive unchanged.
            Assert.Equal(req.getContextvalue("msgid"), got.getContextvalue("msgid"));
            // Commandcount is 5, one more than the commands added, and those sit at indexes 1 to
            // 4, so index 0 is held by the request itself.
            Assert.Equal(5, got.Commandcount);
            var p = (ParamCommand)got.commandAt(1);
            Assert.Equal("管理员", p.getValue("userid"));
            Assert.Equal("", p.getValue("password"));
            var s = (SqlCommand)got.commandAt(2);
            Assert.Equal("select * from 商品 where 1=1", s.Sql);
            Assert.Equal(200, s.getStartrow());
            Assert.Equal(100, s.getMaxrowcount());
            AssertGoods(((DataCommand)got.commandAt(3)).getDbmodel());
            Assert.Equal(Bytes(), ((BinfileCommand)got.commandAt(4)).getBindata());
        }

        [Fact]
        public void ServerResponseCarriesItsCommandsThroughZlib()
        {
            var resp = new ServerResponse();
            resp.setReqversion("version3"); // the request's version; at or below version2 no data would be written
            resp.setMsgid("abc.1.1");
            // The string command takes index 0 and is what getCommand returns. The object commands
            // follow at indexes 1 to 4.
            resp.addCommand("+OK");
            var param = new ParamCommand();
            param.addParam("length", "300");
            resp.addCommand(param);
            resp.addCommand(GoodsData());
            // Offset 0 and length 300 cover the whole array, so the bytes read back equal Bytes().
            resp.addCommand(new BinfileCommand(Bytes(), 0, 300));
            resp.addCommand(new ResultCommand(ResultCommand.RESULT_FAILURE, "保存失败"));

            var got = new ServerResponse();
            got.readData(OverTheWire(resp.writeData));

            Assert.Equal("abc.1.1", got.getMsgid());
            Assert.Equal("+OK", got.getCommand());
            Assert.Equal("300", ((ParamCommand)got.commandAt(1)).getValue("length"));
            AssertGoods(((DataCommand)got.commandAt(2)).getDbmodel());
            Assert.Equal(Bytes(), ((BinfileCommand)got.commandAt(3)).getBindata());
            var result = (ResultCommand)got.commandAt(4);
            Assert.Equal(ResultCommand.RESULT_FAILURE, result.Result);
            Assert.Equal("保存失败", result.Message);
        }

        [Fact]
        public void RecordTrunkKeepsFieldsLongerThan32767GbkBytes()
        {
            // 40000 ASCII letters take 40000 GBK bytes, and 20000 of 药 take 40000 as well, two
            // bytes each. Both exceed 32767, the largest signed 16-bit value.
            string longtext = new string('a', 40000), longgbk = new string('药', 20000);
            var rec = new RecordTrunk(new List<string> { longtext, "next" });
            rec.setRecordtrunkversion(30000);
            var body = new MemoryStream();
            rec.writeData(body);
            // Rewind so readData starts at the first byte written.
            body.Position = 0;
            RecordTrunk got = RecordTrunk.readData(body);
            Assert.Equal(longtext, got.get(0));
            Assert.Equal("next", got.get(1));

            // Replacing field 0 with a 40000-byte GBK value must leave field 1 intact.
            got.setdbValueAt(0, longgbk);
            Assert.Equal(longgbk, got.getdbValueAt(0));
            Assert.Equal("next", got.getdbValueAt(1));
        }

        [Fact]
        public void TripleDesDecodesToThePlainBytes()
        {
            byte[] key = new byte[24], plain = System.Text.Encoding.GetEncoding("gbk").GetBytes("明文abc");
            // Key bytes run 1, 8, 15 and so on up to 162, a 24-byte key for the three-key form of
            // triple DES.
            for (int i = 0; i < key.Length; i++) key[i] = (byte)(i * 7 + 1);
            byte[] cipher = StringUtil.Des3EncodeECB(key, new byte[8], plain);
            Assert.Equal(plain, StringUtil.Des3DecodeECB(key, new byte[8], cipher));
        }

        [Fact]
        public void ConnectpoolWithMoreWorkersThrowsTheWorkersError()
        {
            // Nothing is expected to listen on port 1 of the loopback address, so with a 200 ms
            // timeout every worker fails. doSend must then throw the workers' WebException.
            var pool = new RemoteConnectpool("http://127.0.0.1:1/npserver/clientrequest.do", new ClientRequest("ping"));
            pool.Timeout = 200;
            pool.MAXWORKER = 4;
            Assert.IsAssignableFrom<System.Net.WebException>(Record.Exception(() => pool.doSend()));
        }

        [Fact]
        public void ATruncatedResponseThrows()
        {
            var resp = new ServerResponse();
            resp.addCommand(new BinfileCommand(Bytes()));
            var body = new MemoryStream();
            resp.writeData(body);
            // The copy drops the last byte of the written response, and readData must throw
            // instead of returning a partial message.
            var cut = new MemoryStream(body.ToArray(), 0, (int)body.Length - 1);
            Assert.ThrowsAny<Exception>(() => new ServerResponse().readData(cut));
        }

        /// <summary>
        /// Each case edits one cell of Goods. The expected status is 0 when the new value equals
        /// the old one as the column's type compares it, and 2 when it really changed.
        /// </summary>
        [Theory]
        [InlineData(0, "goodsname", "阿莫西林片", true, 2)]
        [InlineData(0, "goodsname", "阿莫西林片", false, 0)] // not a database column
        [InlineData(0, "qty", "1234.5", true, 0)] // equal as decimals
        [InlineData(0, "qty", "1234.51", true, 2)]
        [InlineData(0, "qty", "", true, 2)] // blank against a number
        [InlineData(0, "credate", "2020-01-05", true, 0)] // the day of a date at midnight
        [InlineData(0, "credate", "2020-01-06", true, 2)]
        [InlineData(1, "credate", "0000-00-00", true, 0)] // zero date counts as blank
        public void SetItemValueMarksASavedRowModifiedOnlyOnARealChange(int row, string col, string value, bool dbcolumn, int status)
        {
            DBTableModel m = Goods();
            // With dbcolumn switched off, even a real text change leaves the row's status at 0.
            m.getColumninfo(col).setDbcolumn(dbcolumn);
            m.setItemValue(row, col, value);
            // The new text is always stored as given, even when the status does not change; for
            // example 2020-01-05 replaces 2020-01-05 00:00:00.
            Assert.Equal(value, m.getRecordThunk(row).getValueAt(m.getColumnindex(col)));
            Assert.Equal(status, m.getdbStatus(row));
        }

        [Fact]
        public void ModifiedDataHoldsChangedAndNewRowsAndUndoRevertsThem()
        {
            DBTableModel m = Goods();
            m.setItemValue(0, "qty", "5");
            m.getRecordThunk(0).setSaveresult(-1, "保存失败");
            // appendRow adds row 2 with the new status.
            RecordTrunk added = m.appendRow();
            m.setItemValue(2, "goodsname", "新品");
            Assert.Equal(RecordTrunk.DBSTATUS_NEW, m.getdbStatus(2)); // a new row stays new

            // getModifiedData holds the same RecordTrunk objects, not copies: edited row 0 and new
            // row 2, while untouched row 1 is left out.
            DBTableModel changed = m.getModifiedData();
            Assert.Equal(2, changed.getRowCount());
            Assert.Same(m.getRecordThunk(0), changed.getRecordThunk(0));
            Assert.Same(added, changed.getRecordThunk(1));

            m.undo(2); // a new row is dropped
            Assert.Equal(2, m.getRowCount());
            m.undo(0); // a changed row gets its database values back
            Assert.Equal("1234.50", m.getItemValue(0, "qty"));
            Assert.Equal(RecordTrunk.DBSTATUS_SAVED, m.getdbStatus(0));
            // undo also resets the -1 save result to 0.
            Assert.Equal(0, m.getRecordThunk(0).getSaveresult());
            Assert.Equal(0, m.getModifiedData().getRowCount());
        }

        [Fact]
        public void DecimalHelperParsesWithoutSeparatorsAndRoundsToScale()
        {
            // Commas are removed before parsing. Text that is not a number and null both give 0.
            Assert.Equal(1234.5m, DecimalHelper.toDec("1,234.5"));
            Assert.Equal(0m, DecimalHelper.toDec("abc"));
            Assert.Equal(0m, DecimalHelper.toDec(null));
            // 1.2 + 1.146 = 2.346, which rounds to 2.35 at two places.
            Assert.Equal("2.35", DecimalHelper.add("1.2", "1.146", 2));
            // abc counts as 0, so 1 - 0 at scale 0 gives 1.
            Assert.Equal("1", DecimalHelper.sub("1", "abc", 0));
            // 1000 × 0.125 = 125, padded to two places as 125.00.
            Assert.Equal("125.00", DecimalHelper.multi("1,000", "0.125", 2));
            Assert.Equal("-12.5", DecimalHelper.toNego("12.5"));
            // Compared as decimals after dropping the comma, 1000 > 999.99, so the result is
            // positive.
            Assert.True(DecimalHelper.comparaDecimal("1,000", "999.99") > 0);
        }

        [Fact]
        public void DecimalHelperDropsTrailingZerosAfterTheDotOnly()
        {
            // Only zeros after the dot are removed, and the dot too when nothing follows it: 3.00
            // gives 3, while 100 keeps its zeros.
            Assert.Equal("12.5", DecimalHelper.trimZero("12.500"));
            Assert.Equal("3", DecimalHelper.trimZero("3.00"));
            Assert.Equal("100", DecimalHelper.trimZero("100"));
            Assert.Equal("7.01", DecimalHelper.removeZero("7.0100"));
            Assert.Equal("3", DecimalHelper.removeZero("3.000"));
            Assert.Equal("100", DecimalHelper.removeZero("100"));
        }
    }
}

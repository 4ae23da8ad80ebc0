/*
 * Reads settings from a zip archive named by opid under DefaultNPParam.zxzippath. Each public
 * method opens the archive, finds one named entry, decodes it as GBK text line by line, and parses
 * one tagged section of it. getFormColumn hands each of its lines to readOneColumn. No state is
 * shared, and every call reopens the file. A missing entry gives an empty result, or null from
 * getTableColumn, while a missing archive makes the FileStream constructor throw.
 */
namespace RennoVel {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using JalveRen;
    using ICSharpCode.SharpZipLib.Zip;

    public class ZipFileUitls {

        /// <summary>
        /// Reads the fixed entry "config", where each non-blank trimmed line must contain a colon.
        /// The first two parts become key and value, so "host:db:1" adds key "host" with value "db"
        /// and drops ":1".
        /// </summary>
        public static ParamCommand getConfig(string opid) {
            ParamCommand param = new ParamCommand();
            // Plain concatenation inserts no separator, so zxzippath itself must end with one if
            // the archive sits in a folder.
            string zipPath = DefaultNPParam.zxzippath + opid + ".zip";
            string entryname = "config";
            // The nested using blocks close the entry stream, the zip and the file even when
            // parsing throws.
            using (FileStream fs = new FileStream(zipPath, FileMode.Open)) {
                using (ZipFile z = new ZipFile(fs)) {
                    ZipEntry zipEntry = z.GetEntry(entryname);
                    if (zipEntry != null) {
                        using (Stream sm = z.GetInputStream(zipEntry)) {
                            // Entries are decoded as GBK, so non-ASCII text saved in another
                            // encoding will be misread.
                            StreamReader reader = new StreamReader(sm, System.Text.Encoding.GetEncoding("GBK"));
                            string aline;
                            while ((aline = reader.ReadLine()) != null) {
                                aline = aline.Trim();
                                if (aline.Length > 0) {
                                    string[] splitString = aline.Split(':');
                                    param.addParam(splitString[0], splitString[1]);
                                }
                            }
                        }
                    }
                }
            }
            return param;
        }

        /// <summary>
        /// Returns the comma-split parts of the first non-blank line after the first
        /// "&lt;table&gt;" line, so "ID,NAME" gives ["ID","NAME"]. Parts are not trimmed
        /// individually, so "ID, NAME" yields " NAME".
        /// </summary>
        public static string[] getTableColumn(string opid, string searchname) {
            string zipPath = DefaultNPParam.zxzippath + opid + ".zip";
            using (FileStream fs = new FileStream(zipPath, FileMode.Open)) {
                using (ZipFile z = new ZipFile(fs)) {
                    ZipEntry zipEntry = z.GetEntry(searchname);
                    if (zipEntry != null) {
                        using (Stream sm = z.GetInputStream(zipEntry)) {
                            StreamReader reader = new StreamReader(sm, System.Text.Encoding.GetEncoding("GBK"));
                            string aline;
                            while ((aline = reader.ReadLine()) != null) {
                                // Tag lines are matched with StartsWith before trimming, so a tag
                                // must begin at the start of its line, while content lines may be
                                // indented.
                                if (aline.StartsWith("<table>")) {
                                    while ((aline = reader.ReadLine()) != null) {
                                        if (aline.StartsWith("</table>")) {
                                            break;
                                        }
                                        aline = aline.Trim();
                                        if (aline.Length > 0) {
                                            string[] splitString = aline.Split(',');
                                            return splitString;
                                        }
                                    }
                                    // An empty block ends the search, so any later "<table>" block
                                    // is ignored and null is returned.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // The result is null, not an empty array, when the entry, the tag or a content line is
            // missing, so callers must check for null.
            return null;
        }

        /// <summary>
        /// Each &lt;rule&gt; block becomes one MyRule built from its first three non-blank lines:
        /// name, then RuleQx, then RuleValue. Lines are joined with a trailing "|", so lines "R1",
        /// "Q", "V" become "R1|Q|V|", and the split gives four parts with an empty last one.
        /// </summary>
        public static IList<MyRule> getRule(string opid, string searchname) {
            IList<MyRule> rules = new List<MyRule>();
            string zipPath = DefaultNPParam.zxzippath + opid + ".zip";
            using (FileStream fs = new FileStream(zipPath, FileMode.Open)) {
                using (ZipFile z = new ZipFile(fs)) {
                    ZipEntry zipEntry = z.GetEntry(searchname);
                    if (zipEntry != null) {
                        using (Stream sm = z.GetInputStream(zipEntry)) {
                            StreamReader reader = new StreamReader(sm, System.Text.Encoding.GetEncoding("GBK"));
                            IList<string> ruleLines = new List<string>();
                            string aline;
                            string ruleLine = "";
                            while ((aline = reader.ReadLine()) != null) {
                                // Starting a block resets the buffer. Text between blocks is still
                                // appended, but it is discarded here. Strings are immutable, so
                                // that appending never alters the block text already stored in
                                // ruleLines.
                                if (aline.StartsWith("<rule>")) {
                                    ruleLine = "";
                                    continue;
                                } else if (aline.StartsWith("</rule>")) {
                                    ruleLines.Add(ruleLine);
                                    continue;
                                }
                                aline = aline.Trim();
                                if (aline.Length > 0) {
                                    if (string.IsNullOrEmpty(ruleLine)) {
                                        ruleLine = aline + "|";
                                    } else {
                                        ruleLine = ruleLine + aline + "|";
                                    }
                                }
                            }
                            for (int i = 0; i < ruleLines.Count; i++) {
                                string t = ruleLines[i];
                                string[] splitString = t.Split('|');
                                // Split always returns at least one element, so an empty
                                // <rule></rule> block still yields a MyRule with none of its
                                // fields set.
                                if (splitString.Length > 0) {
                                    MyRule rule = new MyRule();
                                    // Empty parts leave the matching property at its default, and
                                    // any lines after the third are dropped.
                                    if (!string.IsNullOrEmpty(splitString[0])) {
                                        rule.RuleName = splitString[0];
                                    }
                                    if (splitString.Length > 1) {
                                        if (!string.IsNullOrEmpty(splitString[1])) {
                                            rule.RuleQx = splitString[1];
                                        }
                                        if (splitString.Length > 2) {
                                            if (!string.IsNullOrEmpty(splitString[2])) {
                                                rule.RuleValue = splitString[2];
                                            }
                                        }
                                    }
                                    rules.Add(rule);
                                }
                            }
                        }
                    }
                }
            }
            return rules;
        }

        /// <summary>
        /// Flattens every non-blank line of the first &lt;querycolumns&gt; block into one list by
        /// splitting on colons. Lines "A:B" and "C" give ["A","B","C"], and "A::B" keeps an empty
        /// token between A and B.
        /// </summary>
        public static IList<string> getQueryColumn(string opid, string searchname) {
            IList<string> qlist = new List<string>();
            string zipPath = DefaultNPParam.zxzippath + opid + ".zip";
            using (FileStream fs = new FileStream(zipPath, FileMode.Open)) {
                using (ZipFile z = new ZipFile(fs)) {
                    ZipEntry zipEntry = z.GetEntry(searchname);
                    if (zipEntry != null) {
                        using (Stream sm = z.GetInputStream(zipEntry)) {
                            StreamReader reader = new StreamReader(sm, System.Text.Encoding.GetEncoding("GBK"));
                            string aline;
                            while ((aline = reader.ReadLine()) != null) {
                                if (aline.StartsWith("<querycolumns>")) {
                                    while ((aline = reader.ReadLine()) != null) {
                                        if (aline.StartsWith("</querycolumns>")) {
                                            break;
                                        }
                                        aline = aline.Trim();
                                        if (aline.Length > 0) {
                                            string[] qs = aline.Split(':');
                                            for (int i = 0; i < qs.Length; i++) {
                                                qlist.Add(qs[i]);
                                            }
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return qlist;
        }

        /// <summary>
        /// Parses each non-blank line of the first &lt;form&gt; block into a column in file order.
        /// Lines that readOneColumn rejects are skipped.
        /// </summary>
        public static IList<DBColumnDisplayInfo> getFormColumn(string opid, string searchname) {
            IList<DBColumnDisplayInfo> columns = new List<DBColumnDisplayInfo>();
            string zipPath = DefaultNPParam.zxzippath + opid + ".zip";
            using (FileStream fs = new FileStream(zipPath, FileMode.Open)) {
                using (ZipFile z = new ZipFile(fs)) {
                    ZipEntry zipEntry = z.GetEntry(searchname);
                    if (zipEntry != null) {
                        using (Stream sm = z.GetInputStream(zipEntry)) {
                            StreamReader reader = new StreamReader(sm, System.Text.Encoding.GetEncoding("GBK"));
                            string aline;
                            while ((aline = reader.ReadLine()) != null) {
                                if (aline.StartsWith("<form>")) {
                                    while ((aline = reader.ReadLine()) != null) {
                                        if (aline.StartsWith("</form>")) {
                                            break;
                                        }
                                        aline = aline.Trim();
                                        if (aline.Length > 0) {
                                            DBColumnDisplayInfo info = readOneColumn(aline);
                                            if (info != null) {
                                                int duplicate = 0;
                                                // A linear scan compares names with case-sensitive
                                                // Equals, so the first occurrence wins and "ID" and
                                                // "id" are both kept.
                                                foreach (DBColumnDisplayInfo d1 in columns) {
                                                    if (d1.getColname().Equals(info.getColname())) {
                                                        duplicate = 1;
                                                        break;
                                                    }
                                                }
                                                // 加载重复字段报错的问题
                                                if (duplicate == 0) {
                                                    columns.Add(info);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return columns;
        }

        /// <summary>
        /// Maps one comma-separated line to a column. The line needs at least 22 fields, indexes 0
        /// through 21. Flags are true only for an exact "T", except field 20, and fields 11 and 17
        /// must parse as integers. Any failure is printed to the console and turned into null, so
        /// one bad line drops only that column.
        /// </summary>
        private static DBColumnDisplayInfo readOneColumn(string line) {
            try {
                string[] cols = line.Split(',');
                // Fields 0 to 2 and the flag in field 10 go to the constructor, and the remaining
                // fields are applied through setters.
                DBColumnDisplayInfo info = new DBColumnDisplayInfo(cols[0], cols[1], cols[2], cols[10].Equals("T"));
                info.setEditcomptype(cols[3]);
                info.setIspk(cols[4].Equals("T"));
                info.setSeqname(cols[5]);
                info.setUppercase(cols[6].Equals("T"));
                info.setReadonly(cols[7].Equals("T"));
                info.setFocusable(cols[8].Equals("T"));
                info.setUpdateable(cols[9].Equals("T"));
                info.setNumberscale(int.Parse(cols[11]));
                info.setHide(cols[12].Equals("T"));
                info.setQueryable(cols[13].Equals("T"));
                info.setCalcsum(cols[14].Equals("T"));
                // The text "65292" in field 15 becomes a comma. A raw comma cannot appear here,
                // since the line is split on commas.
                info.setNumberDisplayformat(cols[15].Replace("65292", ","));
                info.setWithtime(cols[16].Equals("T"));
                info.setTablecolumnwidth(int.Parse(cols[17]));
                info.setHidetitleoncard(cols[18].Equals("T"));
                info.setAllmatch(cols[19].Equals("T"));
                // Field 20 defaults to true: anything but an exact "F", including "" or "f", sets
                // dbcolumn.
                info.setDbcolumn(!cols[20].Equals("F"));
                info.setTrimspace(cols[21].Equals("T"));
                return info;
            } catch (Exception ex) {
                Console.WriteLine(ex);
            }
            return null;
        }
    }
}

-- The database the server stand-in (stubs/server) answers from: every table the client's SQL
-- reads, and the seed rows the jobs need. Names are unquoted, so PostgreSQL folds them to lower
-- case. Loaded once by scripts/services.sh.

-- The sign-in stand-in's own tables (npclient:login, getentry, getplacepointid).
create table np_user (userid varchar(20) primary key, password varchar(40), username varchar(40),
  deptid varchar(20), deptname varchar(40), areaid varchar(20), areaname varchar(40),
  employeeopcode varchar(20), deptopcode varchar(20));
create table np_user_entry (userid varchar(20), entryid numeric(10), entryname varchar(60));
create table np_user_placepoint (userid varchar(20), placepointid numeric(10), placepointname varchar(60),
  storageid numeric(10), storagename varchar(60), sthouseid numeric(10));
-- COpForm.getRoleOpSet: export forbidden per role and module (no rows: export allowed).
create table np_role_op (roleopid numeric(10), roleid numeric(10), opid numeric(10));
create table np_op_ap (roleopid numeric(10), aptype varchar(20), apname varchar(40), apvalue varchar(40));

-- The module list: groups are rows with OPID 0; GROUPNAME "a-b" puts a module in sub-group b of a.
create table zx_hd_op_list_v (opid numeric(10), opname varchar(60), opcode varchar(20), groupname varchar(60),
  iconame varchar(10), aliasname varchar(60), otherwhere varchar(200), idxno numeric(10));
create table zx_hd_ver (ver1 varchar(20), ver2 varchar(20), ver3 varchar(20), ver4 varchar(20),
  ver5 varchar(20), ver6 varchar(20), ver7 varchar(20), ver8 varchar(20));
create table zx_busi_info_v (compid numeric(10), busno varchar(20), orgname varchar(60),
  orgshortname varchar(30), mdm_busno varchar(20));
-- Receipt lines of module 92014: each SQLTXT gives lines (first column), {入口参数} is the bill's id.
create table zx_hd_note_print (compid numeric(10), idxno numeric(10), isdtl numeric(1), sqltxt varchar(400));

-- The views the module packages (data/modules) name.
create table zx_goods_v (goodsid numeric(10) primary key, goodsname varchar(60), goodstype varchar(10),
  spec varchar(30), price numeric(12,2), createdate timestamp, compid numeric(10));
create table zx_sale_day_v (saledate date primary key, busno varchar(20), billcount numeric(10),
  saleamt numeric(12,2), compid numeric(10));
create table zx_sale_h_v (billid numeric(10) primary key, billno varchar(20), busno varchar(20),
  customer varchar(60), billdate timestamp, amount numeric(12,2), memo varchar(100), compid numeric(10));
create table zx_sale_d_v (dtlid numeric(10) primary key, billid numeric(10), goodsid numeric(10),
  goodsname varchar(60), qty numeric(10,2), price numeric(12,2), amount numeric(12,2));
create table zx_sale_pay_v (payid numeric(10) primary key, billid numeric(10), paytype varchar(10),
  payamt numeric(12,2), paytime timestamp);

-- FrmQuery's 包含/不包含 put LIKE on any column, which Oracle takes through the column's text;
-- these operators let number and date columns do the same here.
create function ora_like(numeric, text) returns boolean language sql immutable as 'select $1::text like $2';
create function ora_like(timestamp, text) returns boolean language sql immutable as 'select $1::text like $2';
create function ora_like(date, text) returns boolean language sql immutable as 'select $1::text like $2';
create function ora_notlike(numeric, text) returns boolean language sql immutable as 'select $1::text not like $2';
create function ora_notlike(timestamp, text) returns boolean language sql immutable as 'select $1::text not like $2';
create function ora_notlike(date, text) returns boolean language sql immutable as 'select $1::text not like $2';
create operator ~~ (leftarg = numeric, rightarg = text, function = ora_like);
create operator ~~ (leftarg = timestamp, rightarg = text, function = ora_like);
create operator ~~ (leftarg = date, rightarg = text, function = ora_like);
create operator !~~ (leftarg = numeric, rightarg = text, function = ora_notlike);
create operator !~~ (leftarg = timestamp, rightarg = text, function = ora_notlike);
create operator !~~ (leftarg = date, rightarg = text, function = ora_notlike);

insert into np_user values ('admin', '123', '管理员', '0101', '中心门店', '01', '华东区', 'E001', 'D0101');
insert into np_user_entry values ('admin', 1001, '示例商贸有限公司');
insert into np_user_placepoint values ('admin', 101, '中心门店', 201, '中心仓库', 301);

insert into zx_hd_op_list_v values
  (0, '基础资料', '', '基础资料', '0', '基础资料', '', 1),
  (0, '销售管理', '', '销售管理', '0', '销售管理', '', 2),
  (92001, '商品资料', 'spzl', '基础资料', '1', '商品资料', 'compid=<独立单元ID>', 3),
  (92014, '销售单', 'xsd', '销售管理', '2', '销售单', 'compid=<独立单元ID>', 4),
  (92002, '销售日报', 'xsrb', '销售管理-日报', '3', '销售日报', 'busno=''<部门ID>''', 5);
insert into zx_hd_ver values ('6.1.02', '1.0.0', '', '', '', '', '', '');
insert into zx_busi_info_v values (1001, '0101', '中心门店', '中心店', 'B0101');

insert into zx_hd_note_print values
  (1001, 1, 0, 'select ''销售单号：''||billno from zx_sale_h_v where billid=''{入口参数}'''),
  (1001, 2, 0, 'select ''客户：''||customer||''  日期：''||to_char(billdate,''yyyy-mm-dd hh24:mi'') from zx_sale_h_v where billid=''{入口参数}'''),
  (1001, 3, 1, 'select goodsname||''  ''||qty||'' x ''||price||'' = ''||amount from zx_sale_d_v where billid=''{入口参数}'' order by dtlid'),
  (1001, 4, 0, 'select ''合计：''||amount from zx_sale_h_v where billid=''{入口参数}''');

insert into zx_goods_v values
  (1, '矿泉水', '3', '550ml', 2.00, '2024-01-05 09:30:00', 1001),
  (2, 'Tom''s 薯片', '1', '70g', 6.50, '2024-01-06 10:00:00', 1001),
  (3, '洗衣液', '2', '2kg', 39.90, '2024-02-01 14:20:00', 1001),
  (4, '全麦面包', '1', '400g', 12.80, '2024-03-12 08:15:00', 1001),
  (5, '绿茶', '3', '500ml', 3.50, '2024-03-15 16:45:00', 1001);
insert into zx_sale_day_v values
  ('2024-03-01', '0101', 35, 1280.50, 1001),
  ('2024-03-02', '0101', 42, 1566.00, 1001),
  ('2024-03-03', '0101', 28, 930.20, 1001);
insert into zx_sale_h_v values
  (1, 'XS2024030001', '0101', 'O''Brien 超市', '2024-03-01 10:12:00', 21.50, '首单', 1001),
  (2, 'XS2024030002', '0101', '散客', '2024-03-02 15:40:00', 52.70, '', 1001),
  (3, 'XS2024030003', '0101', '华联便利', '2024-03-03 09:05:00', 7.00, '会员价', 1001);
insert into zx_sale_d_v values
  (1, 1, 2, 'Tom''s 薯片', 1, 6.50, 6.50),
  (2, 1, 5, '绿茶', 2, 3.50, 7.00),
  (3, 1, 1, '矿泉水', 4, 2.00, 8.00),
  (4, 2, 3, '洗衣液', 1, 39.90, 39.90),
  (5, 2, 4, '全麦面包', 1, 12.80, 12.80),
  (6, 3, 5, '绿茶', 2, 3.50, 7.00);
insert into zx_sale_pay_v values
  (1, 1, '1', 21.50, '2024-03-01 10:13:00'),
  (2, 2, '2', 40.00, '2024-03-02 15:41:00'),
  (3, 2, '3', 12.70, '2024-03-02 15:42:00'),
  (4, 3, '1', 7.00, '2024-03-03 09:06:00');

-- FrmQuery's 存在于/不存在于 leave numbers in the list bare, which Oracle compares with a text
-- column through the column's number value (goodstype in (1,2)); these operators do the same here.
create function ora_eq(text, numeric) returns boolean language sql immutable as 'select $1::numeric = $2';
create function ora_ne(text, numeric) returns boolean language sql immutable as 'select $1::numeric <> $2';
create operator = (leftarg = text, rightarg = numeric, function = ora_eq);
create operator <> (leftarg = text, rightarg = numeric, function = ora_ne);

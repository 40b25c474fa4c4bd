-- 系统数据库 SysPerm.db。构建时用 sqlite3 由本文件生成在程序目录。
-- 读取它的代码:TaxRunning.Initial(软件设置)、TablesRemark.TableCache(表说明)、
-- TaxPerm(菜单权限与图标)、frmLogin(用户)、frmCurrentIssue(用户的企业与申报年月)。

-- 软件设置(SoftConfig / SoftConfigCollection,按 itemkey 查找)
create table categoryvalue (
    id varchar(40) primary key,
    categoryid varchar(40),
    parentid varchar(40),
    itemkey varchar(50),
    displayname varchar(100),
    itemvalue varchar(200),
    indexid int,
    sortcode varchar(20),
    remark varchar(200)
);
insert into categoryvalue values ('1', 'SoftConfig', null, 'VersionAreaNO', '版本区域号', '1', 1, '01', null);
insert into categoryvalue values ('2', 'SoftConfig', null, 'VersionNO', '程序版本号', '1.0.0', 2, '02', null);
insert into categoryvalue values ('3', 'SoftConfig', null, 'DB_VERSION', '数据库结构版本号', '1.0', 3, '03', null);
insert into categoryvalue values ('4', 'SoftConfig', null, 'URL_WebService', '升级服务网址', 'http://127.0.0.1:8090/', 4, '04', null);
-- 业务库产品ID中须含有的单位类型位;产品ID = 版本类型(和畅证券版系统 = 1) | 本值
insert into categoryvalue values ('5', 'SoftConfig', null, 'FOR_CORPORATION', '适用单位类型', '2', 5, '05', null);

-- 表说明(TablesRemark)
create table tablesremark (
    name varchar(50) primary key,
    alias varchar(100)
);
insert into tablesremark values ('dbversion', '数据库版本');

-- 列说明(ColsRemark):各业务表的列,由 Sky.Tax.Client 与 Sky.Tax.Extend.Client 的 db/*.SysPerm.sql 加入
create table colsremark (
    tablename varchar(50),
    name varchar(50),
    alias varchar(100),
    datatype varchar(30),
    isprimary int,
    ismustinput int,
    visible int,
    defaultvalue varchar(100),
    sortindex int,
    validateexpression varchar(200),
    validateexpressionremark varchar(200),
    primary key (tablename, name)
);

-- 用户
create table sysuser (
    userid varchar(20) primary key,
    usernamechs varchar(50),
    pwd varchar(50)
);
insert into sysuser values ('admin', '系统管理员', 'admin');

-- 用户所属的企业(海关企业代码)与当前申报年月
create table usr_config (
    userid varchar(20),
    hgqydm varchar(10),
    sbny varchar(6),
    primary key (userid, hgqydm)
);
insert into usr_config values ('admin', '0000000001', '202501');

-- 菜单权限(TaxPerm):menutype 为 MenuType 的值(-1 分组, 0 窗体, 1 模式窗体, 7 首页);
-- parentid 为上级的 permid;iconid 为图标 icon<N> 的编号
create table sysperm (
    id varchar(40) primary key,
    permid varchar(50) unique,
    parentid varchar(50),
    displayname varchar(100),
    menutype int,
    iconid int,
    assemblyfile varchar(100),
    classname varchar(200),
    arguments varchar(200),
    groupindex int,
    sortcode varchar(20),
    visible int,
    enabled int,
    remark varchar(200)
);
-- 用户的权限;系统管理员 admin 自动得到此后加入的每一项权限
create table usrperm (
    userid varchar(20),
    permid varchar(50),
    primary key (userid, permid)
);
create trigger sysperm_admin after insert on sysperm
begin
    insert into usrperm values ('admin', new.permid);
end;
insert into sysperm values ('1', 'frmStart', '', '首页', 7, 1, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.frmStart', '', 0, '00', 1, 1, null);
insert into sysperm values ('2', 'SJCJ', '', '数据采集', -1, 2, '', '', '', 1, '01', 1, 1, null);
insert into sysperm values ('3', 'SJCL', '', '数据处理', -1, 3, '', '', '', 2, '02', 1, 1, null);
insert into sysperm values ('4', 'SJCX', '', '数据查询', -1, 4, '', '', '', 3, '03', 1, 1, null);
insert into sysperm values ('5', 'SJFK', '', '数据反馈', -1, 5, '', '', '', 4, '04', 1, 1, null);
insert into sysperm values ('6', 'SysConfigs', '', '系统维护', -1, 6, '', '', '', 5, '05', 1, 1, null);
insert into sysperm values ('7', 'frmCurrentIssue', 'SysConfigs', '当前所属期', 1, 7, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SysConfigs.frmCurrentIssue', '', 5, '0501', 1, 1, null);


-- 业务数据库 TaxMaster.db。构建时用 sqlite3 由本文件生成在程序目录;
-- App.config 的 GlobalConnectionString 指向它。
-- 数据库版本(启动画面比对 DB_VERSION;产品ID = 版本类型 1 | 适用单位类型 2)
create table dbversion (
    dbv varchar(10),
    dbtime datetime,
    productid int
);
insert into dbversion values ('1.0', '2025-01-01 00:00:00', 3);

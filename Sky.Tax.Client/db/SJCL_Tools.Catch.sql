-- 采集库 Catch.db(程序配置 CatchGlobalConnectionString,SkySqlHelperFactory.GetSqlHelper() 打开它):
-- 海关数据采集程序按请求年月(sbny)、请求批次(pc)存入采集到的出口报关单;frmSC_QRMDTSJ 读取。
-- Sky.Startup_Single 的构建由本文件生成一个空的采集库。
create table ckbgd (
    sbny varchar(6),
    pc varchar(10),
    bgdh varchar(100),
    ckrq varchar(10),
    fob numeric(18,2)
);

-- 数据处理各窗体所用的表;由 Sky.Startup_Single 的构建在 DataView.TaxMaster.sql 之后执行。

-- 异动(Sky.Tax.SBSJSH 的 Tssh_yd):某申报表(tablename)中一条申报数据(sbny、pc、sbxh、hgqydm)某列(colname)的异动代码(yddm)
create table tssh_yd (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    tablename varchar(50),
    colname varchar(50),
    yddm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

-- 确认采集数据(frmSC_QRMDTSJ)写入单证请求表的 FOB 金额(采集库 ckbgd.fob,勾选 FOB 时减去分摊的运保佣)
alter table sc_tssb_dzqq add column fob numeric(18,2);

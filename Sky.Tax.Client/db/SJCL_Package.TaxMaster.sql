-- 数据处理(SJCL)的申报数据包:申报日志,及报文所含申报表的申报日期 zssbrq(FrmSJCLBase 的统计语句与
-- Package 申报时写入)。cxtime 以 1900- 开头表示未撤销;isfinally 为 1 的是同一报文批次表的最终申报。
create table bd_sb_log (
    permid int,
    sbny varchar(6),
    pc varchar(10),
    mappingtablename varchar(50),
    sbtime varchar(19),
    cxtime varchar(19),
    isfinally int
);

alter table dz_ckwtszm add column zssbrq varchar(19);
alter table dz_qtzmsq add column zssbrq varchar(19);
alter table sc_mdsb_mx add column zssbrq varchar(19);
alter table sc_tssb_mx add column zssbrq varchar(19);

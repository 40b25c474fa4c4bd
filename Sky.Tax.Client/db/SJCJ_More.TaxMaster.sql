-- 其余数据采集窗体的业务表;列为代码所称的列加各申报表共有的键与状态列

create table sc_bymdts_sbmx (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_bymdts_lljg (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_bymdts_stnx (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_bymdts_jjck (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_bymdts_yqhw (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table wm_bymdts_stnx (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_tssb_xthh_ts (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    bgdh varchar(100),
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_tssb_dzbq_cj0 (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_lslysfw_gjys_dzbq (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_lslysfw_gjys_dzqq (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_lslysfw_gjys_msmx (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_lslysfw_yfsj_dzbq (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_lslysfw_yfsj_msmx (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_lslysfw_yfsj_stnx (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table rdxx (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    nsrsbh varchar(20),
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

alter table wm_tssb_jh add column spdm varchar(20);
alter table wm_tssb_ck add column glh varchar(20);
alter table wm_tssb_jh add column glh varchar(20);
alter table sc_zcb_zb add column zcbbh varchar(30);
alter table sc_zcb_wtjg_gjycl add column zcbbh varchar(30);
alter table sc_tssb_dzbq add column ckfph varchar(30);
alter table sc_tssb_dzbq_cj add column ckfph_cj varchar(30);
alter table xx_bgd add column bgdh varchar(30);
alter table xx_bgd add column ckrq varchar(10);

-- 进区设备代码(Sky.Tax.Merchandise 的 Dm_jqsdq,ComboBox_JQSDQDM 的下拉查找):Dm_jqsdq 所读的列
create table dm_jqsdq (
    id varchar(40),
    spdm varchar(20),
    spmc varchar(100),
    dwdm varchar(10),
    dwmc varchar(20),
    sz varchar(10),
    tsl numeric(10,4),
    zssl varchar(20),
    bz varchar(200),
    blbz1 varchar(10),
    blbz2 varchar(10),
    blbz3 varchar(10),
    blbz4 varchar(10)
);

-- 补录对话框(frmSC_TSSB_HZBFB_SUB、frmWM_TSSB_HZB_SUB)的输入所称的列与表
alter table wm_tssb_hzb add column blzd1 varchar(100);
alter table wm_tssb_hzb add column blzd2 varchar(100);
alter table sc_tssb_hzbfb add column sqjz_mdtdje numeric(18,2);
alter table sc_tssb_hzbfb add column sqjz_bydkdje numeric(18,2);
alter table sc_tssb_hzbfb add column blzd1 varchar(100);
alter table sc_tssb_hzbfb add column blzd2 varchar(100);
alter table sc_tssb_hzbfb add column blzd3 varchar(100);
alter table sc_tssb_hzbfb add column blzd4 varchar(100);
create table sc_tssb_hzb (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    bz varchar(200),
    blzd1 varchar(100),
    blzd2 varchar(100),
    blzd3 varchar(100),
    blzd4 varchar(100),
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);


-- 扩展客户端(Sky.Tax.Extend.Client)数据整理、票据工具、数据管理与辅助工具的业务表;由 Sky.Startup_Single 的构建在 DataView.TaxMaster.sql 之后执行。

-- 开票金额审核规则(frmKPJESS;列为其表格各列)
create table kp_jess (
    id varchar(40) primary key,
    hzrq varchar(6),
    rule varchar(50),
    type varchar(20),
    spdm varchar(20),
    spmc varchar(100),
    cjr varchar(20)
);

-- 刮销记录(frmScratchedTicketProcess 系列、ScratchForm;ScratchCkbgd 的刮销号、刮销码与发票号)
create table invoicescratch (
    id varchar(40) primary key,
    bgd_id varchar(40),
    invoice varchar(30),
    scratchno varchar(30),
    scratchcode varchar(30),
    scratchtime varchar(20),
    adder varchar(20)
);

-- 特殊说明表(frmTSYJ_SC、frmTSYJ_WM;说明类型 tydm、发票类型 fplx,说明记在 bz)
create table sc_tsyj (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    tydm varchar(10),
    fplx varchar(10),
    bz varchar(200),
    delstatus int default 0,
    datastatus int default 0
);
create table wm_tsyj (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    tydm varchar(10),
    bz varchar(200),
    delstatus int default 0,
    datastatus int default 0
);

-- 外贸企业退税额统计(frmWM_TSETJ;汇总与明细表格的各列)
create table wm_tsetj (
    id varchar(40) primary key,
    jgh varchar(10),
    nsrsbh varchar(20),
    wmr varchar(100),
    hpmc varchar(100),
    sl numeric,
    clsj varchar(20),
    slshul numeric,
    jassjzzs numeric,
    jsjehj numeric,
    bz varchar(200),
    sbny varchar(6)
);

-- 扩展客户端(005)第二部分(issue 13)的业务表;由 017 的构建在 DataView.TaxMaster.sql 之后执行。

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

-- 数据处理各窗体的菜单权限与代码表;由 Sky.Startup_Single 的构建在 DataView.SysPerm.sql 之后执行。

-- 异动代码(SysBaseCodeEngineUtils.GetCollection<Dm_tssh_yd>,frmShowYDDM 与 frmYDLB 读取);代码由使用者维护
create table dm_tssh_yd (
    dm varchar(10) primary key,
    mc varchar(200)
);

-- 菜单:数据处理
insert into sysperm values ('450', 'frmYDLB', 'SJCL', '异动列表', 0, 3, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCL.frmYDLB', '', 2, '0245', 1, 1, null);
insert into sysperm values ('451', 'frmYDLBZY', 'SJCL', '异动列表转移', 0, 3, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.Tools.frmYDLBZY', '', 2, '0246', 1, 1, null);
insert into sysperm values ('452', 'frmSC_QRMDTSJ', 'SJCL', '申报数据提交', 0, 3, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCL.frmSC_QRMDTSJ', '', 2, '0247', 1, 1, null);
insert into sysperm values ('453', 'frmOldToNew', 'SJCL', '旧版本数据导入', 1, 3, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCL.frmOldToNew', '', 2, '0248', 1, 1, null);

-- 数据查询(SJCX)的综合查询、免税核销汇总表查询与数据统计的菜单权限;由 Sky.Startup_Single 的构建在 DataView.SysPerm.sql 之后执行。
insert into sysperm values ('600', 'frmIntegratedQuery', 'SJCX', '综合查询', 1, 4, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCX.frmIntegratedQuery', '', 1, '0300002', 1, 1, null);
insert into sysperm values ('602', 'FrmTaxSJTJ', 'SJCX', '数据统计', 0, 4, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.FrmTaxSJTJ', '', 1, '0300004', 1, 1, null);
insert into sysperm values ('601', 'frmXGM_MSHXHZB_Query', 'SJCX', '免税核销汇总表查询', 0, 4, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCX.frmXGM_MSHXHZB_Query', '', 1, '0300003', 1, 1, null);

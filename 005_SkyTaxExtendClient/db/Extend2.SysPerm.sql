-- 扩展客户端(005)第二部分(issue 13)的菜单权限;由 017 的构建在 DataView.SysPerm.sql 之后执行。
-- 菜单 id 900-999,挂在 Extend.SysPerm.sql 的"扩展功能"(Extend)下。

insert into sysperm values ('900', 'Extend_SJZL', 'Extend', '数据整理', -1, 6, '', '', '', 6, '0804', 1, 1, null);
insert into sysperm values ('901', 'Extend_PJ', 'Extend', '票据工具', -1, 6, '', '', '', 6, '0805', 1, 1, null);
insert into sysperm values ('902', 'Extend_SJGL', 'Extend', '数据管理', -1, 6, '', '', '', 6, '0806', 1, 1, null);
insert into sysperm values ('903', 'Extend_Tools', 'Extend', '辅助工具', -1, 6, '', '', '', 6, '0807', 1, 1, null);
insert into sysperm values ('960', 'frmComputeDuetime', 'Extend_Tools', '到期日计算', 1, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmComputeDuetime', '', 6, '0807001', 1, 1, null);
insert into sysperm values ('961', 'frmKPJESS', 'Extend_Tools', '开票金额审核规则', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmKPJESS', '', 6, '0807002', 1, 1, null);
insert into sysperm values ('950', 'frmRepairDB', 'Extend_SJGL', '数据库备份与修复', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmRepairDB', '', 6, '0806002', 1, 1, null);
insert into sysperm values ('951', 'frmPackageRestore', 'Extend_SJGL', '数据包恢复', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmPackageRestore', '', 6, '0806003', 1, 1, null);
insert into sysperm values ('910', 'frmHHCBCompute_QG', 'Extend_SJZL', '换汇成本季度计算', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmHHCBCompute_QG', '', 6, '0804001', 1, 1, null);
insert into sysperm values ('911', 'frmHHCBJS', 'Extend_SJZL', '换汇成本计算(按批次)', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmHHCBJS', 'ckbgd', 6, '0804002', 1, 1, null);
insert into sysperm values ('912', 'frmHHCBQG', 'Extend_SJZL', '换汇成本检查(按批次)', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmHHCBQG', 'ckbgd', 6, '0804003', 1, 1, null);
insert into sysperm values ('913', 'frmTSYS', 'Extend_SJZL', '退税预审数据', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmTSYS', 'ckbgd', 6, '0804004', 1, 1, null);
insert into sysperm values ('920', 'frmDZHD', 'Extend_SJZL', '对账核对', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmDZHD', '', 6, '0804010', 1, 1, null);
insert into sysperm values ('921', 'frmSync_HGSJ', 'Extend_SJZL', '海关数据同步', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmSync_HGSJ', '', 6, '0804011', 1, 1, null);

-- 海关数据服务(frmSync_HGSJ;stubs/customs_data_service.py)的地址
insert into categoryvalue values ('900', 'SoftConfig', null, 'URL_HGSJ', '海关数据服务网址', 'http://127.0.0.1:8092/', 900, '900', null);
-- 海关计量单位与币制代码(EportDecMapper 把报文中的代码译为名称)
insert into categoryvalue values ('901', 'JLDW', null, '007', '个', '007', 1, '01', null);
insert into categoryvalue values ('902', 'JLDW', null, '011', '件', '011', 2, '02', null);
insert into categoryvalue values ('903', 'JLDW', null, '025', '双', '025', 3, '03', null);
insert into categoryvalue values ('904', 'JLDW', null, '035', '千克', '035', 4, '04', null);
insert into categoryvalue values ('905', 'JLDW', null, '032', '米', '032', 5, '05', null);
insert into categoryvalue values ('906', 'BZ', null, '142', '人民币', '142', 1, '01', null);
insert into categoryvalue values ('907', 'BZ', null, '502', '美元', '502', 2, '02', null);
insert into categoryvalue values ('908', 'BZ', null, '300', '欧元', '300', 3, '03', null);
insert into sysperm values ('930', 'frm_PJ_FPCX', 'Extend_PJ', '发票查询', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.PJDY.frm_PJ_FPCX', '', 6, '0805001', 1, 1, null);
insert into sysperm values ('931', 'frm_FPDC', 'Extend_PJ', '发票数据导出导入', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.SJZL.frm_FPDC', '', 6, '0805002', 1, 1, null);
insert into sysperm values ('932', 'frm_FPSCBQ', 'Extend_PJ', '发票数据生成', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.SJZL.frm_FPSCBQ', '', 6, '0805003', 1, 1, null);
insert into sysperm values ('933', 'frm_GenerateXml', 'Extend_PJ', '生成备案XML', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.SJZL.frm_GenerateXml', '', 6, '0805004', 1, 1, null);
insert into sysperm values ('934', 'frm_SCLLJG', 'Extend_PJ', '生成来料加工数据', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.SJZL.frm_SCLLJG', '', 6, '0805005', 1, 1, null);
insert into sysperm values ('935', 'frm_SCMSCK', 'Extend_PJ', '生成免税出口数据', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.SJZL.frm_SCMSCK', '', 6, '0805006', 1, 1, null);

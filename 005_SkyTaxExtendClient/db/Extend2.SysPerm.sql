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

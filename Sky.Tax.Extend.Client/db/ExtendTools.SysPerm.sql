-- 扩展客户端(Sky.Tax.Extend.Client)数据整理、票据工具、数据管理与辅助工具的菜单权限;由 Sky.Startup_Single 的构建在 DataView.SysPerm.sql 之后执行。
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
insert into sysperm values ('940', 'frmScratchedTicketProcess', 'Extend_SJZL', '刮销处理', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmScratchedTicketProcess', '', 6, '0804020', 1, 1, null);
insert into sysperm values ('941', 'frmScratchedTicketProcess_DZQQ', 'Extend_SJZL', '单证齐全刮销', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmScratchedTicketProcess_DZQQ', '', 6, '0804021', 1, 1, null);
insert into sysperm values ('942', 'frmScratchedTicketProcess_Unscratch', 'Extend_SJZL', '取消刮销', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmScratchedTicketProcess_Unscratch', '', 6, '0804022', 1, 1, null);
insert into sysperm values ('943', 'frmYBZKJ_DZQQ', 'Extend_SJZL', '单证齐全刮销(按申报年月)', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmYBZKJ_DZQQ', '', 6, '0804023', 1, 1, null);
insert into sysperm values ('944', 'Extend_frmSC_TSSB_DZBQ_CJ0', 'Extend_SJZL', '单证不齐申请', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmSC_TSSB_DZBQ_CJ0', '', 6, '0804024', 1, 1, null);

-- 刮销窗体(ScratchForm 的派生窗体)按名称取用的 SQL
create table scratchsql (
    name varchar(50) primary key,
    sqltext varchar(2000)
);
insert into scratchsql values ('YBZKJ_TSSB_UnScratched_DZQQ', 'select c.id, c.ckfph, c.bgdh, c.ckrq, c.glh, c.spdm, c.spmc, c.cksl, c.mylaj from ckbgd c where c.sbny = @sbny and ifnull(c.bgdh, '''') <> '''' and not exists (select 1 from invoicescratch s where s.bgd_id = c.id) order by c.ckfph, c.spdm');
insert into scratchsql values ('YBZKJ_TSSB_Scratched_DZQQ', 'select c.ckfph, c.bgdh, c.ckrq, c.glh, c.spdm, c.spmc, c.cksl, c.mylaj, s.scratchno, s.scratchcode, s.scratchtime, s.adder from ckbgd c join invoicescratch s on s.bgd_id = c.id where c.sbny = @sbny and ifnull(c.bgdh, '''') <> '''' order by c.ckfph, c.spdm');
insert into scratchsql values ('YBZKJ_TSSB_NO_InsertData_DZQQ', 'insert into invoicescratch (id, bgd_id, invoice, scratchno, scratchcode, scratchtime, adder) values (@id, @bgd_id, @invoice, @scratchno, @scratchcode, @scratchtime, @adder)');
insert into scratchsql values ('TSSB_DZBQ_CJ0_UnApplied', 'select c.id, c.sbxh, c.ckfph, c.ckrq, c.glh, c.spdm, c.spmc, c.cksl, c.mylaj from ckbgd c where c.sbny = @sbny and ifnull(c.bgdh, '''') = '''' and not exists (select 1 from sc_tssb_dzbq_cj0 a where a.sbny = c.sbny and a.sbxh = c.sbxh) order by c.sbxh');
insert into scratchsql values ('TSSB_DZBQ_CJ0_Applied', 'select a.sbny, a.pc, a.sbxh, c.ckfph, c.spdm, c.spmc, c.mylaj from sc_tssb_dzbq_cj0 a left join ckbgd c on c.sbny = a.sbny and c.sbxh = a.sbxh where a.sbny = @sbny order by a.pc, a.sbxh');
insert into scratchsql values ('TSSB_DZBQ_CJ0_InsertData', 'insert into sc_tssb_dzbq_cj0 (sbny, pc, sbxh, hgqydm, delstatus, datastatus) values (@sbny, @pc, @sbxh, @hgqydm, ''0'', ''0'')');
insert into sysperm values ('952', 'frmSBSJGL', 'Extend_SJGL', '申报数据管理', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmSBSJGL', '', 6, '0806001', 1, 1, null);
insert into sysperm values ('970', 'frmTSYJ_SC', 'Extend_SJZL', '特殊说明表(生产企业)', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmTSYJ_SC', '', 6, '0804030', 1, 1, null);
insert into sysperm values ('971', 'frmTSYJ_WM', 'Extend_SJZL', '特殊说明表(外贸企业)', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmTSYJ_WM', '', 6, '0804031', 1, 1, null);
-- 特殊说明表的说明类型与发票类型
insert into categoryvalue values ('910', 'TSYJ_SC', null, '01', '视同自产货物', '01', 1, '01', null);
insert into categoryvalue values ('911', 'TSYJ_SC', null, '02', '进料加工复出口', '02', 2, '02', null);
insert into categoryvalue values ('912', 'TSYJ_SC', null, '99', '其他', '99', 3, '03', null);
insert into categoryvalue values ('913', 'TSYJ_WM', null, '01', '单证延期', '01', 1, '01', null);
insert into categoryvalue values ('914', 'TSYJ_WM', null, '02', '发票信息不符', '02', 2, '02', null);
insert into categoryvalue values ('915', 'TSYJ_WM', null, '99', '其他', '99', 3, '03', null);
insert into categoryvalue values ('916', 'FPLX', null, '01', '增值税专用发票', '01', 1, '01', null);
insert into categoryvalue values ('917', 'FPLX', null, '02', '海关进口增值税专用缴款书', '02', 2, '02', null);
insert into categoryvalue values ('918', 'FPLX', null, '03', '普通发票', '03', 3, '03', null);
insert into sysperm values ('972', 'frmWM_TSETJ', 'Extend_SJZL', '退税额统计(外贸企业)', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmWM_TSETJ', '', 6, '0804032', 1, 1, null);

-- 数据处理(SJCL)的申报数据包功能:生成、免抵退税申报、批量打包、撤销、清理。
-- 参数 arguments 为报文权限(ITaxZipInfo):"报文编号;表名,表名,...",报文编号为生成该报文的功能的 id,
-- 申报日志 bd_sb_log.permid 记下它,撤销功能用同一编号找到其申报。
insert into sysperm values ('301', 'frmGeneratePackage', 'SJCL', '生成申报数据', 0, 3, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCL.frmGeneratePackage', '301;dz_ckwtszm,dz_qtzmsq', 2, '0201', 1, 1, null);
insert into sysperm values ('302', 'frmMDSB', 'SJCL', '免抵退税申报', 0, 3, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCL.frmMDSB', '302;sc_mdsb_mx,sc_tssb_mx', 2, '0202', 1, 1, null);
insert into sysperm values ('303', 'frmBatchZip', 'SJCL', '批量打包申报数据', 1, 3, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.frmBatchZip', '', 2, '0203', 1, 1, null);
insert into sysperm values ('304', 'frmSBCX', 'SJCL', '申报撤销', 0, 3, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCL.frmSBCX', '301;dz_ckwtszm,dz_qtzmsq', 2, '0204', 1, 1, null);
insert into sysperm values ('305', 'frmMDCX', 'SJCL', '免抵退税申报撤销', 0, 3, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCL.frmMDCX', '302;sc_mdsb_mx,sc_tssb_mx', 2, '0205', 1, 1, null);
insert into sysperm values ('306', 'frmSBSJZC_Temp', 'SJCL', '申报数据清理-临时数据', 0, 3, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCL.frmSBSJZC_Temp', 'dz_ckwtszm,dz_qtzmsq,sc_mdsb_mx,sc_tssb_mx', 2, '0206', 1, 1, null);

-- 申报日志
insert into tablesremark values ('bd_sb_log', '申报日志');
insert into colsremark values ('bd_sb_log', 'permid', '报文编号', 'int', 0, 0, 1, '', 1, '', '');
insert into colsremark values ('bd_sb_log', 'sbny', '申报年月', 'yyyymm', 0, 0, 1, '', 2, '', '');
insert into colsremark values ('bd_sb_log', 'pc', '批次', 'varchar(10)', 0, 0, 1, '', 3, '', '');
insert into colsremark values ('bd_sb_log', 'mappingtablename', '申报表', 'varchar(50)', 0, 0, 1, '', 4, '', '');
insert into colsremark values ('bd_sb_log', 'sbtime', '申报时间', 'varchar(19)', 0, 0, 1, '', 5, '', '');
insert into colsremark values ('bd_sb_log', 'cxtime', '撤销时间', 'varchar(19)', 0, 0, 1, '', 6, '', '');
insert into colsremark values ('bd_sb_log', 'isfinally', '最终申报', 'int', 0, 0, 1, '', 7, '', '');

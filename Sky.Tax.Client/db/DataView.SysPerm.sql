-- 数据录入窗体(FrmDataView 的各子窗体)的表说明、列说明与菜单权限;由 Sky.Startup_Single 的构建在 SysPerm.sql 之后执行。
-- 列为代码中 ctr_表名__列名 控件所称的列,加各申报表共有的 sbny、pc、sbxh、hgqydm 与状态列 delstatus、datastatus;
-- 标题取代码中的标签与注释,没有时为列名。

insert into sysperm values ('101', 'SJCJ_DZ', 'SJCJ', 'DZ', -1, 2, '', '', '', 0, '0101', 1, 1, null);
insert into sysperm values ('102', 'SJCJ_SC', 'SJCJ', 'SC', -1, 2, '', '', '', 0, '0102', 1, 1, null);
insert into sysperm values ('103', 'SJCJ_WM', 'SJCJ', 'WM', -1, 2, '', '', '', 0, '0103', 1, 1, null);
insert into sysperm values ('104', 'SJCJ_XGM', 'SJCJ', 'XGM', -1, 2, '', '', '', 0, '0104', 1, 1, null);

-- frmBD_ZZSNSSB_SUB
insert into tablesremark values ('bd_zzsnssb_sub', 'frmBD_ZZSNSSB_SUB');
insert into colsremark values ('bd_zzsnssb_sub', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('bd_zzsnssb_sub', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('bd_zzsnssb_sub', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('bd_zzsnssb_sub', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('bd_zzsnssb_sub', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('bd_zzsnssb_sub', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('105', 'frmBD_ZZSNSSB_SUB', 'SJCJ', 'frmBD_ZZSNSSB_SUB', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmBD_ZZSNSSB_SUB', '', 1, '0100001', 1, 1, null);

-- frmDZ_BAHT_TSSB
insert into tablesremark values ('dz_baht_tssb', 'frmDZ_BAHT_TSSB');
insert into colsremark values ('dz_baht_tssb', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('dz_baht_tssb', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('dz_baht_tssb', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('dz_baht_tssb', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('dz_baht_tssb', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('dz_baht_tssb', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('106', 'frmDZ_BAHT_TSSB', 'SJCJ_DZ', 'frmDZ_BAHT_TSSB', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmDZ_BAHT_TSSB', '', 1, '0101001', 1, 1, null);

-- frmDZ_BBBGD
insert into tablesremark values ('dz_bbbgd', '变更报告单');
insert into colsremark values ('dz_bbbgd', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('dz_bbbgd', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('dz_bbbgd', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('dz_bbbgd', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('dz_bbbgd', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('dz_bbbgd', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('107', 'frmDZ_BBBGD', 'SJCJ_DZ', '变更报告单', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmDZ_BBBGD', '', 1, '0101002', 1, 1, null);

-- frmDZ_CKHWLWFQTMSSM
insert into tablesremark values ('dz_ckhwlwfqtmssm', '出口货物离岸价外贸免税说明');
insert into colsremark values ('dz_ckhwlwfqtmssm', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('dz_ckhwlwfqtmssm', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('dz_ckhwlwfqtmssm', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('dz_ckhwlwfqtmssm', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('dz_ckhwlwfqtmssm', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('dz_ckhwlwfqtmssm', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('108', 'frmDZ_CKHWLWFQTMSSM', 'SJCJ_DZ', '出口货物离岸价外贸免税说明', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmDZ_CKHWLWFQTMSSM', '', 1, '0101003', 1, 1, null);

-- frmDZ_CKQYXXCXSQ
insert into tablesremark values ('dz_ckqyxxcxsq', 'frmDZ_CKQYXXCXSQ');
insert into colsremark values ('dz_ckqyxxcxsq', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('dz_ckqyxxcxsq', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('dz_ckqyxxcxsq', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('dz_ckqyxxcxsq', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('dz_ckqyxxcxsq', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('dz_ckqyxxcxsq', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('109', 'frmDZ_CKQYXXCXSQ', 'SJCJ_DZ', 'frmDZ_CKQYXXCXSQ', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmDZ_CKQYXXCXSQ', '', 1, '0101004', 1, 1, null);

-- frmDZ_CKWTSZM
insert into tablesremark values ('dz_ckwtszm', '未收退税证明');
insert into colsremark values ('dz_ckwtszm', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('dz_ckwtszm', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('dz_ckwtszm', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('dz_ckwtszm', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('dz_ckwtszm', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('dz_ckwtszm', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('110', 'frmDZ_CKWTSZM', 'SJCJ_DZ', '未收退税证明', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmDZ_CKWTSZM', '', 1, '0101005', 1, 1, null);

-- frmDZ_HWTYYBJZM
insert into tablesremark values ('dz_hwtyybjzm', '分类报关提供货物同一要件证明');
insert into colsremark values ('dz_hwtyybjzm', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('dz_hwtyybjzm', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('dz_hwtyybjzm', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('dz_hwtyybjzm', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('dz_hwtyybjzm', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('dz_hwtyybjzm', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('111', 'frmDZ_HWTYYBJZM', 'SJCJ_DZ', '分类报关提供货物同一要件证明', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmDZ_HWTYYBJZM', '', 1, '0101006', 1, 1, null);

-- frmDZ_LLJG_MSHX
insert into tablesremark values ('dz_lljg_mshx', '零鲁征退税匹配结果');
insert into colsremark values ('dz_lljg_mshx', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('dz_lljg_mshx', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('dz_lljg_mshx', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('dz_lljg_mshx', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('dz_lljg_mshx', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('dz_lljg_mshx', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('112', 'frmDZ_LLJG_MSHX', 'SJCJ_DZ', '零鲁征退税匹配结果', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmDZ_LLJG_MSHX', '', 1, '0101007', 1, 1, null);

-- frmDZ_LLJG_SCBA
insert into tablesremark values ('dz_lljg_scba', 'frmDZ_LLJG_SCBA');
insert into colsremark values ('dz_lljg_scba', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('dz_lljg_scba', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('dz_lljg_scba', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('dz_lljg_scba', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('dz_lljg_scba', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('dz_lljg_scba', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('113', 'frmDZ_LLJG_SCBA', 'SJCJ_DZ', 'frmDZ_LLJG_SCBA', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmDZ_LLJG_SCBA', '', 1, '0101008', 1, 1, null);

-- frmDZ_LLJG_SCDJ
insert into tablesremark values ('dz_lljg_scdj', 'frmDZ_LLJG_SCDJ');
insert into colsremark values ('dz_lljg_scdj', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('dz_lljg_scdj', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('dz_lljg_scdj', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('dz_lljg_scdj', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('dz_lljg_scdj', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('dz_lljg_scdj', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('114', 'frmDZ_LLJG_SCDJ', 'SJCJ_DZ', 'frmDZ_LLJG_SCDJ', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmDZ_LLJG_SCDJ', '', 1, '0101009', 1, 1, null);

-- frmDZ_MSPJYQY_XSHWBA
insert into tablesremark values ('dz_mspjyqy_xshwba', 'frmDZ_MSPJYQY_XSHWBA');
insert into colsremark values ('dz_mspjyqy_xshwba', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('dz_mspjyqy_xshwba', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('dz_mspjyqy_xshwba', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('dz_mspjyqy_xshwba', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('dz_mspjyqy_xshwba', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('dz_mspjyqy_xshwba', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('115', 'frmDZ_MSPJYQY_XSHWBA', 'SJCJ_DZ', 'frmDZ_MSPJYQY_XSHWBA', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmDZ_MSPJYQY_XSHWBA', '', 1, '0101010', 1, 1, null);

-- frmDZ_PZZCB
insert into tablesremark values ('dz_pzzcb', 'frmDZ_PZZCB');
insert into colsremark values ('dz_pzzcb', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('dz_pzzcb', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('dz_pzzcb', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('dz_pzzcb', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('dz_pzzcb', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('dz_pzzcb', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('116', 'frmDZ_PZZCB', 'SJCJ_DZ', 'frmDZ_PZZCB', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmDZ_PZZCB', '', 1, '0101011', 1, 1, null);

-- frmDZ_QTZMSQ
insert into tablesremark values ('dz_qtzmsq', '其他证明申请');
insert into colsremark values ('dz_qtzmsq', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('dz_qtzmsq', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('dz_qtzmsq', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('dz_qtzmsq', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('dz_qtzmsq', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('dz_qtzmsq', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('117', 'frmDZ_QTZMSQ', 'SJCJ_DZ', '其他证明申请', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmDZ_QTZMSQ', '', 1, '0101012', 1, 1, null);

-- frmDZ_QYCHBA_WJQTMSQRS
insert into tablesremark values ('dz_qychba_wjqtmsqrs', 'frmDZ_QYCHBA_WJQTMSQRS');
insert into colsremark values ('dz_qychba_wjqtmsqrs', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('dz_qychba_wjqtmsqrs', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('dz_qychba_wjqtmsqrs', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('dz_qychba_wjqtmsqrs', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('dz_qychba_wjqtmsqrs', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('dz_qychba_wjqtmsqrs', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('118', 'frmDZ_QYCHBA_WJQTMSQRS', 'SJCJ_DZ', 'frmDZ_QYCHBA_WJQTMSQRS', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmDZ_QYCHBA_WJQTMSQRS', '', 1, '0101013', 1, 1, null);

-- frmDZ_QYFQMSQ_SBMX
insert into tablesremark values ('dz_qyfqmsq_sbmx', 'frmDZ_QYFQMSQ_SBMX');
insert into colsremark values ('dz_qyfqmsq_sbmx', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('dz_qyfqmsq_sbmx', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('dz_qyfqmsq_sbmx', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('dz_qyfqmsq_sbmx', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('dz_qyfqmsq_sbmx', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('dz_qyfqmsq_sbmx', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('119', 'frmDZ_QYFQMSQ_SBMX', 'SJCJ_DZ', 'frmDZ_QYFQMSQ_SBMX', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmDZ_QYFQMSQ_SBMX', '', 1, '0101014', 1, 1, null);

-- frmDZ_QYYJCKQK_SBMX
insert into tablesremark values ('dz_qyyjckqk_sbmx', '外贸企业预警出口情况查询');
insert into colsremark values ('dz_qyyjckqk_sbmx', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('dz_qyyjckqk_sbmx', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('dz_qyyjckqk_sbmx', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('dz_qyyjckqk_sbmx', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('dz_qyyjckqk_sbmx', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('dz_qyyjckqk_sbmx', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('120', 'frmDZ_QYYJCKQK_SBMX', 'SJCJ_DZ', '外贸企业预警出口情况查询', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmDZ_QYYJCKQK_SBMX', '', 1, '0101015', 1, 1, null);

-- frmDZ_SPDMTZ_SBB
insert into tablesremark values ('dz_spdmtz_sbb', '商品代码调整申报表');
insert into colsremark values ('dz_spdmtz_sbb', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('dz_spdmtz_sbb', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('dz_spdmtz_sbb', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('dz_spdmtz_sbb', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('dz_spdmtz_sbb', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('dz_spdmtz_sbb', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('121', 'frmDZ_SPDMTZ_SBB', 'SJCJ_DZ', '商品代码调整申报表', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmDZ_SPDMTZ_SBB', '', 1, '0101016', 1, 1, null);

-- frmDZ_TMSWXXSB
insert into tablesremark values ('dz_tmswxxsb', '淘汰设备税务信息申报');
insert into colsremark values ('dz_tmswxxsb', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('dz_tmswxxsb', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('dz_tmswxxsb', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('dz_tmswxxsb', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('dz_tmswxxsb', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('dz_tmswxxsb', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('122', 'frmDZ_TMSWXXSB', 'SJCJ_DZ', '淘汰设备税务信息申报', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmDZ_TMSWXXSB', '', 1, '0101017', 1, 1, null);

-- frmDZ_TXXXSQ
insert into tablesremark values ('dz_txxxsq', '退（免）税系统、征管系统相关信息申请');
insert into colsremark values ('dz_txxxsq', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('dz_txxxsq', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('dz_txxxsq', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('dz_txxxsq', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('dz_txxxsq', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('dz_txxxsq', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('123', 'frmDZ_TXXXSQ', 'SJCJ_DZ', '退（免）税系统、征管系统相关信息申请', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmDZ_TXXXSQ', '', 1, '0101018', 1, 1, null);

-- frmDZ_WSTZ_XMQRS
insert into tablesremark values ('dz_wstz_xmqrs', '投资项目确认书查询');
insert into colsremark values ('dz_wstz_xmqrs', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('dz_wstz_xmqrs', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('dz_wstz_xmqrs', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('dz_wstz_xmqrs', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('dz_wstz_xmqrs', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('dz_wstz_xmqrs', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('124', 'frmDZ_WSTZ_XMQRS', 'SJCJ_DZ', '投资项目确认书查询', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmDZ_WSTZ_XMQRS', '', 1, '0101019', 1, 1, null);

-- frmDZ_YQSBBA
insert into tablesremark values ('dz_yqsbba', '延期申报备案');
insert into colsremark values ('dz_yqsbba', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('dz_yqsbba', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('dz_yqsbba', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('dz_yqsbba', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('dz_yqsbba', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('dz_yqsbba', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('125', 'frmDZ_YQSBBA', 'SJCJ_DZ', '延期申报备案', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmDZ_YQSBBA', '', 1, '0101020', 1, 1, null);

-- frmDZ_YSQHXD
insert into tablesremark values ('dz_ysqhxd', 'frmDZ_YSQHXD');
insert into colsremark values ('dz_ysqhxd', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('dz_ysqhxd', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('dz_ysqhxd', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('dz_ysqhxd', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('dz_ysqhxd', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('dz_ysqhxd', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('126', 'frmDZ_YSQHXD', 'SJCJ_DZ', 'frmDZ_YSQHXD', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmDZ_YSQHXD', '', 1, '0101021', 1, 1, null);

-- frmDZ_YXZLSB
insert into tablesremark values ('dz_yxzlsb', '优先走流申报数据');
insert into colsremark values ('dz_yxzlsb', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('dz_yxzlsb', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('dz_yxzlsb', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('dz_yxzlsb', 'dzzl', 'dzzl', 'varchar(100)', 0, 0, 1, '', 4, '', '');
insert into colsremark values ('dz_yxzlsb', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 5, '', '');
insert into colsremark values ('dz_yxzlsb', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 6, '', '');
insert into colsremark values ('dz_yxzlsb', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 7, '', '');
insert into sysperm values ('127', 'frmDZ_YXZLSB', 'SJCJ_DZ', '优先走流申报数据', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmDZ_YXZLSB', '', 1, '0101022', 1, 1, null);

-- frmLAJ_CYYYSB
insert into tablesremark values ('laj_cyyysb', '长江黄河经济带发展专项中央财政奖补资金申报表');
insert into colsremark values ('laj_cyyysb', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('laj_cyyysb', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('laj_cyyysb', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('laj_cyyysb', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('laj_cyyysb', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('laj_cyyysb', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('128', 'frmLAJ_CYYYSB', 'SJCJ', '长江黄河经济带发展专项中央财政奖补资金申报表', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmLAJ_CYYYSB', '', 1, '0100002', 1, 1, null);

-- frmLAJ_CYYYSB_WMMS
insert into tablesremark values ('laj_cyyysb_wmms', 'frmLAJ_CYYYSB_WMMS');
insert into colsremark values ('laj_cyyysb_wmms', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('laj_cyyysb_wmms', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('laj_cyyysb_wmms', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('laj_cyyysb_wmms', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('laj_cyyysb_wmms', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('laj_cyyysb_wmms', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('129', 'frmLAJ_CYYYSB_WMMS', 'SJCJ', 'frmLAJ_CYYYSB_WMMS', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmLAJ_CYYYSB_WMMS', '', 1, '0100003', 1, 1, null);

-- frmLAJ_CYYYSB_WMTS
insert into tablesremark values ('laj_cyyysb_wmts', '长江黄河经济带发展专项中央财政奖补资金申报表(外贸)');
insert into colsremark values ('laj_cyyysb_wmts', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('laj_cyyysb_wmts', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('laj_cyyysb_wmts', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('laj_cyyysb_wmts', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('laj_cyyysb_wmts', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('laj_cyyysb_wmts', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('130', 'frmLAJ_CYYYSB_WMTS', 'SJCJ', '长江黄河经济带发展专项中央财政奖补资金申报表(外贸)', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmLAJ_CYYYSB_WMTS', '', 1, '0100004', 1, 1, null);

-- frmQYJYQK_CKHWBADZ
insert into tablesremark values ('qyjyqk_ckhwbadz', 'frmQYJYQK_CKHWBADZ');
insert into colsremark values ('qyjyqk_ckhwbadz', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('qyjyqk_ckhwbadz', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('qyjyqk_ckhwbadz', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('qyjyqk_ckhwbadz', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('qyjyqk_ckhwbadz', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('qyjyqk_ckhwbadz', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('131', 'frmQYJYQK_CKHWBADZ', 'SJCJ', 'frmQYJYQK_CKHWBADZ', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmQYJYQK_CKHWBADZ', '', 1, '0100005', 1, 1, null);

-- frmQYJYQK_SDCKTSK
insert into tablesremark values ('qyjyqk_sdcktsk', 'frmQYJYQK_SDCKTSK');
insert into colsremark values ('qyjyqk_sdcktsk', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('qyjyqk_sdcktsk', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('qyjyqk_sdcktsk', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('qyjyqk_sdcktsk', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('qyjyqk_sdcktsk', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('qyjyqk_sdcktsk', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('132', 'frmQYJYQK_SDCKTSK', 'SJCJ', 'frmQYJYQK_SDCKTSK', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmQYJYQK_SDCKTSK', '', 1, '0100006', 1, 1, null);

-- frmSC_GJZYHW_SBMX
insert into tablesremark values ('sc_gjzyhw_sbmx', 'frmSC_GJZYHW_SBMX');
insert into colsremark values ('sc_gjzyhw_sbmx', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_gjzyhw_sbmx', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_gjzyhw_sbmx', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_gjzyhw_sbmx', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_gjzyhw_sbmx', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_gjzyhw_sbmx', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('133', 'frmSC_GJZYHW_SBMX', 'SJCJ_SC', 'frmSC_GJZYHW_SBMX', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_GJZYHW_SBMX', '', 1, '0102001', 1, 1, null);

-- frmSC_JLJG_DKMX
insert into tablesremark values ('sc_jljg_dkmx', 'frmSC_JLJG_DKMX');
insert into colsremark values ('sc_jljg_dkmx', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_jljg_dkmx', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_jljg_dkmx', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_jljg_dkmx', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_jljg_dkmx', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_jljg_dkmx', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('134', 'frmSC_JLJG_DKMX', 'SJCJ_SC', 'frmSC_JLJG_DKMX', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_JLJG_DKMX', '', 1, '0102002', 1, 1, null);

-- frmSC_JLJG_JKBGDTZ
insert into tablesremark values ('sc_jljg_jkbgdtz', '进口货物报关单明细');
insert into colsremark values ('sc_jljg_jkbgdtz', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_jljg_jkbgdtz', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_jljg_jkbgdtz', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_jljg_jkbgdtz', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_jljg_jkbgdtz', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_jljg_jkbgdtz', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('135', 'frmSC_JLJG_JKBGDTZ', 'SJCJ_SC', '进口货物报关单明细', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_JLJG_JKBGDTZ', '', 1, '0102003', 1, 1, null);

-- frmSC_JLJG_LJMX
insert into tablesremark values ('sc_jljg_ljmx', 'frmSC_JLJG_LJMX');
insert into colsremark values ('sc_jljg_ljmx', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_jljg_ljmx', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_jljg_ljmx', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_jljg_ljmx', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_jljg_ljmx', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_jljg_ljmx', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('136', 'frmSC_JLJG_LJMX', 'SJCJ_SC', 'frmSC_JLJG_LJMX', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_JLJG_LJMX', '', 1, '0102004', 1, 1, null);

-- frmSC_JLJG_MSSQ
insert into tablesremark values ('sc_jljg_mssq', 'frmSC_JLJG_MSSQ');
insert into colsremark values ('sc_jljg_mssq', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_jljg_mssq', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_jljg_mssq', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_jljg_mssq', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_jljg_mssq', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_jljg_mssq', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('137', 'frmSC_JLJG_MSSQ', 'SJCJ_SC', 'frmSC_JLJG_MSSQ', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_JLJG_MSSQ', '', 1, '0102005', 1, 1, null);

-- frmSC_JLJG_NDJHFPL
insert into tablesremark values ('sc_jljg_ndjhfpl', 'frmSC_JLJG_NDJHFPL');
insert into colsremark values ('sc_jljg_ndjhfpl', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_jljg_ndjhfpl', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_jljg_ndjhfpl', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_jljg_ndjhfpl', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_jljg_ndjhfpl', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_jljg_ndjhfpl', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('138', 'frmSC_JLJG_NDJHFPL', 'SJCJ_SC', 'frmSC_JLJG_NDJHFPL', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_JLJG_NDJHFPL', '', 1, '0102006', 1, 1, null);

-- frmSC_JLJG_SCDJ
insert into tablesremark values ('sc_jljg_scdj', 'frmSC_JLJG_SCDJ');
insert into colsremark values ('sc_jljg_scdj', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_jljg_scdj', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_jljg_scdj', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_jljg_scdj', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_jljg_scdj', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_jljg_scdj', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('139', 'frmSC_JLJG_SCDJ', 'SJCJ_SC', 'frmSC_JLJG_SCDJ', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_JLJG_SCDJ', '', 1, '0102007', 1, 1, null);

-- frmSC_JLJG_SCHX
insert into tablesremark values ('sc_jljg_schx', 'frmSC_JLJG_SCHX');
insert into colsremark values ('sc_jljg_schx', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_jljg_schx', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_jljg_schx', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_jljg_schx', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_jljg_schx', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_jljg_schx', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('140', 'frmSC_JLJG_SCHX', 'SJCJ_SC', 'frmSC_JLJG_SCHX', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_JLJG_SCHX', '', 1, '0102008', 1, 1, null);

-- frmSC_JLJG_SJFPL
insert into tablesremark values ('sc_jljg_sjfpl', '申报-进项匹配导出申报文件');
insert into colsremark values ('sc_jljg_sjfpl', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_jljg_sjfpl', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_jljg_sjfpl', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_jljg_sjfpl', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_jljg_sjfpl', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_jljg_sjfpl', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('141', 'frmSC_JLJG_SJFPL', 'SJCJ_SC', '申报-进项匹配导出申报文件', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_JLJG_SJFPL', '', 1, '0102009', 1, 1, null);

-- frmSC_JLJG_SJFPLTZ
insert into tablesremark values ('sc_jljg_sjfpltz', '申报-进项调整导出申报文件');
insert into colsremark values ('sc_jljg_sjfpltz', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_jljg_sjfpltz', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_jljg_sjfpltz', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_jljg_sjfpltz', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_jljg_sjfpltz', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_jljg_sjfpltz', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('142', 'frmSC_JLJG_SJFPLTZ', 'SJCJ_SC', '申报-进项调整导出申报文件', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_JLJG_SJFPLTZ', '', 1, '0102010', 1, 1, null);

-- frmSC_LSLYSFW_YSSJ_SKMX
insert into tablesremark values ('sc_lslysfw_yssj_skmx', '历史录用物流服务实现数据审核明细');
insert into colsremark values ('sc_lslysfw_yssj_skmx', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_lslysfw_yssj_skmx', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_lslysfw_yssj_skmx', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_lslysfw_yssj_skmx', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_lslysfw_yssj_skmx', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_lslysfw_yssj_skmx', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('143', 'frmSC_LSLYSFW_YSSJ_SKMX', 'SJCJ_SC', '历史录用物流服务实现数据审核明细', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_LSLYSFW_YSSJ_SKMX', '', 1, '0102011', 1, 1, null);

-- frmSC_MDSB_MX
insert into tablesremark values ('sc_mdsb_mx', '免抵库申报明细');
insert into colsremark values ('sc_mdsb_mx', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_mdsb_mx', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_mdsb_mx', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_mdsb_mx', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_mdsb_mx', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_mdsb_mx', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('144', 'frmSC_MDSB_MX', 'SJCJ_SC', '免抵库申报明细', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_MDSB_MX', '', 1, '0102012', 1, 1, null);

-- frmSC_QY_CKBNSHSBB
insert into tablesremark values ('sc_qy_ckbnshsbb', '外贸企业出口收汇情况表');
insert into colsremark values ('sc_qy_ckbnshsbb', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_qy_ckbnshsbb', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_qy_ckbnshsbb', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_qy_ckbnshsbb', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_qy_ckbnshsbb', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_qy_ckbnshsbb', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('145', 'frmSC_QY_CKBNSHSBB', 'SJCJ_SC', '外贸企业出口收汇情况表', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_QY_CKBNSHSBB', '', 1, '0102013', 1, 1, null);

-- frmSC_QY_CKSHSBB
insert into tablesremark values ('sc_qy_ckshsbb', '外贸企业出口收汇情况表');
insert into colsremark values ('sc_qy_ckshsbb', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_qy_ckshsbb', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_qy_ckshsbb', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_qy_ckshsbb', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_qy_ckshsbb', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_qy_ckshsbb', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('146', 'frmSC_QY_CKSHSBB', 'SJCJ_SC', '外贸企业出口收汇情况表', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_QY_CKSHSBB', '', 1, '0102014', 1, 1, null);

-- frmSC_STCKYXZL
insert into tablesremark values ('sc_stckyxzl', 'frmSC_STCKYXZL');
insert into colsremark values ('sc_stckyxzl', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_stckyxzl', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_stckyxzl', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_stckyxzl', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_stckyxzl', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_stckyxzl', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('147', 'frmSC_STCKYXZL', 'SJCJ_SC', 'frmSC_STCKYXZL', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_STCKYXZL', '', 1, '0102015', 1, 1, null);

-- frmSC_STJLJG_MSZM
insert into tablesremark values ('sc_stjljg_mszm', '加工企业免税接收货物');
insert into colsremark values ('sc_stjljg_mszm', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_stjljg_mszm', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_stjljg_mszm', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_stjljg_mszm', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_stjljg_mszm', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_stjljg_mszm', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('148', 'frmSC_STJLJG_MSZM', 'SJCJ_SC', '加工企业免税接收货物', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_STJLJG_MSZM', '', 1, '0102016', 1, 1, null);

-- frmSC_TSSB_DZBQ
insert into tablesremark values ('sc_tssb_dzbq', '实体单证单表补录');
insert into colsremark values ('sc_tssb_dzbq', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_tssb_dzbq', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_tssb_dzbq', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_tssb_dzbq', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_tssb_dzbq', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_tssb_dzbq', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('149', 'frmSC_TSSB_DZBQ', 'SJCJ_SC', '实体单证单表补录', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_TSSB_DZBQ', '', 1, '0102017', 1, 1, null);

-- frmSC_TSSB_DZBQ_CJ
insert into tablesremark values ('sc_tssb_dzbq_cj', 'frmSC_TSSB_DZBQ_CJ');
insert into colsremark values ('sc_tssb_dzbq_cj', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_tssb_dzbq_cj', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_tssb_dzbq_cj', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_tssb_dzbq_cj', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_tssb_dzbq_cj', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_tssb_dzbq_cj', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('150', 'frmSC_TSSB_DZBQ_CJ', 'SJCJ_SC', 'frmSC_TSSB_DZBQ_CJ', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_TSSB_DZBQ_CJ', '', 1, '0102018', 1, 1, null);

-- frmSC_TSSB_DZBQ_CJ0_LIST
insert into tablesremark values ('sc_tssb_dzbq_cj0_list', 'frmSC_TSSB_DZBQ_CJ0_LIST');
insert into colsremark values ('sc_tssb_dzbq_cj0_list', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_tssb_dzbq_cj0_list', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_tssb_dzbq_cj0_list', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_tssb_dzbq_cj0_list', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_tssb_dzbq_cj0_list', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_tssb_dzbq_cj0_list', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('151', 'frmSC_TSSB_DZBQ_CJ0_LIST', 'SJCJ_SC', 'frmSC_TSSB_DZBQ_CJ0_LIST', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_TSSB_DZBQ_CJ0_LIST', '', 1, '0102019', 1, 1, null);

-- frmSC_TSSB_DZQQ
insert into tablesremark values ('sc_tssb_dzqq', 'frmSC_TSSB_DZQQ');
insert into colsremark values ('sc_tssb_dzqq', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_tssb_dzqq', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_tssb_dzqq', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_tssb_dzqq', 'bgdh', 'bgdh', 'varchar(100)', 0, 0, 1, '', 4, '', '');
insert into colsremark values ('sc_tssb_dzqq', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 5, '', '');
insert into colsremark values ('sc_tssb_dzqq', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 6, '', '');
insert into colsremark values ('sc_tssb_dzqq', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 7, '', '');
insert into sysperm values ('152', 'frmSC_TSSB_DZQQ', 'SJCJ_SC', 'frmSC_TSSB_DZQQ', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_TSSB_DZQQ', '', 1, '0102020', 1, 1, null);

-- frmSC_TSSB_DZQQ_CJ
insert into tablesremark values ('sc_tssb_dzqq_cj', '出口退(免)税申报');
insert into colsremark values ('sc_tssb_dzqq_cj', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_tssb_dzqq_cj', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_tssb_dzqq_cj', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_tssb_dzqq_cj', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_tssb_dzqq_cj', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_tssb_dzqq_cj', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('153', 'frmSC_TSSB_DZQQ_CJ', 'SJCJ_SC', '出口退(免)税申报', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_TSSB_DZQQ_CJ', '', 1, '0102021', 1, 1, null);

-- frmSC_TSSB_DZQQ_SQ_LIST
insert into tablesremark values ('sc_tssb_dzqq_sq_list', '出口退（免）税申报');
insert into colsremark values ('sc_tssb_dzqq_sq_list', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_tssb_dzqq_sq_list', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_tssb_dzqq_sq_list', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_tssb_dzqq_sq_list', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_tssb_dzqq_sq_list', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_tssb_dzqq_sq_list', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('154', 'frmSC_TSSB_DZQQ_SQ_LIST', 'SJCJ_SC', '出口退（免）税申报', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_TSSB_DZQQ_SQ_LIST', '', 1, '0102022', 1, 1, null);

-- frmSC_TSSB_HZBFB
insert into tablesremark values ('sc_tssb_hzbfb', '退税申报一览表_分部');
insert into colsremark values ('sc_tssb_hzbfb', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'sk_ssq_jsrq', 'sk_ssq_jsrq', 'date', 0, 0, 1, '', 4, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'sk_ssq_qsrq', 'sk_ssq_qsrq', 'date', 0, 0, 1, '', 5, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'dzbq_zs', 'dzbq_zs', 'int', 0, 0, 1, '', 6, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'dzbq_jls', 'dzbq_jls', 'int', 0, 0, 1, '', 7, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'dzqq_zs', 'dzqq_zs', 'int', 0, 0, 1, '', 8, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'dzqq_jls', 'dzqq_jls', 'int', 0, 0, 1, '', 9, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'ysfw_gjys_zs', 'ysfw_gjys_zs', 'int', 0, 0, 1, '', 10, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'ysfw_gjys_jls', 'ysfw_gjys_jls', 'int', 0, 0, 1, '', 11, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'ysfw_yfsj_zs', 'ysfw_yfsj_zs', 'int', 0, 0, 1, '', 12, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'ysfw_yfsj_jls', 'ysfw_yfsj_jls', 'int', 0, 0, 1, '', 13, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'ysfw_yfsjsqmx_zs', 'ysfw_yfsjsqmx_zs', 'int', 0, 0, 1, '', 14, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'ysfw_yfsjsqmx_jls', 'ysfw_yfsjsqmx_jls', 'int', 0, 0, 1, '', 15, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'ckfp_zs', 'ckfp_zs', 'int', 0, 0, 1, '', 16, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'ckfp_cke', 'ckfp_cke', 'numeric(18,2)', 0, 0, 1, '', 17, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'ckbgd_zs', 'ckbgd_zs', 'int', 0, 0, 1, '', 18, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'dlckzm_zs', 'dlckzm_zs', 'int', 0, 0, 1, '', 19, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'shhxd_zs', 'shhxd_zs', 'int', 0, 0, 1, '', 20, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'yqshzm_zs', 'yqshzm_zs', 'int', 0, 0, 1, '', 21, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'qtpz_zs', 'qtpz_zs', 'int', 0, 0, 1, '', 22, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'ysfw_htdjz_zs', 'ysfw_htdjz_zs', 'int', 0, 0, 1, '', 23, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'ysfw_ht_fs', 'ysfw_ht_fs', 'int', 0, 0, 1, '', 24, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'ysfw_yfsj_fp_zs', 'ysfw_yfsj_fp_zs', 'int', 0, 0, 1, '', 25, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'ysfw_yfsj_skpz_zs', 'ysfw_yfsj_skpz_zs', 'int', 0, 0, 1, '', 26, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'jljglj_zs', 'jljglj_zs', 'int', 0, 0, 1, '', 27, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'jljglj_jls', 'jljglj_jls', 'int', 0, 0, 1, '', 28, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'jljgsc_zs', 'jljgsc_zs', 'int', 0, 0, 1, '', 29, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'jljgsc_jls', 'jljgsc_jls', 'int', 0, 0, 1, '', 30, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'jljghx_zs', 'jljghx_zs', 'int', 0, 0, 1, '', 31, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'jljghx_jls', 'jljghx_jls', 'int', 0, 0, 1, '', 32, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'jljg_bsjk_zs', 'jljg_bsjk_zs', 'int', 0, 0, 1, '', 33, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'jljg_bsjk_jls', 'jljg_bsjk_jls', 'int', 0, 0, 1, '', 34, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'jljg_gnms_fs', 'jljg_gnms_fs', 'int', 0, 0, 1, '', 35, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'jljg_gnms_jls', 'jljg_gnms_jls', 'int', 0, 0, 1, '', 36, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'jljgjke', 'jljgjke', 'numeric(18,2)', 0, 0, 1, '', 37, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'jkbgd_zs', 'jkbgd_zs', 'int', 0, 0, 1, '', 38, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'dljkbgd_zs', 'dljkbgd_zs', 'int', 0, 0, 1, '', 39, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'dq_shytse', 'dq_shytse', 'numeric(18,2)', 0, 0, 1, '', 40, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'dq_shytse_lj', 'dq_shytse_lj', 'numeric(18,2)', 0, 0, 1, '', 41, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'sbrq', 'sbrq', 'date', 0, 0, 1, '', 42, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'bz', '备注', 'varchar(200)', 0, 0, 1, '', 43, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'hgqymc', 'hgqymc', 'varchar(100)', 0, 0, 1, '', 44, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 1, '', 45, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'nsrsbh', '纳税人识别号', 'varchar(20)', 0, 0, 1, '', 46, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 47, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 48, '', '');
insert into sysperm values ('155', 'frmSC_TSSB_HZBFB', 'SJCJ_SC', '退税申报一览表_分部', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_TSSB_HZBFB', '', 1, '0102023', 1, 1, null);

-- frmSC_TSSB_MX
insert into tablesremark values ('sc_tssb_mx', 'frmSC_TSSB_MX');
insert into colsremark values ('sc_tssb_mx', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_tssb_mx', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_tssb_mx', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_tssb_mx', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_tssb_mx', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_tssb_mx', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('156', 'frmSC_TSSB_MX', 'SJCJ_SC', 'frmSC_TSSB_MX', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_TSSB_MX', '', 1, '0102024', 1, 1, null);

-- frmSC_TSSB_TSMX
insert into tablesremark values ('sc_tssb_tsmx', '申报-明细');
insert into colsremark values ('sc_tssb_tsmx', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_tssb_tsmx', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_tssb_tsmx', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_tssb_tsmx', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_tssb_tsmx', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_tssb_tsmx', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('157', 'frmSC_TSSB_TSMX', 'SJCJ_SC', '申报-明细', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_TSSB_TSMX', '', 1, '0102025', 1, 1, null);

-- frmSC_TSSB_XTHHFB
insert into tablesremark values ('sc_tssb_xthhfb', '汇总表修订');
insert into colsremark values ('sc_tssb_xthhfb', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_tssb_xthhfb', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_tssb_xthhfb', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_tssb_xthhfb', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_tssb_xthhfb', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_tssb_xthhfb', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('158', 'frmSC_TSSB_XTHHFB', 'SJCJ_SC', '汇总表修订', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_TSSB_XTHHFB', '', 1, '0102026', 1, 1, null);

-- frmSC_TSSB_XTHH_MS
insert into tablesremark values ('sc_tssb_xthh_ms', '卷烟消费税申报表');
insert into colsremark values ('sc_tssb_xthh_ms', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_tssb_xthh_ms', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_tssb_xthh_ms', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_tssb_xthh_ms', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_tssb_xthh_ms', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_tssb_xthh_ms', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('159', 'frmSC_TSSB_XTHH_MS', 'SJCJ_SC', '卷烟消费税申报表', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_TSSB_XTHH_MS', '', 1, '0102027', 1, 1, null);

-- frmSC_TSSB_YBYKJ
insert into tablesremark values ('sc_tssb_ybykj', 'frmSC_TSSB_YBYKJ');
insert into colsremark values ('sc_tssb_ybykj', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_tssb_ybykj', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_tssb_ybykj', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_tssb_ybykj', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_tssb_ybykj', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_tssb_ybykj', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('160', 'frmSC_TSSB_YBYKJ', 'SJCJ_SC', 'frmSC_TSSB_YBYKJ', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_TSSB_YBYKJ', '', 1, '0102028', 1, 1, null);

-- frmSC_TSSB_YBYTZ
insert into tablesremark values ('sc_tssb_ybytz', '申报-一般原则');
insert into colsremark values ('sc_tssb_ybytz', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_tssb_ybytz', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_tssb_ybytz', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_tssb_ybytz', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_tssb_ybytz', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_tssb_ybytz', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('161', 'frmSC_TSSB_YBYTZ', 'SJCJ_SC', '申报-一般原则', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_TSSB_YBYTZ', '', 1, '0102029', 1, 1, null);

-- frmSC_ZBXM_SBQD
insert into tablesremark values ('sc_zbxm_sbqd', '指标项目申报清单');
insert into colsremark values ('sc_zbxm_sbqd', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_zbxm_sbqd', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_zbxm_sbqd', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_zbxm_sbqd', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_zbxm_sbqd', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_zbxm_sbqd', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('162', 'frmSC_ZBXM_SBQD', 'SJCJ_SC', '指标项目申报清单', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_ZBXM_SBQD', '', 1, '0102030', 1, 1, null);

-- frmSC_ZCB_WGSP
insert into tablesremark values ('sc_zcb_wgsp', 'frmSC_ZCB_WGSP');
insert into colsremark values ('sc_zcb_wgsp', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_zcb_wgsp', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_zcb_wgsp', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_zcb_wgsp', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_zcb_wgsp', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_zcb_wgsp', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('163', 'frmSC_ZCB_WGSP', 'SJCJ_SC', 'frmSC_ZCB_WGSP', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_ZCB_WGSP', '', 1, '0102031', 1, 1, null);

-- frmSC_ZCB_ZB
insert into tablesremark values ('sc_zcb_zb', 'frmSC_ZCB_ZB');
insert into colsremark values ('sc_zcb_zb', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_zcb_zb', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_zcb_zb', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_zcb_zb', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_zcb_zb', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_zcb_zb', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('164', 'frmSC_ZCB_ZB', 'SJCJ_SC', 'frmSC_ZCB_ZB', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_ZCB_ZB', '', 1, '0102032', 1, 1, null);

-- frmTMS_PZZCB
insert into tablesremark values ('tms_pzzcb', 'frmTMS_PZZCB');
insert into colsremark values ('tms_pzzcb', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('tms_pzzcb', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('tms_pzzcb', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('tms_pzzcb', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('tms_pzzcb', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('tms_pzzcb', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('165', 'frmTMS_PZZCB', 'SJCJ', 'frmTMS_PZZCB', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmTMS_PZZCB', '', 1, '0100007', 1, 1, null);

-- frmTS12_QYZC_RZB
insert into tablesremark values ('ts12_qyzc_rzb', '人员工资预算总表');
insert into colsremark values ('ts12_qyzc_rzb', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('ts12_qyzc_rzb', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('ts12_qyzc_rzb', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('ts12_qyzc_rzb', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('ts12_qyzc_rzb', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('ts12_qyzc_rzb', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('166', 'frmTS12_QYZC_RZB', 'SJCJ', '人员工资预算总表', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmTS12_QYZC_RZB', '', 1, '0100008', 1, 1, null);

-- frmWM_DZ_CKJYMSHX
insert into tablesremark values ('wm_dz_ckjymshx', 'frmWM_DZ_CKJYMSHX');
insert into colsremark values ('wm_dz_ckjymshx', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('wm_dz_ckjymshx', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('wm_dz_ckjymshx', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('wm_dz_ckjymshx', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('wm_dz_ckjymshx', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('wm_dz_ckjymshx', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('167', 'frmWM_DZ_CKJYMSHX', 'SJCJ_WM', 'frmWM_DZ_CKJYMSHX', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmWM_DZ_CKJYMSHX', '', 1, '0103001', 1, 1, null);

-- frmWM_DZ_CKJY_YMS
insert into tablesremark values ('wm_dz_ckjy_yms', 'frmWM_DZ_CKJY_YMS');
insert into colsremark values ('wm_dz_ckjy_yms', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('wm_dz_ckjy_yms', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('wm_dz_ckjy_yms', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('wm_dz_ckjy_yms', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('wm_dz_ckjy_yms', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('wm_dz_ckjy_yms', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('168', 'frmWM_DZ_CKJY_YMS', 'SJCJ_WM', 'frmWM_DZ_CKJY_YMS', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmWM_DZ_CKJY_YMS', '', 1, '0103002', 1, 1, null);

-- frmWM_DZ_CKZNXZM
insert into tablesremark values ('wm_dz_ckznxzm', 'frmWM_DZ_CKZNXZM');
insert into colsremark values ('wm_dz_ckznxzm', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('wm_dz_ckznxzm', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('wm_dz_ckznxzm', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('wm_dz_ckznxzm', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('wm_dz_ckznxzm', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('wm_dz_ckznxzm', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('169', 'frmWM_DZ_CKZNXZM', 'SJCJ_WM', 'frmWM_DZ_CKZNXZM', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmWM_DZ_CKZNXZM', '', 1, '0103003', 1, 1, null);

-- frmWM_DZ_DLCKHWZM
insert into tablesremark values ('wm_dz_dlckhwzm', 'frmWM_DZ_DLCKHWZM');
insert into colsremark values ('wm_dz_dlckhwzm', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('wm_dz_dlckhwzm', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('wm_dz_dlckhwzm', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('wm_dz_dlckhwzm', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('wm_dz_dlckhwzm', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('wm_dz_dlckhwzm', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('170', 'frmWM_DZ_DLCKHWZM', 'SJCJ_WM', 'frmWM_DZ_DLCKHWZM', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmWM_DZ_DLCKHWZM', '', 1, '0103004', 1, 1, null);

-- frmWM_DZ_DLJKHWZM
insert into tablesremark values ('wm_dz_dljkhwzm', 'frmWM_DZ_DLJKHWZM');
insert into colsremark values ('wm_dz_dljkhwzm', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('wm_dz_dljkhwzm', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('wm_dz_dljkhwzm', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('wm_dz_dljkhwzm', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('wm_dz_dljkhwzm', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('wm_dz_dljkhwzm', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('171', 'frmWM_DZ_DLJKHWZM', 'SJCJ_WM', 'frmWM_DZ_DLJKHWZM', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmWM_DZ_DLJKHWZM', '', 1, '0103005', 1, 1, null);

-- frmWM_DZ_JHFPD
insert into tablesremark values ('wm_dz_jhfpd', 'frmWM_DZ_JHFPD');
insert into colsremark values ('wm_dz_jhfpd', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('wm_dz_jhfpd', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('wm_dz_jhfpd', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('wm_dz_jhfpd', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('wm_dz_jhfpd', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('wm_dz_jhfpd', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('172', 'frmWM_DZ_JHFPD', 'SJCJ_WM', 'frmWM_DZ_JHFPD', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmWM_DZ_JHFPD', '', 1, '0103006', 1, 1, null);

-- frmWM_DZ_JLJGMSZM
insert into tablesremark values ('wm_dz_jljgmszm', 'frmWM_DZ_JLJGMSZM');
insert into colsremark values ('wm_dz_jljgmszm', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('wm_dz_jljgmszm', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('wm_dz_jljgmszm', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('wm_dz_jljgmszm', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('wm_dz_jljgmszm', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('wm_dz_jljgmszm', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('173', 'frmWM_DZ_JLJGMSZM', 'SJCJ_WM', 'frmWM_DZ_JLJGMSZM', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmWM_DZ_JLJGMSZM', '', 1, '0103007', 1, 1, null);

-- frmWM_DZ_JLJGSCDJ
insert into tablesremark values ('wm_dz_jljgscdj', '进料加工申报');
insert into colsremark values ('wm_dz_jljgscdj', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('wm_dz_jljgscdj', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('wm_dz_jljgscdj', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('wm_dz_jljgscdj', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('wm_dz_jljgscdj', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('wm_dz_jljgscdj', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('174', 'frmWM_DZ_JLJGSCDJ', 'SJCJ_WM', '进料加工申报', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmWM_DZ_JLJGSCDJ', '', 1, '0103008', 1, 1, null);

-- frmWM_LSLYSFW_FQ
insert into tablesremark values ('wm_lslysfw_fq', 'frmWM_LSLYSFW_FQ');
insert into colsremark values ('wm_lslysfw_fq', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('wm_lslysfw_fq', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('wm_lslysfw_fq', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('wm_lslysfw_fq', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('wm_lslysfw_fq', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('wm_lslysfw_fq', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('175', 'frmWM_LSLYSFW_FQ', 'SJCJ_WM', 'frmWM_LSLYSFW_FQ', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmWM_LSLYSFW_FQ', '', 1, '0103009', 1, 1, null);

-- frmWM_LSLYSFW_SKMX
insert into tablesremark values ('wm_lslysfw_skmx', 'frmWM_LSLYSFW_SKMX');
insert into colsremark values ('wm_lslysfw_skmx', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('wm_lslysfw_skmx', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('wm_lslysfw_skmx', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('wm_lslysfw_skmx', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('wm_lslysfw_skmx', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('wm_lslysfw_skmx', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('176', 'frmWM_LSLYSFW_SKMX', 'SJCJ_WM', 'frmWM_LSLYSFW_SKMX', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmWM_LSLYSFW_SKMX', '', 1, '0103010', 1, 1, null);

-- frmWM_QY_CKBNSHSBB
insert into tablesremark values ('wm_qy_ckbnshsbb', '外贸企业出口收汇情况表');
insert into colsremark values ('wm_qy_ckbnshsbb', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('wm_qy_ckbnshsbb', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('wm_qy_ckbnshsbb', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('wm_qy_ckbnshsbb', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('wm_qy_ckbnshsbb', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('wm_qy_ckbnshsbb', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('177', 'frmWM_QY_CKBNSHSBB', 'SJCJ_WM', '外贸企业出口收汇情况表', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmWM_QY_CKBNSHSBB', '', 1, '0103011', 1, 1, null);

-- frmWM_QY_CKSHSBB
insert into tablesremark values ('wm_qy_ckshsbb', '出口货物退(免)税申报表（一）');
insert into colsremark values ('wm_qy_ckshsbb', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('wm_qy_ckshsbb', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('wm_qy_ckshsbb', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('wm_qy_ckshsbb', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('wm_qy_ckshsbb', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('wm_qy_ckshsbb', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('178', 'frmWM_QY_CKSHSBB', 'SJCJ_WM', '出口货物退(免)税申报表（一）', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmWM_QY_CKSHSBB', '', 1, '0103012', 1, 1, null);

-- frmWM_TSSB_CK
insert into tablesremark values ('wm_tssb_ck', 'frmWM_TSSB_CK');
insert into colsremark values ('wm_tssb_ck', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('wm_tssb_ck', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('wm_tssb_ck', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('wm_tssb_ck', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('wm_tssb_ck', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('wm_tssb_ck', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('179', 'frmWM_TSSB_CK', 'SJCJ_WM', 'frmWM_TSSB_CK', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmWM_TSSB_CK', '', 1, '0103013', 1, 1, null);

-- frmWM_TSSB_HZB
insert into tablesremark values ('wm_tssb_hzb', 'frmWM_TSSB_HZB');
insert into colsremark values ('wm_tssb_hzb', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('wm_tssb_hzb', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('wm_tssb_hzb', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('wm_tssb_hzb', 'ckmxsbzs', 'ckmxsbzs', 'int', 0, 0, 1, '', 4, '', '');
insert into colsremark values ('wm_tssb_hzb', 'ckmxsbjls', 'ckmxsbjls', 'int', 0, 0, 1, '', 5, '', '');
insert into colsremark values ('wm_tssb_hzb', 'ckxse_my', 'ckxse_my', 'numeric(18,2)', 0, 0, 1, '', 6, '', '');
insert into colsremark values ('wm_tssb_hzb', 'ckyqshzmzs', 'ckyqshzmzs', 'int', 0, 0, 1, '', 7, '', '');
insert into colsremark values ('wm_tssb_hzb', 'ckfpzs', 'ckfpzs', 'int', 0, 0, 1, '', 8, '', '');
insert into colsremark values ('wm_tssb_hzb', 'dlckzmzs', 'dlckzmzs', 'int', 0, 0, 1, '', 9, '', '');
insert into colsremark values ('wm_tssb_hzb', 'ckqtpzzs', 'ckqtpzzs', 'numeric(18,2)', 0, 0, 1, '', 10, '', '');
insert into colsremark values ('wm_tssb_hzb', 'zyspzs', 'zyspzs', 'int', 0, 0, 1, '', 11, '', '');
insert into colsremark values ('wm_tssb_hzb', 'qtpzzs', 'qtpzzs', 'numeric(18,2)', 0, 0, 1, '', 12, '', '');
insert into colsremark values ('wm_tssb_hzb', 'zjhje', 'zjhje', 'numeric(18,2)', 0, 0, 1, '', 13, '', '');
insert into colsremark values ('wm_tssb_hzb', 'zjhse', 'zjhse', 'numeric(18,2)', 0, 0, 1, '', 14, '', '');
insert into colsremark values ('wm_tssb_hzb', 'zjhzzs', 'zjhzzs', 'numeric(18,2)', 0, 0, 1, '', 15, '', '');
insert into colsremark values ('wm_tssb_hzb', 'zjhxfs', 'zjhxfs', 'numeric(18,2)', 0, 0, 1, '', 16, '', '');
insert into colsremark values ('wm_tssb_hzb', 'bysbtse', 'bysbtse', 'numeric(18,2)', 0, 0, 1, '', 17, '', '');
insert into colsremark values ('wm_tssb_hzb', 'bysbzzs', 'bysbzzs', 'numeric(18,2)', 0, 0, 1, '', 18, '', '');
insert into colsremark values ('wm_tssb_hzb', 'bcsbzlce', 'bcsbzlce', 'numeric(18,2)', 0, 0, 1, '', 19, '', '');
insert into colsremark values ('wm_tssb_hzb', 'jhmxsbzs', 'jhmxsbzs', 'int', 0, 0, 1, '', 20, '', '');
insert into colsremark values ('wm_tssb_hzb', 'jhmxsbjls', 'jhmxsbjls', 'int', 0, 0, 1, '', 21, '', '');
insert into colsremark values ('wm_tssb_hzb', 'zzsfpzs', 'zzsfpzs', 'int', 0, 0, 1, '', 22, '', '');
insert into colsremark values ('wm_tssb_hzb', 'bnxfstse', 'bnxfstse', 'numeric(18,2)', 0, 0, 1, '', 23, '', '');
insert into colsremark values ('wm_tssb_hzb', 'bnzzstse', 'bnzzstse', 'numeric(18,2)', 0, 0, 1, '', 24, '', '');
insert into colsremark values ('wm_tssb_hzb', 'ckbgdzs', 'ckbgdzs', 'int', 0, 0, 1, '', 25, '', '');
insert into colsremark values ('wm_tssb_hzb', 'ckhxdzs', 'ckhxdzs', 'int', 0, 0, 1, '', 26, '', '');
insert into colsremark values ('wm_tssb_hzb', 'bysbxfs', 'bysbxfs', 'numeric(18,2)', 0, 0, 1, '', 27, '', '');
insert into colsremark values ('wm_tssb_hzb', 'qymc', '企业名称', 'varchar(100)', 0, 0, 1, '', 28, '', '');
insert into colsremark values ('wm_tssb_hzb', 'nsrsbh', '纳税人识别号', 'varchar(20)', 0, 0, 1, '', 29, '', '');
insert into colsremark values ('wm_tssb_hzb', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 1, '', 30, '', '');
insert into colsremark values ('wm_tssb_hzb', 'bz', '备注', 'varchar(200)', 0, 0, 1, '', 31, '', '');
insert into colsremark values ('wm_tssb_hzb', 'sbbh', 'sbbh', 'varchar(100)', 0, 0, 1, '', 32, '', '');
insert into colsremark values ('wm_tssb_hzb', 'blzd3', 'blzd3', 'varchar(100)', 0, 0, 1, '', 33, '', '');
insert into colsremark values ('wm_tssb_hzb', 'blzd4', 'blzd4', 'varchar(100)', 0, 0, 1, '', 34, '', '');
insert into colsremark values ('wm_tssb_hzb', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 35, '', '');
insert into colsremark values ('wm_tssb_hzb', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 36, '', '');
insert into sysperm values ('180', 'frmWM_TSSB_HZB', 'SJCJ_WM', 'frmWM_TSSB_HZB', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmWM_TSSB_HZB', '', 1, '0103014', 1, 1, null);

-- frmWM_TSSB_JH_JQSDQ
insert into tablesremark values ('wm_tssb_jh_jqsdq', '申报-免抵退时设备及配件导入');
insert into colsremark values ('wm_tssb_jh_jqsdq', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('wm_tssb_jh_jqsdq', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('wm_tssb_jh_jqsdq', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('wm_tssb_jh_jqsdq', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('wm_tssb_jh_jqsdq', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('wm_tssb_jh_jqsdq', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('181', 'frmWM_TSSB_JH_JQSDQ', 'SJCJ_WM', '申报-免抵退时设备及配件导入', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmWM_TSSB_JH_JQSDQ', '', 1, '0103015', 1, 1, null);

-- frmWS_CGGCSB_TSSB
insert into tablesremark values ('ws_cggcsb_tssb', 'frmWS_CGGCSB_TSSB');
insert into colsremark values ('ws_cggcsb_tssb', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('ws_cggcsb_tssb', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('ws_cggcsb_tssb', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('ws_cggcsb_tssb', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('ws_cggcsb_tssb', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('ws_cggcsb_tssb', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('182', 'frmWS_CGGCSB_TSSB', 'SJCJ', 'frmWS_CGGCSB_TSSB', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmWS_CGGCSB_TSSB', '', 1, '0100009', 1, 1, null);

-- frmXGM_LSLYSFW_GJYS_MDTS
insert into tablesremark values ('xgm_lslysfw_gjys_mdts', 'frmXGM_LSLYSFW_GJYS_MDTS');
insert into colsremark values ('xgm_lslysfw_gjys_mdts', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('xgm_lslysfw_gjys_mdts', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('xgm_lslysfw_gjys_mdts', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('xgm_lslysfw_gjys_mdts', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('xgm_lslysfw_gjys_mdts', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('xgm_lslysfw_gjys_mdts', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('183', 'frmXGM_LSLYSFW_GJYS_MDTS', 'SJCJ_XGM', 'frmXGM_LSLYSFW_GJYS_MDTS', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmXGM_LSLYSFW_GJYS_MDTS', '', 1, '0104001', 1, 1, null);

-- frmXGM_LSLYSFW_GJYS_STNX
insert into tablesremark values ('xgm_lslysfw_gjys_stnx', 'frmXGM_LSLYSFW_GJYS_STNX');
insert into colsremark values ('xgm_lslysfw_gjys_stnx', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('xgm_lslysfw_gjys_stnx', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('xgm_lslysfw_gjys_stnx', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('xgm_lslysfw_gjys_stnx', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('xgm_lslysfw_gjys_stnx', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('xgm_lslysfw_gjys_stnx', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('184', 'frmXGM_LSLYSFW_GJYS_STNX', 'SJCJ_XGM', 'frmXGM_LSLYSFW_GJYS_STNX', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmXGM_LSLYSFW_GJYS_STNX', '', 1, '0104002', 1, 1, null);

-- frmXGM_LSLYSFW_YFSJ_MDTS
insert into tablesremark values ('xgm_lslysfw_yfsj_mdts', 'frmXGM_LSLYSFW_YFSJ_MDTS');
insert into colsremark values ('xgm_lslysfw_yfsj_mdts', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('xgm_lslysfw_yfsj_mdts', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('xgm_lslysfw_yfsj_mdts', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('xgm_lslysfw_yfsj_mdts', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('xgm_lslysfw_yfsj_mdts', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('xgm_lslysfw_yfsj_mdts', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('185', 'frmXGM_LSLYSFW_YFSJ_MDTS', 'SJCJ_XGM', 'frmXGM_LSLYSFW_YFSJ_MDTS', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmXGM_LSLYSFW_YFSJ_MDTS', '', 1, '0104003', 1, 1, null);

-- frmXGM_LSLYSFW_YFSJ_STNX
insert into tablesremark values ('xgm_lslysfw_yfsj_stnx', '高级认证企业所申报物流服务应付数据明细');
insert into colsremark values ('xgm_lslysfw_yfsj_stnx', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('xgm_lslysfw_yfsj_stnx', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('xgm_lslysfw_yfsj_stnx', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('xgm_lslysfw_yfsj_stnx', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('xgm_lslysfw_yfsj_stnx', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('xgm_lslysfw_yfsj_stnx', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('186', 'frmXGM_LSLYSFW_YFSJ_STNX', 'SJCJ_XGM', '高级认证企业所申报物流服务应付数据明细', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmXGM_LSLYSFW_YFSJ_STNX', '', 1, '0104004', 1, 1, null);

-- frmXGM_LSLYSFW_YSSJ_SKMX
insert into tablesremark values ('xgm_lslysfw_yssj_skmx', '历史录用物流服务实现数据审核明细');
insert into colsremark values ('xgm_lslysfw_yssj_skmx', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('xgm_lslysfw_yssj_skmx', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('xgm_lslysfw_yssj_skmx', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('xgm_lslysfw_yssj_skmx', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('xgm_lslysfw_yssj_skmx', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('xgm_lslysfw_yssj_skmx', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('187', 'frmXGM_LSLYSFW_YSSJ_SKMX', 'SJCJ_XGM', '历史录用物流服务实现数据审核明细', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmXGM_LSLYSFW_YSSJ_SKMX', '', 1, '0104005', 1, 1, null);

-- frmXGM_MSHXSB
insert into tablesremark values ('xgm_mshxsb', '核销申报');
insert into colsremark values ('xgm_mshxsb', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('xgm_mshxsb', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('xgm_mshxsb', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('xgm_mshxsb', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('xgm_mshxsb', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('xgm_mshxsb', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('188', 'frmXGM_MSHXSB', 'SJCJ_XGM', '核销申报', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmXGM_MSHXSB', '', 1, '0104006', 1, 1, null);

-- frmXGM_MSSB
insert into tablesremark values ('xgm_mssb', 'frmXGM_MSSB');
insert into colsremark values ('xgm_mssb', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('xgm_mssb', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('xgm_mssb', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('xgm_mssb', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('xgm_mssb', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('xgm_mssb', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('189', 'frmXGM_MSSB', 'SJCJ_XGM', 'frmXGM_MSSB', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmXGM_MSSB', '', 1, '0104007', 1, 1, null);

-- frmXGM_MSSB_STNX
insert into tablesremark values ('xgm_mssb_stnx', 'frmXGM_MSSB_STNX');
insert into colsremark values ('xgm_mssb_stnx', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('xgm_mssb_stnx', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('xgm_mssb_stnx', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('xgm_mssb_stnx', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('xgm_mssb_stnx', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('xgm_mssb_stnx', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('190', 'frmXGM_MSSB_STNX', 'SJCJ_XGM', 'frmXGM_MSSB_STNX', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmXGM_MSSB_STNX', '', 1, '0104008', 1, 1, null);

-- frmXX_BGD
insert into tablesremark values ('xx_bgd', 'T101 保关单信息');
insert into colsremark values ('xx_bgd', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('xx_bgd', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('xx_bgd', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('xx_bgd', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('xx_bgd', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('xx_bgd', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('191', 'frmXX_BGD', 'SJCJ', 'T101 保关单信息', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmXX_BGD', '', 1, '0100010', 1, 1, null);

-- frmXX_CKSHHXD
insert into tablesremark values ('xx_ckshhxd', 'frmXX_CKSHHXD');
insert into colsremark values ('xx_ckshhxd', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('xx_ckshhxd', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('xx_ckshhxd', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('xx_ckshhxd', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('xx_ckshhxd', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('xx_ckshhxd', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('192', 'frmXX_CKSHHXD', 'SJCJ', 'frmXX_CKSHHXD', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmXX_CKSHHXD', '', 1, '0100011', 1, 1, null);

-- frmXX_FPXX
insert into tablesremark values ('xx_fpxx', '发票信息');
insert into colsremark values ('xx_fpxx', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('xx_fpxx', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('xx_fpxx', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('xx_fpxx', 'kpddm', 'kpddm', 'varchar(100)', 0, 0, 1, '', 4, '', '');
insert into colsremark values ('xx_fpxx', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 5, '', '');
insert into colsremark values ('xx_fpxx', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 6, '', '');
insert into colsremark values ('xx_fpxx', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 7, '', '');
insert into sysperm values ('193', 'frmXX_FPXX', 'SJCJ', '发票信息', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmXX_FPXX', '', 1, '0100012', 1, 1, null);

-- frmXX_RZXX
insert into tablesremark values ('xx_rzxx', '日志信息数据管理器');
insert into colsremark values ('xx_rzxx', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('xx_rzxx', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('xx_rzxx', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('xx_rzxx', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('xx_rzxx', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('xx_rzxx', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('194', 'frmXX_RZXX', 'SJCJ', '日志信息数据管理器', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmXX_RZXX', '', 1, '0100013', 1, 1, null);

-- frmYF_CGGCSB_TSSB
insert into tablesremark values ('yf_cggcsb_tssb', 'frmYF_CGGCSB_TSSB');
insert into colsremark values ('yf_cggcsb_tssb', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('yf_cggcsb_tssb', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('yf_cggcsb_tssb', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('yf_cggcsb_tssb', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('yf_cggcsb_tssb', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('yf_cggcsb_tssb', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('195', 'frmYF_CGGCSB_TSSB', 'SJCJ', 'frmYF_CGGCSB_TSSB', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmYF_CGGCSB_TSSB', '', 1, '0100014', 1, 1, null);

-- frm_RDXXBG
insert into tablesremark values ('_rdxxbg', '热点行业企业定期信息报告表');
insert into colsremark values ('_rdxxbg', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('_rdxxbg', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('_rdxxbg', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('_rdxxbg', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('_rdxxbg', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('_rdxxbg', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('196', 'frm_RDXXBG', 'SJCJ', '热点行业企业定期信息报告表', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frm_RDXXBG', '', 1, '0100015', 1, 1, null);

-- frm_RDXXCH
insert into tablesremark values ('_rdxxch', '比例调整，税款征据，缴库日期');
insert into colsremark values ('_rdxxch', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('_rdxxch', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('_rdxxch', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('_rdxxch', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('_rdxxch', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('_rdxxch', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('197', 'frm_RDXXCH', 'SJCJ', '比例调整，税款征据，缴库日期', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frm_RDXXCH', '', 1, '0100016', 1, 1, null);

-- frmWM_HZB_Query
insert into tablesremark values ('wm_tssb_hzb_fk', 'frmWM_HZB_Query');
insert into colsremark values ('wm_tssb_hzb_fk', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('wm_tssb_hzb_fk', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('wm_tssb_hzb_fk', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('wm_tssb_hzb_fk', 'nsrsbh', '纳税人识别号', 'varchar(20)', 0, 0, 1, '', 4, '', '');
insert into colsremark values ('wm_tssb_hzb_fk', 'shrq', 'shrq', 'date', 0, 0, 1, '', 5, '', '');
insert into colsremark values ('wm_tssb_hzb_fk', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 1, '', 6, '', '');
insert into colsremark values ('wm_tssb_hzb_fk', 'qymc', '企业名称', 'varchar(100)', 0, 0, 1, '', 7, '', '');
insert into colsremark values ('wm_tssb_hzb_fk', 'tslx', 'tslx', 'varchar(100)', 0, 0, 1, '', 8, '', '');
insert into colsremark values ('wm_tssb_hzb_fk', 'ckje', 'ckje', 'numeric(18,2)', 0, 0, 1, '', 9, '', '');
insert into colsremark values ('wm_tssb_hzb_fk', 'jhje', 'jhje', 'numeric(18,2)', 0, 0, 1, '', 10, '', '');
insert into colsremark values ('wm_tssb_hzb_fk', 'zzsytse', 'zzsytse', 'numeric(18,2)', 0, 0, 1, '', 11, '', '');
insert into colsremark values ('wm_tssb_hzb_fk', 'xfsytse', 'xfsytse', 'numeric(18,2)', 0, 0, 1, '', 12, '', '');
insert into colsremark values ('wm_tssb_hzb_fk', 'jljgdk', 'jljgdk', 'numeric(18,2)', 0, 0, 1, '', 13, '', '');
insert into colsremark values ('wm_tssb_hzb_fk', 'tzdkxfs', 'tzdkxfs', 'numeric(18,2)', 0, 0, 1, '', 14, '', '');
insert into colsremark values ('wm_tssb_hzb_fk', 'stzzs', 'stzzs', 'numeric(18,2)', 0, 0, 1, '', 15, '', '');
insert into colsremark values ('wm_tssb_hzb_fk', 'stxfs', 'stxfs', 'numeric(18,2)', 0, 0, 1, '', 16, '', '');
insert into colsremark values ('wm_tssb_hzb_fk', 'tzdkzzs', 'tzdkzzs', 'numeric(18,2)', 0, 0, 1, '', 17, '', '');
insert into colsremark values ('wm_tssb_hzb_fk', 'jzxqdkzzs', 'jzxqdkzzs', 'numeric(18,2)', 0, 0, 1, '', 18, '', '');
insert into colsremark values ('wm_tssb_hzb_fk', 'ckje_bn', 'ckje_bn', 'numeric(18,2)', 0, 0, 1, '', 19, '', '');
insert into colsremark values ('wm_tssb_hzb_fk', 'zzsytse_bn', 'zzsytse_bn', 'numeric(18,2)', 0, 0, 1, '', 20, '', '');
insert into colsremark values ('wm_tssb_hzb_fk', 'xfsytse_bn', 'xfsytse_bn', 'numeric(18,2)', 0, 0, 1, '', 21, '', '');
insert into colsremark values ('wm_tssb_hzb_fk', 'stxfs_bn', 'stxfs_bn', 'numeric(18,2)', 0, 0, 1, '', 22, '', '');
insert into colsremark values ('wm_tssb_hzb_fk', 'jljgdk_bn', 'jljgdk_bn', 'numeric(18,2)', 0, 0, 1, '', 23, '', '');
insert into colsremark values ('wm_tssb_hzb_fk', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 24, '', '');
insert into colsremark values ('wm_tssb_hzb_fk', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 25, '', '');
insert into sysperm values ('198', 'frmWM_HZB_Query', 'SJCX', 'frmWM_HZB_Query', 0, 4, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCX.frmWM_HZB_Query', 'wm_tssb_hzb_fk', 1, '0300001', 1, 1, null);

-- frmDZ_TSSH_YD
insert into tablesremark values ('dz_tssh_yd', 'frmDZ_TSSH_YD');
insert into colsremark values ('dz_tssh_yd', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('dz_tssh_yd', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('dz_tssh_yd', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('dz_tssh_yd', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('dz_tssh_yd', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('dz_tssh_yd', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('199', 'frmDZ_TSSH_YD', 'SJFK', 'frmDZ_TSSH_YD', 0, 5, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJFK.frmDZ_TSSH_YD', '', 1, '0400001', 1, 1, null);

-- frmSC_TSSH_YD
insert into tablesremark values ('sc_tssh_yd', '投诉受理');
insert into colsremark values ('sc_tssh_yd', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_tssh_yd', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_tssh_yd', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_tssh_yd', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_tssh_yd', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_tssh_yd', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('200', 'frmSC_TSSH_YD', 'SJFK', '投诉受理', 0, 5, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJFK.frmSC_TSSH_YD', '', 1, '0400002', 1, 1, null);

-- frmTSSP_WMSHJG
insert into tablesremark values ('tssp_wmshjg', 'frmTSSP_WMSHJG');
insert into colsremark values ('tssp_wmshjg', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('tssp_wmshjg', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('tssp_wmshjg', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('tssp_wmshjg', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('tssp_wmshjg', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('tssp_wmshjg', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('201', 'frmTSSP_WMSHJG', 'SJFK', 'frmTSSP_WMSHJG', 0, 5, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJFK.frmTSSP_WMSHJG', '', 1, '0400003', 1, 1, null);

-- frmWM_TSSH_YD
insert into tablesremark values ('wm_tssh_yd', 'frmWM_TSSH_YD');
insert into colsremark values ('wm_tssh_yd', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('wm_tssh_yd', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('wm_tssh_yd', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('wm_tssh_yd', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('wm_tssh_yd', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('wm_tssh_yd', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('202', 'frmWM_TSSH_YD', 'SJFK', 'frmWM_TSSH_YD', 0, 5, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJFK.frmWM_TSSH_YD', '', 1, '0400004', 1, 1, null);

-- frmWS_CGGCSB_TSSB_YD
insert into tablesremark values ('ws_cggcsb_tssb_yd', 'frmWS_CGGCSB_TSSB_YD');
insert into colsremark values ('ws_cggcsb_tssb_yd', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('ws_cggcsb_tssb_yd', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('ws_cggcsb_tssb_yd', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('ws_cggcsb_tssb_yd', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('ws_cggcsb_tssb_yd', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('ws_cggcsb_tssb_yd', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('203', 'frmWS_CGGCSB_TSSB_YD', 'SJFK', 'frmWS_CGGCSB_TSSB_YD', 0, 5, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJFK.frmWS_CGGCSB_TSSB_YD', '', 1, '0400005', 1, 1, null);

-- frmXGM_MSHXSB_YD
insert into tablesremark values ('xgm_mshxsb_yd', '移到新申报期');
insert into colsremark values ('xgm_mshxsb_yd', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('xgm_mshxsb_yd', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('xgm_mshxsb_yd', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('xgm_mshxsb_yd', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('xgm_mshxsb_yd', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('xgm_mshxsb_yd', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('204', 'frmXGM_MSHXSB_YD', 'SJFK', '移到新申报期', 0, 5, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJFK.frmXGM_MSHXSB_YD', '', 1, '0400006', 1, 1, null);

-- frmXGM_MSSB_YD
insert into tablesremark values ('xgm_mssb_yd', 'frmXGM_MSSB_YD');
insert into colsremark values ('xgm_mssb_yd', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('xgm_mssb_yd', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('xgm_mssb_yd', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('xgm_mssb_yd', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('xgm_mssb_yd', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('xgm_mssb_yd', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('205', 'frmXGM_MSSB_YD', 'SJFK', 'frmXGM_MSSB_YD', 0, 5, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJFK.frmXGM_MSSB_YD', '', 1, '0400007', 1, 1, null);

-- frmYF_CGGCSB_TSSB_YD
insert into tablesremark values ('yf_cggcsb_tssb_yd', 'frmYF_CGGCSB_TSSB_YD');
insert into colsremark values ('yf_cggcsb_tssb_yd', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('yf_cggcsb_tssb_yd', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('yf_cggcsb_tssb_yd', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('yf_cggcsb_tssb_yd', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('yf_cggcsb_tssb_yd', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('yf_cggcsb_tssb_yd', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('206', 'frmYF_CGGCSB_TSSB_YD', 'SJFK', 'frmYF_CGGCSB_TSSB_YD', 0, 5, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJFK.frmYF_CGGCSB_TSSB_YD', '', 1, '0400008', 1, 1, null);

-- frmXGM_MSHXHZB
insert into tablesremark values ('xgm_mshxhzb', '免税核销汇总表');
insert into colsremark values ('xgm_mshxhzb', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('xgm_mshxhzb', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('xgm_mshxhzb', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('xgm_mshxhzb', 'tbrq', 'tbrq', 'date', 0, 0, 1, '', 4, '', '');
insert into colsremark values ('xgm_mshxhzb', 'nsrmc', 'nsrmc', 'varchar(100)', 0, 0, 1, '', 5, '', '');
insert into colsremark values ('xgm_mshxhzb', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 1, '', 6, '', '');
insert into colsremark values ('xgm_mshxhzb', 'nsrsbh', '纳税人识别号', 'varchar(20)', 0, 0, 1, '', 7, '', '');
insert into colsremark values ('xgm_mshxhzb', 'bz', '备注', 'varchar(200)', 0, 0, 1, '', 8, '', '');
insert into colsremark values ('xgm_mshxhzb', 'sn_ckxse', 'sn_ckxse', 'numeric(18,2)', 0, 0, 1, '', 9, '', '');
insert into colsremark values ('xgm_mshxhzb', 'bn_byhxxse', 'bn_byhxxse', 'numeric(18,2)', 0, 0, 1, '', 10, '', '');
insert into colsremark values ('xgm_mshxhzb', 'bn_ckxsermb', 'bn_ckxsermb', 'numeric(18,2)', 0, 0, 1, '', 11, '', '');
insert into colsremark values ('xgm_mshxhzb', 'bn_ckxsemy', 'bn_ckxsemy', 'numeric(18,2)', 0, 0, 1, '', 12, '', '');
insert into colsremark values ('xgm_mshxhzb', 'qqck_dqhxxse', 'qqck_dqhxxse', 'numeric(18,2)', 0, 0, 1, '', 13, '', '');
insert into colsremark values ('xgm_mshxhzb', 'dq_byhxxse', 'dq_byhxxse', 'numeric(18,2)', 0, 0, 1, '', 14, '', '');
insert into colsremark values ('xgm_mshxhzb', 'dq_yhxxse', 'dq_yhxxse', 'numeric(18,2)', 0, 0, 1, '', 15, '', '');
insert into colsremark values ('xgm_mshxhzb', 'dq_whxxse', 'dq_whxxse', 'numeric(18,2)', 0, 0, 1, '', 16, '', '');
insert into colsremark values ('xgm_mshxhzb', 'dq_ckxsermb', 'dq_ckxsermb', 'numeric(18,2)', 0, 0, 1, '', 17, '', '');
insert into colsremark values ('xgm_mshxhzb', 'dq_ckxsemy', 'dq_ckxsemy', 'numeric(18,2)', 0, 0, 1, '', 18, '', '');
insert into colsremark values ('xgm_mshxhzb', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 19, '', '');
insert into colsremark values ('xgm_mshxhzb', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 20, '', '');
insert into sysperm values ('207', 'frmXGM_MSHXHZB', 'SJCJ_XGM', '免税核销汇总表', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmXGM_MSHXHZB', '', 1, '0104009', 1, 1, null);

-- frmSC_JLJG_CKBGDTZ
insert into tablesremark values ('sc_jljg_ckbgdtz', '出口查验及国内购进抵扣情况表');
insert into colsremark values ('sc_jljg_ckbgdtz', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_jljg_ckbgdtz', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_jljg_ckbgdtz', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_jljg_ckbgdtz', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_jljg_ckbgdtz', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_jljg_ckbgdtz', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('208', 'frmSC_JLJG_CKBGDTZ', 'SJCJ_SC', '出口查验及国内购进抵扣情况表', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_JLJG_CKBGDTZ', '', 1, '0102033', 1, 1, null);

-- frmWM_TSSB_JH
insert into tablesremark values ('wm_tssb_jh', 'frmWM_TSSB_JH');
insert into colsremark values ('wm_tssb_jh', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('wm_tssb_jh', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('wm_tssb_jh', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('wm_tssb_jh', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('wm_tssb_jh', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('wm_tssb_jh', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('209', 'frmWM_TSSB_JH', 'SJCJ_WM', 'frmWM_TSSB_JH', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmWM_TSSB_JH', '', 1, '0103016', 1, 1, null);

-- frmDZ_ZBTZS
insert into tablesremark values ('dz_zbtzs', 'frmDZ_ZBTZS');
insert into colsremark values ('dz_zbtzs', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('dz_zbtzs', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('dz_zbtzs', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('dz_zbtzs', 'zbrq', 'zbrq', 'date', 0, 0, 1, '', 4, '', '');
insert into colsremark values ('dz_zbtzs', 'zbwjbh', 'zbwjbh', 'varchar(100)', 0, 0, 1, '', 5, '', '');
insert into colsremark values ('dz_zbtzs', 'zbxmmc', 'zbxmmc', 'varchar(100)', 0, 0, 1, '', 6, '', '');
insert into colsremark values ('dz_zbtzs', 'jkgjj', 'jkgjj', 'varchar(100)', 0, 0, 1, '', 7, '', '');
insert into colsremark values ('dz_zbtzs', 'zbd_tsjgdm', 'zbd_tsjgdm', 'varchar(100)', 0, 0, 1, '', 8, '', '');
insert into colsremark values ('dz_zbtzs', 'zbd_tsjgmc', 'zbd_tsjgmc', 'varchar(100)', 0, 0, 1, '', 9, '', '');
insert into colsremark values ('dz_zbtzs', 'zbd_shyj', 'zbd_shyj', 'varchar(100)', 0, 0, 1, '', 10, '', '');
insert into colsremark values ('dz_zbtzs', 'zbd_shrq', 'zbd_shrq', 'date', 0, 0, 1, '', 11, '', '');
insert into colsremark values ('dz_zbtzs', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 12, '', '');
insert into colsremark values ('dz_zbtzs', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 13, '', '');
insert into colsremark values ('dz_zbtzs', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 14, '', '');
insert into sysperm values ('210', 'frmDZ_ZBTZS', 'SJCJ_DZ', 'frmDZ_ZBTZS', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmDZ_ZBTZS', '', 1, '0101023', 1, 1, null);

-- frmSC_ZCB_WTJG_GJYCL
insert into tablesremark values ('sc_zcb_wtjg_gjycl', 'frmSC_ZCB_WTJG_GJYCL');
insert into colsremark values ('sc_zcb_wtjg_gjycl', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_zcb_wtjg_gjycl', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_zcb_wtjg_gjycl', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_zcb_wtjg_gjycl', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_zcb_wtjg_gjycl', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_zcb_wtjg_gjycl', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('211', 'frmSC_ZCB_WTJG_GJYCL', 'SJCJ_SC', 'frmSC_ZCB_WTJG_GJYCL', 1, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_ZCB_WTJG_GJYCL', '', 1, '0102034', 1, 1, null);

-- frmWM_TSSB_CJ
insert into sysperm values ('212', 'frmWM_TSSB_CJ', 'SJCJ_WM', 'frmWM_TSSB_CJ', 1, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmWM_TSSB_CJ', '', 1, '0103017', 1, 1, null);

-- frmPzdpdm_DMWH
insert into tablesremark values ('dm_pzspdm', '凭证代码代码维护');
insert into colsremark values ('dm_pzspdm', 'id', 'id', 'varchar(40)', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('dm_pzspdm', 'spdm', '商品代码', 'varchar(20)', 0, 0, 1, '', 2, '', '');
insert into colsremark values ('dm_pzspdm', 'spmc', '商品名称', 'varchar(100)', 0, 0, 1, '', 3, '', '');
insert into colsremark values ('dm_pzspdm', 'pzspmc', 'pzspmc', 'varchar(100)', 0, 0, 1, '', 4, '', '');
insert into colsremark values ('dm_pzspdm', 'pzjldw_mc', 'pzjldw_mc', 'varchar(20)', 0, 0, 1, '', 5, '', '');
insert into colsremark values ('dm_pzspdm', 'bz', '备注', 'varchar(200)', 0, 0, 1, '', 6, '', '');
insert into colsremark values ('dm_pzspdm', 'blbz1', 'blbz1', 'varchar(10)', 0, 0, 1, '', 7, '', '');
insert into colsremark values ('dm_pzspdm', 'blbz2', 'blbz2', 'varchar(10)', 0, 0, 1, '', 8, '', '');
insert into colsremark values ('dm_pzspdm', 'blbz3', 'blbz3', 'varchar(10)', 0, 0, 1, '', 9, '', '');
insert into colsremark values ('dm_pzspdm', 'blbz4', 'blbz4', 'varchar(10)', 0, 0, 1, '', 10, '', '');
insert into colsremark values ('dm_pzspdm', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 11, '', '');
insert into sysperm values ('213', 'frmPzdpdm_DMWH', 'SysConfigs', '凭证代码代码维护', 0, 6, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SysConfigs.frmPzdpdm_DMWH', 'dm_pzspdm', 5, '0502', 1, 1, null);

-- frmMerchandiseCodeManager
insert into tablesremark values ('dm_spdm', '商品代码');
insert into colsremark values ('dm_spdm', 'spdm', '商品代码', 'varchar(20)', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('dm_spdm', 'qsrq', '起始日期', 'date', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('dm_spdm', 'jsrq', '结束日期', 'date', 0, 0, 1, '', 3, '', '');
insert into sysperm values ('214', 'frmMerchandiseCodeManager', 'SysConfigs', 'frmMerchandiseCodeManager', 0, 6, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SysConfigs.frmMerchandiseCodeManager', 'dm_spdm', 5, '0503', 1, 1, null);

insert or ignore into usrperm select 'admin', permid from sysperm;

-- 其余数据采集窗体的表说明、列说明与菜单权限;列同 DataView.SysPerm.sql:代码所称的列加各申报表共有的键与状态列

-- frmSC_BYMDTS_SBMX
insert into tablesremark values ('sc_bymdts_sbmx', '不予免抵退税申报_申报明细');
insert into colsremark values ('sc_bymdts_sbmx', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_bymdts_sbmx', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_bymdts_sbmx', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_bymdts_sbmx', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_bymdts_sbmx', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_bymdts_sbmx', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('500', 'frmSC_BYMDTS_SBMX', 'SJCJ_SC', '不予免抵退税申报_申报明细', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_BYMDTS_SBMX', '', 1, '0102051', 1, 1, null);

-- frmSC_BYMDTS_LLJG
insert into tablesremark values ('sc_bymdts_lljg', '不予免抵退税申报_申报明细(来料加工)');
insert into colsremark values ('sc_bymdts_lljg', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_bymdts_lljg', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_bymdts_lljg', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_bymdts_lljg', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_bymdts_lljg', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_bymdts_lljg', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('501', 'frmSC_BYMDTS_LLJG', 'SJCJ_SC', '不予免抵退税申报_申报明细(来料加工)', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_BYMDTS_LLJG', '', 1, '0102052', 1, 1, null);

-- frmSC_BYMDTS_STNX
insert into tablesremark values ('sc_bymdts_stnx', 'frmSC_BYMDTS_STNX');
insert into colsremark values ('sc_bymdts_stnx', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_bymdts_stnx', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_bymdts_stnx', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_bymdts_stnx', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_bymdts_stnx', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_bymdts_stnx', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('502', 'frmSC_BYMDTS_STNX', 'SJCJ_SC', 'frmSC_BYMDTS_STNX', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_BYMDTS_STNX', '', 1, '0102053', 1, 1, null);

-- frmSC_BYMDTS_JJCK
insert into tablesremark values ('sc_bymdts_jjck', '居间出口免税核销业务明细单');
insert into colsremark values ('sc_bymdts_jjck', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_bymdts_jjck', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_bymdts_jjck', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_bymdts_jjck', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_bymdts_jjck', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_bymdts_jjck', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('503', 'frmSC_BYMDTS_JJCK', 'SJCJ_SC', '居间出口免税核销业务明细单', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_BYMDTS_JJCK', '', 1, '0102054', 1, 1, null);

-- frmSC_BYMDTS_YQHW
insert into tablesremark values ('sc_bymdts_yqhw', '外贸企业进料加工免税核销业务明细单');
insert into colsremark values ('sc_bymdts_yqhw', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_bymdts_yqhw', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_bymdts_yqhw', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_bymdts_yqhw', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_bymdts_yqhw', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_bymdts_yqhw', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('504', 'frmSC_BYMDTS_YQHW', 'SJCJ_SC', '外贸企业进料加工免税核销业务明细单', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_BYMDTS_YQHW', '', 1, '0102055', 1, 1, null);

-- frmWM_BYMDTS_STNX
insert into tablesremark values ('wm_bymdts_stnx', 'frmWM_BYMDTS_STNX');
insert into colsremark values ('wm_bymdts_stnx', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('wm_bymdts_stnx', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('wm_bymdts_stnx', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('wm_bymdts_stnx', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('wm_bymdts_stnx', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('wm_bymdts_stnx', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('505', 'frmWM_BYMDTS_STNX', 'SJCJ_WM', 'frmWM_BYMDTS_STNX', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmWM_BYMDTS_STNX', '', 1, '0103051', 1, 1, null);

-- frmSC_TSSB_XTHH_TS
insert into tablesremark values ('sc_tssb_xthh_ts', '实体单证单表补录(征退税转换)');
insert into colsremark values ('sc_tssb_xthh_ts', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_tssb_xthh_ts', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_tssb_xthh_ts', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_tssb_xthh_ts', 'bgdh', '报关单号', 'varchar(100)', 0, 0, 1, '', 4, '', '');
insert into colsremark values ('sc_tssb_xthh_ts', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 5, '', '');
insert into colsremark values ('sc_tssb_xthh_ts', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 6, '', '');
insert into colsremark values ('sc_tssb_xthh_ts', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 7, '', '');
insert into sysperm values ('506', 'frmSC_TSSB_XTHH_TS', 'SJCJ_SC', '实体单证单表补录(征退税转换)', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_TSSB_XTHH_TS', '', 1, '0102056', 1, 1, null);

-- frmSC_TSSB_DZBQ_CJ0
insert into tablesremark values ('sc_tssb_dzbq_cj0', 'frmSC_TSSB_DZBQ_CJ0');
insert into colsremark values ('sc_tssb_dzbq_cj0', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_tssb_dzbq_cj0', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_tssb_dzbq_cj0', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_tssb_dzbq_cj0', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_tssb_dzbq_cj0', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_tssb_dzbq_cj0', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('507', 'frmSC_TSSB_DZBQ_CJ0', 'SJCJ_SC', 'frmSC_TSSB_DZBQ_CJ0', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_TSSB_DZBQ_CJ0', '', 1, '0102057', 1, 1, null);

-- frmSC_LSLYSFW_GJYS_DZBQ
insert into tablesremark values ('sc_lslysfw_gjys_dzbq', 'frmSC_LSLYSFW_GJYS_DZBQ');
insert into colsremark values ('sc_lslysfw_gjys_dzbq', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_lslysfw_gjys_dzbq', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_lslysfw_gjys_dzbq', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_lslysfw_gjys_dzbq', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_lslysfw_gjys_dzbq', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_lslysfw_gjys_dzbq', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('508', 'frmSC_LSLYSFW_GJYS_DZBQ', 'SJCJ_SC', 'frmSC_LSLYSFW_GJYS_DZBQ', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_LSLYSFW_GJYS_DZBQ', '', 1, '0102058', 1, 1, null);

-- frmSC_LSLYSFW_GJYS_DZQQ
insert into tablesremark values ('sc_lslysfw_gjys_dzqq', '历史录用物流服务跨境运输实现数据审核');
insert into colsremark values ('sc_lslysfw_gjys_dzqq', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_lslysfw_gjys_dzqq', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_lslysfw_gjys_dzqq', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_lslysfw_gjys_dzqq', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_lslysfw_gjys_dzqq', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_lslysfw_gjys_dzqq', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('509', 'frmSC_LSLYSFW_GJYS_DZQQ', 'SJCJ_SC', '历史录用物流服务跨境运输实现数据审核', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_LSLYSFW_GJYS_DZQQ', '', 1, '0102059', 1, 1, null);

-- frmSC_LSLYSFW_GJYS_MSMX
insert into tablesremark values ('sc_lslysfw_gjys_msmx', '历史录用物流服务跨境运输免税申报');
insert into colsremark values ('sc_lslysfw_gjys_msmx', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_lslysfw_gjys_msmx', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_lslysfw_gjys_msmx', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_lslysfw_gjys_msmx', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_lslysfw_gjys_msmx', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_lslysfw_gjys_msmx', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('510', 'frmSC_LSLYSFW_GJYS_MSMX', 'SJCJ_SC', '历史录用物流服务跨境运输免税申报', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_LSLYSFW_GJYS_MSMX', '', 1, '0102060', 1, 1, null);

-- frmSC_LSLYSFW_YFSJ_DZBQ
insert into tablesremark values ('sc_lslysfw_yfsj_dzbq', 'frmSC_LSLYSFW_YFSJ_DZBQ');
insert into colsremark values ('sc_lslysfw_yfsj_dzbq', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_lslysfw_yfsj_dzbq', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_lslysfw_yfsj_dzbq', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_lslysfw_yfsj_dzbq', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_lslysfw_yfsj_dzbq', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_lslysfw_yfsj_dzbq', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('511', 'frmSC_LSLYSFW_YFSJ_DZBQ', 'SJCJ_SC', 'frmSC_LSLYSFW_YFSJ_DZBQ', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_LSLYSFW_YFSJ_DZBQ', '', 1, '0102061', 1, 1, null);

-- frmSC_LSLYSFW_YFSJ_MSMX
insert into tablesremark values ('sc_lslysfw_yfsj_msmx', 'frmSC_LSLYSFW_YFSJ_MSMX');
insert into colsremark values ('sc_lslysfw_yfsj_msmx', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_lslysfw_yfsj_msmx', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_lslysfw_yfsj_msmx', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_lslysfw_yfsj_msmx', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_lslysfw_yfsj_msmx', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_lslysfw_yfsj_msmx', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('512', 'frmSC_LSLYSFW_YFSJ_MSMX', 'SJCJ_SC', 'frmSC_LSLYSFW_YFSJ_MSMX', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_LSLYSFW_YFSJ_MSMX', '', 1, '0102062', 1, 1, null);

-- frmSC_LSLYSFW_YFSJ_STNX
insert into tablesremark values ('sc_lslysfw_yfsj_stnx', '高级认证企业所申报物流服务应付数据明细');
insert into colsremark values ('sc_lslysfw_yfsj_stnx', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_lslysfw_yfsj_stnx', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_lslysfw_yfsj_stnx', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_lslysfw_yfsj_stnx', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 4, '', '');
insert into colsremark values ('sc_lslysfw_yfsj_stnx', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 5, '', '');
insert into colsremark values ('sc_lslysfw_yfsj_stnx', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 6, '', '');
insert into sysperm values ('513', 'frmSC_LSLYSFW_YFSJ_STNX', 'SJCJ_SC', '高级认证企业所申报物流服务应付数据明细', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_LSLYSFW_YFSJ_STNX', '', 1, '0102063', 1, 1, null);

-- frmRDXX
insert into tablesremark values ('rdxx', 'frmRDXX');
insert into colsremark values ('rdxx', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('rdxx', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('rdxx', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('rdxx', 'nsrsbh', '纳税人识别号', 'varchar(20)', 0, 0, 1, '', 4, '', '');
insert into colsremark values ('rdxx', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 5, '', '');
insert into colsremark values ('rdxx', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 6, '', '');
insert into colsremark values ('rdxx', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 7, '', '');
insert into sysperm values ('514', 'frmRDXX', 'SysConfigs', 'frmRDXX', 0, 6, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SysConfigs.frmRDXX', '', 5, '0591', 1, 1, null);

-- frmWM_JCGLSJLR_JSBTS
insert into sysperm values ('515', 'frmWM_JCGLSJLR_JSBTS', 'SJCJ_WM', 'frmWM_JCGLSJLR_JSBTS', 1, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmWM_JCGLSJLR_JSBTS', '', 1, '0103052', 1, 1, null);

-- frmWM_LSLYSFW_YFSJ
insert into sysperm values ('516', 'frmWM_LSLYSFW_YFSJ', 'SJCJ_WM', 'frmWM_LSLYSFW_YFSJ', 1, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmWM_LSLYSFW_YFSJ', '', 1, '0103053', 1, 1, null);

-- frmSC_TSSB_DZQQ_SQ
insert into sysperm values ('517', 'frmSC_TSSB_DZQQ_SQ', 'SJCJ_SC', '根据报关单号获取电子清册清单', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_TSSB_DZQQ_SQ', '', 1, '0102064', 1, 1, null);

-- frmSC_TSSB_CKCJ
insert into sysperm values ('518', 'frmSC_TSSB_CKCJ', 'SJCJ_SC', '出口发票采集', 0, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_TSSB_CKCJ', '', 1, '0102065', 1, 1, null);

-- frmXX_BGDTOSB
insert into sysperm values ('519', 'frmXX_BGDTOSB', 'SJCJ', '报关单生成申报数据', 1, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmXX_BGDTOSB', '', 1, '0100051', 1, 1, null);

-- frmSC_TSSB_HZBFB_SUB
insert into sysperm values ('520', 'frmSC_TSSB_HZBFB_SUB', 'SJCJ_SC', '退税申报一览表_分部补录', 1, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmSC_TSSB_HZBFB_SUB', '', 1, '0102066', 1, 1, null);

-- frmWM_TSSB_HZB_SUB
insert into sysperm values ('521', 'frmWM_TSSB_HZB_SUB', 'SJCJ_WM', '外贸企业退税申报汇总表补录', 1, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmWM_TSSB_HZB_SUB', '', 1, '0103054', 1, 1, null);

-- 出口、进货采集(frmWM_TSSB_CJ 与 frmWM_JCGLSJLR 的两个录入控件):进货明细的商品代码(ctr_wm_tssb_jh__spdm)
insert into colsremark values ('wm_tssb_jh', 'spdm', '商品代码', 'varchar(20)', 0, 0, 1, '', 7, '', '');
-- 出口、进货明细的关联号(frmWM_TSSB_CJ 工具栏的关联号选择框)
insert into colsremark values ('wm_tssb_ck', 'glh', '关联号', 'varchar(20)', 0, 0, 1, '', 7, '', '');
insert into colsremark values ('wm_tssb_jh', 'glh', '关联号', 'varchar(20)', 0, 0, 1, '', 8, '', '');
-- 主表与副表的 ZCBBH(frmSC_ZCB_WTJG_GJYCL 工具栏的 ZCBBH 选择框)
insert into colsremark values ('sc_zcb_zb', 'zcbbh', 'ZCBBH', 'varchar(30)', 0, 0, 1, '', 7, '', '');
insert into colsremark values ('sc_zcb_wtjg_gjycl', 'zcbbh', 'ZCBBH', 'varchar(30)', 0, 0, 1, '', 7, '', '');
-- 出口发票采集(frmSC_TSSB_CKCJ):单证补录的出口发票号 ckfph,单证补录采集表中采集的出口发票号 ckfph_cj(frmSC_TSSB_DZBQ_CJ1 修改)
insert into colsremark values ('sc_tssb_dzbq', 'ckfph', '出口发票号', 'varchar(30)', 0, 0, 1, '', 7, '', '');
insert into colsremark values ('sc_tssb_dzbq_cj', 'ckfph_cj', '出口发票号', 'varchar(30)', 0, 0, 1, '', 7, '', '');
-- 报关单信息(frmXX_BGDTOSB 按报关单号、出口日期查询,生成到有报关单号列的申报表)
insert into colsremark values ('xx_bgd', 'bgdh', '报关单号', 'varchar(30)', 0, 0, 1, '', 7, '', '');
insert into colsremark values ('xx_bgd', 'ckrq', '出口日期', 'date', 0, 0, 1, '', 8, '', '');
-- 补录对话框(frmSC_TSSB_HZBFB_SUB、frmWM_TSSB_HZB_SUB)的 ctr_表名__列名 输入所称的列
insert into colsremark values ('wm_tssb_hzb', 'blzd1', 'blzd1', 'varchar(100)', 0, 0, 1, '', 37, '', '');
insert into colsremark values ('wm_tssb_hzb', 'blzd2', 'blzd2', 'varchar(100)', 0, 0, 1, '', 38, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'sqjz_mdtdje', 'sqjz_mdtdje', 'numeric(18,2)', 0, 0, 1, '', 49, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'sqjz_bydkdje', 'sqjz_bydkdje', 'numeric(18,2)', 0, 0, 1, '', 50, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'blzd1', 'blzd1', 'varchar(100)', 0, 0, 1, '', 51, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'blzd2', 'blzd2', 'varchar(100)', 0, 0, 1, '', 52, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'blzd3', 'blzd3', 'varchar(100)', 0, 0, 1, '', 53, '', '');
insert into colsremark values ('sc_tssb_hzbfb', 'blzd4', 'blzd4', 'varchar(100)', 0, 0, 1, '', 54, '', '');
insert into tablesremark values ('sc_tssb_hzb', '退税申报汇总表');
insert into colsremark values ('sc_tssb_hzb', 'sbny', '申报年月', 'yyyymm', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('sc_tssb_hzb', 'pc', '批次', 'varchar(10)', 1, 1, 1, '', 2, '', '');
insert into colsremark values ('sc_tssb_hzb', 'sbxh', '申报序号', 'int', 1, 1, 1, '', 3, '', '');
insert into colsremark values ('sc_tssb_hzb', 'bz', '备注', 'varchar(200)', 0, 0, 1, '', 4, '', '');
insert into colsremark values ('sc_tssb_hzb', 'blzd1', 'blzd1', 'varchar(100)', 0, 0, 1, '', 5, '', '');
insert into colsremark values ('sc_tssb_hzb', 'blzd2', 'blzd2', 'varchar(100)', 0, 0, 1, '', 6, '', '');
insert into colsremark values ('sc_tssb_hzb', 'blzd3', 'blzd3', 'varchar(100)', 0, 0, 1, '', 7, '', '');
insert into colsremark values ('sc_tssb_hzb', 'blzd4', 'blzd4', 'varchar(100)', 0, 0, 1, '', 8, '', '');
insert into colsremark values ('sc_tssb_hzb', 'hgqydm', '海关企业代码', 'varchar(10)', 1, 0, 0, '', 9, '', '');
insert into colsremark values ('sc_tssb_hzb', 'delstatus', 'delstatus', 'int', 0, 0, 0, '0', 10, '', '');
insert into colsremark values ('sc_tssb_hzb', 'datastatus', 'datastatus', 'varchar(2)', 0, 0, 0, '', 11, '', '');

insert into sysperm values ('522', 'frmXX_RZXX_ChoiceConfig', 'SJCJ', 'frmXX_RZXX_ChoiceConfig', 1, 2, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCJ.frmXX_RZXX_ChoiceConfig', '', 1, '0100014', 1, 1, null);

-- 扩展客户端(Sky.Tax.Extend.Client)的菜单权限、设置与表说明;由 Sky.Startup_Single 的构建在 DataView.SysPerm.sql 之后执行。
-- 菜单 id 800-899。导入窗体的参数为其导入的表。

insert into sysperm values ('800', 'Extend', '', '扩展功能', -1, 6, '', '', '', 6, '08', 1, 1, null);
insert into sysperm values ('801', 'Extend_Configs', 'Extend', '设置', -1, 6, '', '', '', 6, '0801', 1, 1, null);
insert into sysperm values ('802', 'Extend_XTGL', 'Extend', '系统管理', -1, 6, '', '', '', 6, '0802', 1, 1, null);
insert into sysperm values ('803', 'Extend_Import', 'Extend', '数据导入', -1, 6, '', '', '', 6, '0803', 1, 1, null);
insert into sysperm values ('810', 'FrmSysConfig', 'Extend_Configs', '系统路径设置', 1, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.Configs.FrmSysConfig', '', 6, '0801001', 1, 1, null);
insert into sysperm values ('811', 'frmDYConfig', 'Extend_Configs', '打印设置', 1, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.Configs.frmDYConfig', '', 6, '0801002', 1, 1, null);
insert into sysperm values ('812', 'frmQTConfig', 'Extend_Configs', '其他选项', 1, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.Configs.frmQTConfig', '', 6, '0801003', 1, 1, null);
insert into sysperm values ('813', 'frmRateSetting', 'Extend_Configs', '月度税率设置', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.Configs.frmRateSetting', '', 6, '0801004', 1, 1, null);
insert into sysperm values ('814', 'frmOtherBasicSetting', 'Extend_Configs', '其他基础设置', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmOtherBasicSetting', '', 6, '0801005', 1, 1, null);
insert into sysperm values ('815', 'frmListenDBConfig', 'Extend_Configs', '监听数据库设置', 1, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.Configs.frmListenDBConfig', '', 6, '0801006', 1, 1, null);
insert into sysperm values ('820', 'FrmGHDWConfig', 'Extend_XTGL', '供货单位设置', 1, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.XTGL.FrmGHDWConfig', '', 6, '0802001', 1, 1, null);
insert into sysperm values ('821', 'frmGhdwItemConfig', 'Extend_XTGL', '新增供货单位', 1, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.XTGL.frmGhdwItemConfig', '', 6, '0802002', 1, 1, null);
insert into sysperm values ('822', 'frmSPGZPZ', 'Extend_XTGL', '商品代码规则', 1, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmSPGZPZ', '', 6, '0802003', 1, 1, null);
insert into sysperm values ('830', 'frmImport_ckbnshsbbSc', 'Extend_Import', '出口不能收汇申报表导入(生产)', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmImport_ckbnshsbbSc', 'sc_qy_ckbnshsbb', 6, '0803001', 1, 1, null);
insert into sysperm values ('831', 'frmImport_ckbnshsbbWm', 'Extend_Import', '出口不能收汇申报表导入(外贸)', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmImport_ckbnshsbbWm', 'wm_qy_ckbnshsbb', 6, '0803002', 1, 1, null);
insert into sysperm values ('832', 'frmImport_ckshsbbSc', 'Extend_Import', '出口收汇申报表导入(生产)', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmImport_ckshsbbSc', 'sc_qy_ckshsbb', 6, '0803003', 1, 1, null);
insert into sysperm values ('833', 'frmImport_ckshsbbWm', 'Extend_Import', '出口收汇申报表导入(外贸)', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmImport_ckshsbbWm', 'wm_qy_ckshsbb', 6, '0803004', 1, 1, null);
insert into sysperm values ('834', 'frmImport_spdmtz', 'Extend_Import', '商品代码调整申报表导入(生产)', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmImport_spdmtz', 'dz_spdmtz_sbb', 6, '0803005', 1, 1, null);
insert into sysperm values ('835', 'frmImport_spdmtzWm', 'Extend_Import', '商品代码调整申报表导入(外贸)', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmImport_spdmtzWm', 'dz_spdmtz_sbb', 6, '0803006', 1, 1, null);
insert into sysperm values ('836', 'frmImport_Lajcy_Ms', 'Extend_Import', '离岸价差异导入(免税)', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmImport_Lajcy_Ms', 'laj_cyyysb_wmms', 6, '0803007', 1, 1, null);
insert into sysperm values ('837', 'frmImport_Lajcy_Ts', 'Extend_Import', '离岸价差异导入(退税)', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmImport_Lajcy_Ts', 'laj_cyyysb_wmts', 6, '0803008', 1, 1, null);
insert into sysperm values ('838', 'frmImport_wm', 'Extend_Import', '出口报关单导入(外贸)', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmImport_wm', 'ckbgd', 6, '0803009', 1, 1, null);
insert into sysperm values ('839', 'frmImportInterface', 'Extend_Import', '接口数据导入', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmImportInterface', '', 6, '0803010', 1, 1, null);
insert into sysperm values ('840', 'frmLajcy_MsArrage', 'Extend_Import', '离岸价差异整理(免税)', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmLajcy_MsArrage', '', 6, '0803011', 1, 1, null);
insert into sysperm values ('841', 'frmLajcy_TsArrage', 'Extend_Import', '离岸价差异整理(退税)', 0, 6, 'Sky.Tax.Extend.Client.dll', 'Sky.Tax.Extend.Client.frmLajcy_TsArrage', '', 6, '0803012', 1, 1, null);

-- 系统路径(FrmSysConfig 的一行设置)
create table xt_common (
    tjsjk varchar(200),
    jcsjk varchar(200),
    bak varchar(200),
    log varchar(200),
    data varchar(200),
    swjg varchar(200),
    nsrxx varchar(200),
    fp0log varchar(200),
    fp0bak varchar(200)
);
insert into xt_common values ('TJSJK', 'JCSJK', 'BAK', 'LOG', '.', 'SWJG', 'NSRXX', 'FP0LOG', 'FP0BAK');

-- 月度税率的列说明(frmRateSetting 按此校验税率)
insert into tablesremark values ('monthrate', '月度税率');
insert into colsremark values ('monthrate', 'yf', '月份', 'int', 1, 1, 1, '', 1, '', '');
insert into colsremark values ('monthrate', 'sl', '税率', 'decimal(18,4)', 0, 0, 1, '', 2, '', '');

-- ckbgd: frmImportInterface 的校验按此列说明(必输、类型),标题为源数据的列名
insert into tablesremark values ('ckbgd', '出口报关单');
insert into colsremark values ('ckbgd', 'tztslx_mc', '退税备货单类型_中文', 'varchar(50)', 0, 0, 1, '', 1, '', '');
insert into colsremark values ('ckbgd', 'tztslx', '退税备货单类型', 'varchar(10)', 0, 0, 1, '', 2, '', '');
insert into colsremark values ('ckbgd', 'fk_hzb_id', '退税单ID', 'varchar(40)', 0, 0, 1, '', 3, '', '');
insert into colsremark values ('ckbgd', 'sb_hzb_id', '企业退税备货单ID', 'varchar(40)', 0, 0, 1, '', 4, '', '');
insert into colsremark values ('ckbgd', 'source_flag', '来源标记', 'varchar(10)', 0, 0, 1, '', 5, '', '');
insert into colsremark values ('ckbgd', 'glh', '关联号', 'varchar(30)', 0, 1, 1, '', 6, '', '');
insert into colsremark values ('ckbgd', 'sbxh', '商品项号', 'int', 0, 1, 1, '', 7, '', '');
insert into colsremark values ('ckbgd', 'tsjgdm', 'tsjgdm', 'varchar(20)', 0, 0, 1, '', 8, '', '');
insert into colsremark values ('ckbgd', 'ckfph', '出口发票号', 'varchar(30)', 0, 0, 1, '', 9, '', '');
insert into colsremark values ('ckbgd', 'bgdh', '报关单号', 'varchar(30)', 0, 0, 1, '', 10, '', '');
insert into colsremark values ('ckbgd', 'ckrq', '出口日期', 'date', 0, 0, 1, '', 11, '', '');
insert into colsremark values ('ckbgd', 'hxdh', '核销单编号', 'varchar(30)', 0, 0, 1, '', 12, '', '');
insert into colsremark values ('ckbgd', 'spdm', 'spdm', 'varchar(20)', 0, 0, 1, '', 13, '', '');
insert into colsremark values ('ckbgd', 'spmc', '商品名称', 'varchar(100)', 0, 0, 1, '', 14, '', '');
insert into colsremark values ('ckbgd', 'jldw_mc', '计量单位_中文', 'varchar(20)', 0, 0, 1, '', 15, '', '');
insert into colsremark values ('ckbgd', 'jldw', '计量单位', 'varchar(10)', 0, 0, 1, '', 16, '', '');
insert into colsremark values ('ckbgd', 'sbspdm', '申报商品代码', 'varchar(20)', 0, 0, 1, '', 17, '', '');
insert into colsremark values ('ckbgd', 'cksl', '出口数量', 'decimal(18,4)', 0, 0, 1, '', 18, '', '');
insert into colsremark values ('ckbgd', 'mylaj', 'mylaj', 'decimal(18,2)', 0, 0, 1, '', 19, '', '');
insert into colsremark values ('ckbgd', 'tsl', '退税率', 'decimal(18,4)', 0, 0, 1, '', 20, '', '');
insert into colsremark values ('ckbgd', 'ytzzsse', '已退增值税额', 'decimal(18,2)', 0, 0, 1, '', 21, '', '');
insert into colsremark values ('ckbgd', 'ytxfsse', '已退消费税额', 'decimal(18,2)', 0, 0, 1, '', 22, '', '');
insert into colsremark values ('ckbgd', 'ckjhje', '出口价合计', 'decimal(18,2)', 0, 0, 1, '', 23, '', '');
insert into colsremark values ('ckbgd', 'dlzmh', '代理证明号', 'varchar(30)', 0, 0, 1, '', 24, '', '');
insert into colsremark values ('ckbgd', 'dzbqbz', '电子底账标志', 'varchar(2)', 0, 0, 1, '', 25, '', '');
insert into colsremark values ('ckbgd', 'yqshzmh', '预期收汇证明号', 'varchar(30)', 0, 0, 1, '', 26, '', '');
insert into colsremark values ('ckbgd', 'bahth', '备案单号', 'varchar(30)', 0, 0, 1, '', 27, '', '');
insert into colsremark values ('ckbgd', 'id', 'ID', 'varchar(40)', 0, 0, 1, '', 28, '', '');
insert into colsremark values ('ckbgd', 'adder', '业务创建人', 'varchar(20)', 0, 0, 1, '', 29, '', '');
insert into colsremark values ('ckbgd', 'addtime', '业务创建时间', 'varchar(20)', 0, 0, 1, '', 30, '', '');
insert into colsremark values ('ckbgd', 'moder', '业务修改人', 'varchar(20)', 0, 0, 1, '', 31, '', '');
insert into colsremark values ('ckbgd', 'modtime', '业务修改时间', 'varchar(20)', 0, 0, 1, '', 32, '', '');
insert into colsremark values ('ckbgd', 'delstatus', '删除', 'int', 0, 0, 1, '0', 33, '', '');
insert into colsremark values ('ckbgd', 'datastatus', '数据状态', 'varchar(2)', 0, 0, 1, '', 34, '', '');
insert into colsremark values ('ckbgd', 'ysbrq', '预申报日期', 'varchar(20)', 0, 0, 1, '', 35, '', '');
insert into colsremark values ('ckbgd', 'zssbrq', '正式申报日期', 'varchar(20)', 0, 0, 1, '', 36, '', '');
insert into colsremark values ('ckbgd', 'shrq', '审核日期', 'varchar(20)', 0, 0, 1, '', 37, '', '');
insert into colsremark values ('ckbgd', 'fkrq', '打印日期(反馈日期)', 'varchar(20)', 0, 0, 1, '', 38, '', '');
insert into colsremark values ('ckbgd', 'hgqydm', '海关企业代码', 'varchar(10)', 0, 0, 1, '', 39, '', '');
insert into colsremark values ('ckbgd', 'sbny', '申报年月', 'yyyymm', 0, 1, 1, '', 40, '', '');
insert into colsremark values ('ckbgd', 'pc', '批次', 'varchar(10)', 0, 0, 1, '', 41, '', '');
insert into colsremark values ('ckbgd', 'bmdm', '部门代码', 'varchar(10)', 0, 0, 1, '', 42, '', '');
insert into colsremark values ('ckbgd', 'bz', '备注', 'varchar(200)', 0, 0, 1, '', 43, '', '');
insert into colsremark values ('ckbgd', 'blzd1', '扩展字段1', 'varchar(100)', 0, 0, 1, '', 44, '', '');
insert into colsremark values ('ckbgd', 'blzd2', '扩展字段2', 'varchar(100)', 0, 0, 1, '', 45, '', '');
insert into colsremark values ('ckbgd', 'blzd3', '扩展字段3', 'decimal(18,4)', 0, 0, 1, '', 46, '', '');
insert into colsremark values ('ckbgd', 'blzd4', '扩展字段4', 'decimal(18,4)', 0, 0, 1, '', 47, '', '');
-- jkbgd: frmImportInterface 的校验按此列说明(必输、类型),标题为源数据的列名
insert into tablesremark values ('jkbgd', '进货报关单');
insert into colsremark values ('jkbgd', 'glh', '关联号', 'varchar(30)', 0, 1, 1, '', 1, '', '');
insert into colsremark values ('jkbgd', 'sbxh', '商品项号', 'int', 0, 1, 1, '', 2, '', '');
insert into colsremark values ('jkbgd', 'tsjgdm', 'tsjgdm', 'varchar(20)', 0, 0, 1, '', 3, '', '');
insert into colsremark values ('jkbgd', 'sz', 'sz', 'varchar(10)', 0, 0, 1, '', 4, '', '');
insert into colsremark values ('jkbgd', 'jhpzh', '进货凭证号', 'varchar(30)', 0, 0, 1, '', 5, '', '');
insert into colsremark values ('jkbgd', 'gfnsrsbh', '供方纳税人识别码', 'varchar(30)', 0, 0, 1, '', 6, '', '');
insert into colsremark values ('jkbgd', 'kprq', '开票日期', 'date', 0, 0, 1, '', 7, '', '');
insert into colsremark values ('jkbgd', 'spdm', '申报商品代码', 'varchar(20)', 0, 0, 1, '', 8, '', '');
insert into colsremark values ('jkbgd', 'spmc', '商品名称', 'varchar(100)', 0, 0, 1, '', 9, '', '');
insert into colsremark values ('jkbgd', 'pzspmc', 'pzspmc', 'varchar(100)', 0, 0, 1, '', 10, '', '');
insert into colsremark values ('jkbgd', 'jldw_mc', '计量单位_中文', 'varchar(20)', 0, 0, 1, '', 11, '', '');
insert into colsremark values ('jkbgd', 'pzjldw_mc', 'pzjldw_mc', 'varchar(20)', 0, 0, 1, '', 12, '', '');
insert into colsremark values ('jkbgd', 'jldw', '计量单位', 'varchar(10)', 0, 0, 1, '', 13, '', '');
insert into colsremark values ('jkbgd', 'sl', '进货数量', 'decimal(18,4)', 0, 0, 1, '', 14, '', '');
insert into colsremark values ('jkbgd', 'pzsl', 'pzsl', 'decimal(18,4)', 0, 0, 1, '', 15, '', '');
insert into colsremark values ('jkbgd', 'jsje', '计税金额', 'decimal(18,2)', 0, 0, 1, '', 16, '', '');
insert into colsremark values ('jkbgd', 'zssl', '已做销售数量', 'decimal(18,4)', 0, 0, 1, '', 17, '', '');
insert into colsremark values ('jkbgd', 'zsse', '已做销售金额', 'decimal(18,2)', 0, 0, 1, '', 18, '', '');
insert into colsremark values ('jkbgd', 'tsl', '退税率', 'decimal(18,4)', 0, 0, 1, '', 19, '', '');
insert into colsremark values ('jkbgd', 'ytse', '已退税额', 'decimal(18,2)', 0, 0, 1, '', 20, '', '');
insert into colsremark values ('jkbgd', 'dzbqbz', '电子底账标志', 'varchar(2)', 0, 0, 1, '', 21, '', '');
insert into colsremark values ('jkbgd', 'source_flag', '来源标识', 'varchar(10)', 0, 0, 1, '', 22, '', '');
insert into colsremark values ('jkbgd', 'tztslx_mc', '退税备货单类型_中文', 'varchar(50)', 0, 0, 1, '', 23, '', '');
insert into colsremark values ('jkbgd', 'tztslx', '退税备货单类型', 'varchar(10)', 0, 0, 1, '', 24, '', '');
insert into colsremark values ('jkbgd', 'fk_hzb_id', '退税单ID', 'varchar(40)', 0, 0, 1, '', 25, '', '');
insert into colsremark values ('jkbgd', 'sb_hzb_id', '企业退税备货单ID', 'varchar(40)', 0, 0, 1, '', 26, '', '');
insert into colsremark values ('jkbgd', 'id', 'ID', 'varchar(40)', 0, 0, 1, '', 27, '', '');
insert into colsremark values ('jkbgd', 'adder', '业务创建人', 'varchar(20)', 0, 0, 1, '', 28, '', '');
insert into colsremark values ('jkbgd', 'addtime', '业务创建时间', 'varchar(20)', 0, 0, 1, '', 29, '', '');
insert into colsremark values ('jkbgd', 'moder', '业务修改人', 'varchar(20)', 0, 0, 1, '', 30, '', '');
insert into colsremark values ('jkbgd', 'modtime', '业务修改时间', 'varchar(20)', 0, 0, 1, '', 31, '', '');
insert into colsremark values ('jkbgd', 'delstatus', '删除', 'int', 0, 0, 1, '0', 32, '', '');
insert into colsremark values ('jkbgd', 'datastatus', '数据状态', 'varchar(2)', 0, 0, 1, '', 33, '', '');
insert into colsremark values ('jkbgd', 'ysbrq', '预申报日期', 'varchar(20)', 0, 0, 1, '', 34, '', '');
insert into colsremark values ('jkbgd', 'zssbrq', '正式申报日期', 'varchar(20)', 0, 0, 1, '', 35, '', '');
insert into colsremark values ('jkbgd', 'shrq', '审核日期', 'varchar(20)', 0, 0, 1, '', 36, '', '');
insert into colsremark values ('jkbgd', 'fkrq', '打印日期(反馈日期)', 'varchar(20)', 0, 0, 1, '', 37, '', '');
insert into colsremark values ('jkbgd', 'hgqydm', '海关企业代码', 'varchar(10)', 0, 0, 1, '', 38, '', '');
insert into colsremark values ('jkbgd', 'sbny', '申报年月', 'yyyymm', 0, 1, 1, '', 39, '', '');
insert into colsremark values ('jkbgd', 'pc', '批次', 'varchar(10)', 0, 0, 1, '', 40, '', '');
insert into colsremark values ('jkbgd', 'bmdm', '部门代码', 'varchar(10)', 0, 0, 1, '', 41, '', '');
insert into colsremark values ('jkbgd', 'bz', '备注', 'varchar(200)', 0, 0, 1, '', 42, '', '');
insert into colsremark values ('jkbgd', 'blzd1', '扩展字段1', 'varchar(100)', 0, 0, 1, '', 43, '', '');
insert into colsremark values ('jkbgd', 'blzd2', '扩展字段2', 'varchar(100)', 0, 0, 1, '', 44, '', '');
insert into colsremark values ('jkbgd', 'blzd3', '扩展字段3', 'decimal(18,4)', 0, 0, 1, '', 45, '', '');
insert into colsremark values ('jkbgd', 'blzd4', '扩展字段4', 'decimal(18,4)', 0, 0, 1, '', 46, '', '');

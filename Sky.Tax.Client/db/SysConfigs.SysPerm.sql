-- 系统维护(SysConfigs)的菜单:数据库与采集配置、备份、操作日志、初始化、代码维护、商品代码导入、SQL、在线帮助
insert into sysperm values ('650', 'frmDBConfig', 'SysConfigs', '数据库配置', 1, 6, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.Config.frmDBConfig', '', 5, '0510', 1, 1, null);
insert into sysperm values ('651', 'frmCatchConfig', 'SysConfigs', '采集设置', 1, 6, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.Config.frmCatchConfig', '', 5, '0511', 1, 1, null);
insert into sysperm values ('652', 'frmBackup', 'SysConfigs', '数据库备份', 1, 6, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SysConfigs.frmBackup', '', 5, '0512', 1, 1, null);
insert into sysperm values ('653', 'frmDataBaseManger', 'SysConfigs', '数据库操作日志', 1, 6, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SysConfigs.frmDataBaseManger', '', 5, '0513', 1, 1, null);
insert into sysperm values ('654', 'frmInitSystemData', 'SysConfigs', '初始化系统数据', 1, 6, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SysConfigs.frmInitSystemData', '', 5, '0514', 1, 1, null);
insert into sysperm values ('655', 'frmDMWH', 'SysConfigs', '代码维护', 0, 6, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SysConfigs.frmDMWH', '', 5, '0515', 1, 1, null);
insert into sysperm values ('656', 'frmMerchandiseCodeImport', 'SysConfigs', '商品代码导入', 1, 6, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SysConfigs.frmMerchandiseCodeImport', '', 5, '0516', 1, 1, null);
insert into sysperm values ('657', 'frmHideFunction', 'SysConfigs', '执行SQL', 0, 6, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SysConfigs.frmHideFunction', '', 5, '0517', 1, 1, null);
insert into sysperm values ('658', 'frmHelpOnLine', 'SysConfigs', '在线帮助', 0, 6, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SysConfigs.frmHelpOnLine', '', 5, '0518', 1, 1, null);

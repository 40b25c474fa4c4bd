-- 系统维护(SysConfigs)中的界面风格、在线帮助选项、代理企业注册;帮助(Help)中的程序自身的对话框
insert into sysperm values ('700', 'frmStyle', 'SysConfigs', '界面风格', 1, 6, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SysConfigs.frmStyle', '', 6, '0570', 1, 1, null);
insert into sysperm values ('701', 'frmToolOption', 'SysConfigs', '在线帮助选项', 1, 6, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SysConfigs.frmToolOption', '', 6, '0571', 1, 1, null);
insert into sysperm values ('702', 'frmRegister_Delegate', 'SysConfigs', '代理企业注册', 0, 6, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SysConfigs.frmRegister_Delegate', '', 6, '0572', 1, 1, null);
insert into sysperm values ('710', 'Help', '', '帮助', -1, 1, '', '', '', 9, '09', 1, 1, null);
insert into sysperm values ('711', 'frmTaxGuide', 'Help', '申报向导', 0, 1, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.frmTaxGuide', 'Resources\TaxGuide.swf', 1, '0901', 1, 1, null);
insert into sysperm values ('712', 'FrmTaxSurvey', 'Help', '纳税调查', 0, 1, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.FrmTaxSurvey', '', 1, '0902', 1, 1, null);
insert into sysperm values ('713', 'frmDoubtContext', 'Help', '疑点内容', 0, 1, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.frmDoubtContext', 'sc_tssh_yd', 1, '0903', 1, 1, null);
insert into sysperm values ('714', 'frmInput', 'Help', '输入批次号', 1, 1, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.frmInput', '3', 1, '0904', 1, 1, null);
insert into sysperm values ('715', 'frmAbout', 'Help', '关于', 1, 1, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.frmAbout', '', 2, '0909', 1, 1, null);

-- 数据处理:申报上传、反馈下载与申报数据打印的菜单权限,及申报服务器的地址;由 Sky.Startup_Single 的构建在 DataView.*.sql 之后执行。

-- 申报服务器(Sky.Tax.SJSBHandler 的 TaxSBCS 经 Sky.Framework 的 WebClientControl 上传申报包、下载反馈文件):主机:端口,
-- 本仓库中指向 127.0.0.1 上的替身 stubs/declaration_server.py
insert into categoryvalue values ('400', 'SoftConfig', null, 'URL_Host', '申报服务器地址', '127.0.0.1:8091', 400, '400', null);

insert into sysperm values ('400', 'frmSBSC', 'SJCL', '申报上传', 1, 3, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCL.frmSBSC', '', 2, '0240', 1, 1, null);
insert into sysperm values ('401', 'frmSBXZ', 'SJCL', '反馈下载', 1, 3, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCL.frmSBXZ', '', 2, '0241', 1, 1, null);

-- 申报数据打印:参数为可打印的申报表(FrmSJCLBase 的报文参数 "表名,表名,...",即 SJCL_Package 的报文所含的表);每表须有用户可用的录入窗体权限(TaxPerm.GetPrintPerms)
insert into sysperm values ('402', 'frmSBSJPrint', 'SJCL', '申报数据打印', 0, 3, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCL.frmSBSJPrint', 'dz_ckwtszm,dz_qtzmsq,sc_mdsb_mx,sc_tssb_mx', 2, '0242', 1, 1, null);
insert into sysperm values ('403', 'frmAllSBSJPrint', 'SJCL', '全部申报数据打印', 0, 3, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCL.frmAllSBSJPrint', 'dz_ckwtszm,dz_qtzmsq,sc_mdsb_mx,sc_tssb_mx', 2, '0243', 1, 1, null);
insert into sysperm values ('404', 'frmTZTSDY', 'SJCL', 'frmTZTSDY', 0, 3, 'Sky.Tax.Client.dll', 'Sky.Tax.Client.SJCL.frmTZTSDY', 'sc_mdsb_mx,sc_tssb_mx', 2, '0244', 1, 1, null);

-- 数据录入窗体的业务表;由 Sky.Startup_Single 的构建在 TaxMaster.sql 之后执行。日期与年月以文本存放。

create table bd_zzsnssb_sub (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table dz_baht_tssb (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table dz_bbbgd (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table dz_ckhwlwfqtmssm (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table dz_ckqyxxcxsq (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table dz_ckwtszm (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table dz_hwtyybjzm (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table dz_lljg_mshx (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table dz_lljg_scba (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table dz_lljg_scdj (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table dz_mspjyqy_xshwba (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table dz_pzzcb (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table dz_qtzmsq (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table dz_qychba_wjqtmsqrs (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table dz_qyfqmsq_sbmx (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table dz_qyyjckqk_sbmx (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table dz_spdmtz_sbb (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table dz_tmswxxsb (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table dz_txxxsq (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table dz_wstz_xmqrs (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table dz_yqsbba (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table dz_ysqhxd (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table dz_yxzlsb (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    dzzl varchar(100),
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table laj_cyyysb (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table laj_cyyysb_wmms (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table laj_cyyysb_wmts (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table qyjyqk_ckhwbadz (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table qyjyqk_sdcktsk (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_gjzyhw_sbmx (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_jljg_dkmx (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_jljg_jkbgdtz (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_jljg_ljmx (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_jljg_mssq (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_jljg_ndjhfpl (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_jljg_scdj (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_jljg_schx (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_jljg_sjfpl (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_jljg_sjfpltz (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_lslysfw_yssj_skmx (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_mdsb_mx (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_qy_ckbnshsbb (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_qy_ckshsbb (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_stckyxzl (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_stjljg_mszm (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_tssb_dzbq (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_tssb_dzbq_cj (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_tssb_dzbq_cj0_list (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_tssb_dzqq (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    bgdh varchar(100),
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_tssb_dzqq_cj (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_tssb_dzqq_sq_list (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_tssb_hzbfb (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    sk_ssq_jsrq varchar(10),
    sk_ssq_qsrq varchar(10),
    dzbq_zs int,
    dzbq_jls int,
    dzqq_zs int,
    dzqq_jls int,
    ysfw_gjys_zs int,
    ysfw_gjys_jls int,
    ysfw_yfsj_zs int,
    ysfw_yfsj_jls int,
    ysfw_yfsjsqmx_zs int,
    ysfw_yfsjsqmx_jls int,
    ckfp_zs int,
    ckfp_cke numeric(18,2),
    ckbgd_zs int,
    dlckzm_zs int,
    shhxd_zs int,
    yqshzm_zs int,
    qtpz_zs int,
    ysfw_htdjz_zs int,
    ysfw_ht_fs int,
    ysfw_yfsj_fp_zs int,
    ysfw_yfsj_skpz_zs int,
    jljglj_zs int,
    jljglj_jls int,
    jljgsc_zs int,
    jljgsc_jls int,
    jljghx_zs int,
    jljghx_jls int,
    jljg_bsjk_zs int,
    jljg_bsjk_jls int,
    jljg_gnms_fs int,
    jljg_gnms_jls int,
    jljgjke numeric(18,2),
    jkbgd_zs int,
    dljkbgd_zs int,
    dq_shytse numeric(18,2),
    dq_shytse_lj numeric(18,2),
    sbrq varchar(10),
    bz varchar(200),
    hgqymc varchar(100),
    hgqydm varchar(10),
    nsrsbh varchar(20),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_tssb_mx (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_tssb_tsmx (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_tssb_xthhfb (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_tssb_xthh_ms (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_tssb_ybykj (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_tssb_ybytz (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_zbxm_sbqd (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_zcb_wgsp (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_zcb_zb (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table tms_pzzcb (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table ts12_qyzc_rzb (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table wm_dz_ckjymshx (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table wm_dz_ckjy_yms (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table wm_dz_ckznxzm (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table wm_dz_dlckhwzm (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table wm_dz_dljkhwzm (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table wm_dz_jhfpd (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table wm_dz_jljgmszm (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table wm_dz_jljgscdj (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table wm_lslysfw_fq (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table wm_lslysfw_skmx (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table wm_qy_ckbnshsbb (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table wm_qy_ckshsbb (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table wm_tssb_ck (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table wm_tssb_hzb (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    ckmxsbzs int,
    ckmxsbjls int,
    ckxse_my numeric(18,2),
    ckyqshzmzs int,
    ckfpzs int,
    dlckzmzs int,
    ckqtpzzs numeric(18,2),
    zyspzs int,
    qtpzzs numeric(18,2),
    zjhje numeric(18,2),
    zjhse numeric(18,2),
    zjhzzs numeric(18,2),
    zjhxfs numeric(18,2),
    bysbtse numeric(18,2),
    bysbzzs numeric(18,2),
    bcsbzlce numeric(18,2),
    jhmxsbzs int,
    jhmxsbjls int,
    zzsfpzs int,
    bnxfstse numeric(18,2),
    bnzzstse numeric(18,2),
    ckbgdzs int,
    ckhxdzs int,
    bysbxfs numeric(18,2),
    qymc varchar(100),
    nsrsbh varchar(20),
    hgqydm varchar(10),
    bz varchar(200),
    sbbh varchar(100),
    blzd3 varchar(100),
    blzd4 varchar(100),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table wm_tssb_jh_jqsdq (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table ws_cggcsb_tssb (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table xgm_lslysfw_gjys_mdts (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table xgm_lslysfw_gjys_stnx (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table xgm_lslysfw_yfsj_mdts (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table xgm_lslysfw_yfsj_stnx (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table xgm_lslysfw_yssj_skmx (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table xgm_mshxsb (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table xgm_mssb (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table xgm_mssb_stnx (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table xx_bgd (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table xx_ckshhxd (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table xx_fpxx (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    kpddm varchar(100),
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table xx_rzxx (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table yf_cggcsb_tssb (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table _rdxxbg (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table _rdxxch (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table wm_tssb_hzb_fk (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    nsrsbh varchar(20),
    shrq varchar(10),
    hgqydm varchar(10),
    qymc varchar(100),
    tslx varchar(100),
    ckje numeric(18,2),
    jhje numeric(18,2),
    zzsytse numeric(18,2),
    xfsytse numeric(18,2),
    jljgdk numeric(18,2),
    tzdkxfs numeric(18,2),
    stzzs numeric(18,2),
    stxfs numeric(18,2),
    tzdkzzs numeric(18,2),
    jzxqdkzzs numeric(18,2),
    ckje_bn numeric(18,2),
    zzsytse_bn numeric(18,2),
    xfsytse_bn numeric(18,2),
    stxfs_bn numeric(18,2),
    jljgdk_bn numeric(18,2),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table dz_tssh_yd (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_tssh_yd (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table tssp_wmshjg (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table wm_tssh_yd (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table ws_cggcsb_tssb_yd (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table xgm_mshxsb_yd (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table xgm_mssb_yd (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table yf_cggcsb_tssb_yd (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table xgm_mshxhzb (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    tbrq varchar(10),
    nsrmc varchar(100),
    hgqydm varchar(10),
    nsrsbh varchar(20),
    bz varchar(200),
    sn_ckxse numeric(18,2),
    bn_byhxxse numeric(18,2),
    bn_ckxsermb numeric(18,2),
    bn_ckxsemy numeric(18,2),
    qqck_dqhxxse numeric(18,2),
    dq_byhxxse numeric(18,2),
    dq_yhxxse numeric(18,2),
    dq_whxxse numeric(18,2),
    dq_ckxsermb numeric(18,2),
    dq_ckxsemy numeric(18,2),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_jljg_ckbgdtz (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table wm_tssb_jh (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table dz_zbtzs (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    zbrq varchar(10),
    zbwjbh varchar(100),
    zbxmmc varchar(100),
    jkgjj varchar(100),
    zbd_tsjgdm varchar(100),
    zbd_tsjgmc varchar(100),
    zbd_shyj varchar(100),
    zbd_shrq varchar(10),
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table sc_zcb_wtjg_gjycl (
    sbny varchar(6),
    pc varchar(10),
    sbxh int,
    hgqydm varchar(10),
    delstatus int default 0,
    datastatus varchar(2) default ''
);

create table dm_pzspdm (
    id varchar(40),
    spdm varchar(20),
    spmc varchar(100),
    pzspmc varchar(100),
    pzjldw_mc varchar(20),
    bz varchar(200),
    blbz1 varchar(10),
    blbz2 varchar(10),
    blbz3 varchar(10),
    blbz4 varchar(10),
    delstatus int default 0,
    tablename varchar(50),
    colorder int
);

create table dm_spdm (
    spdm varchar(20),
    qsrq varchar(19),
    jsrq varchar(19)
);

-- 综合查询(frmIntegratedQuery)保存的查询:名称、说明(frmSaveQuery 输入)、所查的表与序列化的 QueryTableItem(Base64 文字)
create table sjcx_query (
    name varchar(50) primary key,
    remark varchar(200),
    tablename varchar(50),
    content text
);

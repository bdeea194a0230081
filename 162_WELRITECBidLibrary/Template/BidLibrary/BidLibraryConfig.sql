-- The edit forms of the qualification types whose dialog reads them from the library database (FrmBidLibrary
-- runs this when the database holds none).
INSERT INTO main.t_config_editForm (typeCode, controlType, controlName, labText, modelName, isCheckEmptyOrNull, isCheckExists, maxLength) VALUES
('EQ_Qualification', 'Label', 'labTitle', '资质证书', NULL, 0, 0, NULL),
('EQ_Qualification', 'Text', 'txtCertificateName', '证书名称', 'CertificateName', 1, 1, 100),
('EQ_Qualification', 'Text', 'txtCertificateNumber', '证书编号', 'CertificateNumber', 1, 1, 100),
('EQ_Qualification', 'Text', 'txtIssueAuthority', '发证机关', 'IssueAuthority', 0, 0, 100),
('EQ_Qualification', 'DateCtrl', 'dtpIssueDate', '发证日期', 'IssueDate', 0, 0, NULL),
('EQ_Qualification', 'DateCtrl', 'dtpPeriodValidity', '有效期', 'PeriodValidity', 0, 0, NULL),
('EQ_Qualification', 'Text', 'txtCompanyName', '单位名称', 'CompanyName', 0, 0, 100),
('EQ_Qualification_ZXDJ', 'Label', 'labTitle', '资信等级', NULL, 0, 0, NULL),
('EQ_Qualification_ZXDJ', 'Text', 'txtCertificateName', '证书名称', 'CertificateName', 1, 1, 100),
('EQ_Qualification_ZXDJ', 'Text', 'txtCertificateNumber', '证书编号', 'CertificateNumber', 1, 1, 100),
('EQ_Qualification_ZXDJ', 'Text', 'txtAwardLevel', '资信等级', 'AwardLevel', 0, 0, 100),
('EQ_Qualification_ZXDJ', 'Text', 'txtIssueAuthority', '发证机关', 'IssueAuthority', 0, 0, 100),
('EQ_Qualification_ZXDJ', 'DateCtrl', 'dtpIssueDate', '发证日期', 'IssueDate', 0, 0, NULL),
('EQ_Qualification_ZXDJ', 'DateCtrl', 'dtpPeriodValidity', '有效期', 'PeriodValidity', 0, 0, NULL),
('EQ_Qualification_ZXDJ', 'Text', 'txtCompanyName', '单位名称', 'CompanyName', 0, 0, 100);

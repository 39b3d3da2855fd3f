-- The program's database: every table and view that the dal's SQL names, with the rows the
-- shipped data file held. The OleDb stand-in makes the data file from this script when it is missing.
-- Money columns are DOUBLE, so SQLite keeps them as real numbers and a sum of them keeps its cents.
CREATE TABLE Users (bianhao TEXT PRIMARY KEY, YongName TEXT, zsname TEXT, dengluPwd TEXT, srsp TEXT, qqmsn TEXT, xueli TEXT, sssf TEXT, xingbie TEXT, pdadmin TEXT, Industries TEXT, shoujihaoma TEXT, qudao TEXT, AlterDate TEXT, vipdangqianjibie TEXT, vipjishi TEXT, ServerID TEXT, Age TEXT, userpic BLOB);
CREATE TABLE account (accountID TEXT PRIMARY KEY, glID TEXT, accountname TEXT, accounttype TEXT, Flag INTEGER DEFAULT 0, kongzhi TEXT DEFAULT '0', zhsyzt TEXT DEFAULT '0', yue DOUBLE DEFAULT 0, beizhu TEXT, AlterDate TEXT, AccFlag TEXT DEFAULT 'Add');
CREATE TABLE income (ID TEXT PRIMARY KEY, glID TEXT, incomedate DATETIME, account TEXT, accounttypeID TEXT, typeID TEXT, incomemoney DOUBLE DEFAULT 0, expensemoney DOUBLE DEFAULT 0, ywlx TEXT, handler TEXT, panduanID TEXT, bz TEXT, zqzwlb TEXT, jkr TEXT, nlv TEXT, gzr TEXT, yjhkrq TEXT, hkwb TEXT, beizhu TEXT, beizhuone TEXT, beizhutwo TEXT, img BLOB, xmid TEXT, shangjia TEXT, fukuanfang TEXT, chengyuan TEXT, AlterDate TEXT, AccFlag TEXT DEFAULT 'Add');
CREATE TABLE shouzhitype (typeID TEXT PRIMARY KEY, typeName TEXT, AlterDate TEXT, AccFlag TEXT DEFAULT 'Add');
CREATE TABLE budget (budgetID TEXT PRIMARY KEY, shouzhitype TEXT, budgetdate TEXT, budgetMoney DOUBLE DEFAULT 0, AlterDate TEXT, AccFlag TEXT DEFAULT 'Add');
CREATE TABLE assetsdengji (assetsID TEXT PRIMARY KEY, assetsname TEXT, assetstype TEXT, assetsmoney DOUBLE DEFAULT 0, buydate TEXT, beizhu TEXT, AlterDate TEXT, AccFlag TEXT DEFAULT 'Add');
CREATE TABLE bankaccount (bankaccountID TEXT PRIMARY KEY, accountID TEXT, khh TEXT, kahao TEXT, khr TEXT, cyr TEXT, khjb TEXT, beizhu TEXT);
CREATE TABLE BBSelectFA (BSFid INTEGER PRIMARY KEY AUTOINCREMENT, BSFname TEXT, BSFstartdate TEXT, BSFstopdate TEXT, BSFtype TEXT, BSFaccount TEXT, BSBMSX TEXT, BSASFettle TEXT, BBname TEXT);
CREATE TABLE BiaoQian (BQID TEXT PRIMARY KEY, BQName TEXT, AlterDate TEXT, AccFlag TEXT DEFAULT 'Add');
CREATE TABLE Boss (BossID TEXT PRIMARY KEY, BossName TEXT, BackImage BLOB, AlterDate TEXT);
CREATE TABLE DataZD (zdID TEXT PRIMARY KEY, zdname TEXT, zdlx TEXT);
CREATE TABLE DataZDMX (mxID TEXT PRIMARY KEY, zdID TEXT, name TEXT, pxzt INTEGER, AlterDate TEXT, AccFlag TEXT DEFAULT 'Add');
CREATE TABLE duankou (bianhaoID TEXT PRIMARY KEY, smtp TEXT, server TEXT);
CREATE TABLE mail (mailID TEXT PRIMARY KEY, bianhao TEXT, Email TEXT, MailName TEXT, MailPwd TEXT, smtp TEXT, chushiEMail TEXT);
CREATE TABLE GPJiaoYi (jyid TEXT PRIMARY KEY, glid TEXT, jydate DATETIME, account TEXT, gpid TEXT, gpsl INTEGER, gpdj DOUBLE, gpjj DOUBLE, fyxj DOUBLE, jymoney DOUBLE, yhsl DOUBLE, yhse DOUBLE, yjbl DOUBLE, yje DOUBLE, ghf DOUBLE, fjf DOUBLE, ykmoney DOUBLE, bq TEXT, jytype TEXT, beizhu TEXT, AlterDate TEXT, AccFlag TEXT DEFAULT 'Add');
CREATE TABLE JJJiaoYi (jyid TEXT PRIMARY KEY, glid TEXT, jydate DATETIME, account TEXT, jjid TEXT, jjfe DOUBLE, jymoney DOUBLE, beizhu TEXT, AlterDate TEXT, AccFlag TEXT DEFAULT 'Add');
CREATE TABLE GuPiao (gpid TEXT PRIMARY KEY, gpname TEXT, gptype TEXT, AlterDate TEXT, AccFlag TEXT DEFAULT 'Add');
CREATE TABLE GPZQType (typeID TEXT PRIMARY KEY, typeName TEXT, AlterDate TEXT, AccFlag TEXT DEFAULT 'Add');
CREATE TABLE GPFeiLv (flID TEXT PRIMARY KEY, account TEXT, yhsl DOUBLE, yjbl DOUBLE, ghf DOUBLE, fjf DOUBLE, AlterDate TEXT);
CREATE TABLE GPBiaoQian (bqID TEXT PRIMARY KEY, bqName TEXT);
CREATE TABLE Payment (paymentID TEXT PRIMARY KEY, paymentname TEXT, AlterDate TEXT, AccFlag TEXT DEFAULT 'Add');
CREATE TABLE Project (proID TEXT PRIMARY KEY, proName TEXT, AlterDate TEXT, AccFlag TEXT DEFAULT 'Add');
CREATE TABLE Province (PostcodeID TEXT PRIMARY KEY, Province TEXT);
CREATE TABLE TiXing (TXID TEXT PRIMARY KEY, TXTitle TEXT, startdate TEXT, enddate TEXT, starttime TEXT, qtrw TEXT, nongli TEXT, tixingone TEXT, tixingtwo TEXT, tixingthree TEXT, tixingfour TEXT, tixingfive TEXT, tixingsix TEXT, tixingseven TEXT, Repeat TEXT, TXtype TEXT, Monday TEXT, Tuesday TEXT, Wednesday TEXT, Thursday TEXT, Friday TEXT, Saturday TEXT, Sunday TEXT, January TEXT, February TEXT, March TEXT, April TEXT, May TEXT, June TEXT, July TEXT, August TEXT, September TEXT, October TEXT, November TEXT, December TEXT, mgtsz TEXT, mgzqz TEXT, mgjnsz TEXT, myddjg TEXT, mydxqj TEXT, xhtx TEXT, beizhu TEXT, AlterDate TEXT, AccFlag TEXT DEFAULT 'Add');
CREATE TABLE WealthDingLv (dlID TEXT PRIMARY KEY, cqname TEXT, lilv DOUBLE, AlterDate TEXT);

CREATE VIEW VIEW_AccountCX AS SELECT account.*, DataZDMX.name AS accounttypename FROM account LEFT JOIN DataZDMX ON account.accounttype = DataZDMX.mxID;
CREATE VIEW VIEW_IncomeLHCX_RMB AS SELECT income.*, income.incomemoney AS SR, income.expensemoney AS ZC, account.accountname, account.kongzhi, shouzhitype.typeName FROM (income LEFT JOIN account ON income.account = account.accountID) LEFT JOIN shouzhitype ON income.typeID = shouzhitype.typeID;
CREATE VIEW View_Budget AS SELECT budget.*, shouzhitype.typeName FROM budget LEFT JOIN shouzhitype ON budget.shouzhitype = shouzhitype.typeID;
CREATE VIEW View_AssetsDengJiCX AS SELECT assetsdengji.*, DataZDMX.name AS assetstypename FROM assetsdengji LEFT JOIN DataZDMX ON assetsdengji.assetstype = DataZDMX.mxID;
CREATE VIEW View_GPJiaoYi AS SELECT GPJiaoYi.*, GuPiao.gpname, account.accountname FROM (GPJiaoYi LEFT JOIN GuPiao ON GPJiaoYi.gpid = GuPiao.gpid) LEFT JOIN account ON GPJiaoYi.account = account.accountID;
CREATE VIEW View_TiXing AS SELECT TiXing.* FROM TiXing;
CREATE VIEW View_TiXingMX AS SELECT TiXing.*, BiaoQian.BQName FROM TiXing LEFT JOIN BiaoQian ON TiXing.TXtype = BiaoQian.BQID;
CREATE VIEW View_ZD_GD AS SELECT DataZDMX.*, DataZD.zdname FROM DataZDMX INNER JOIN DataZD ON DataZDMX.zdID = DataZD.zdID WHERE DataZD.zdlx = 'GD';
CREATE VIEW View_ZD_BD AS SELECT DataZDMX.*, DataZD.zdname FROM DataZDMX INNER JOIN DataZD ON DataZDMX.zdID = DataZD.zdID WHERE DataZD.zdlx = 'BD';
CREATE VIEW View_zysjzd AS SELECT accounttype AS mxID FROM account WHERE AccFlag <> 'Delete' UNION ALL SELECT khjb FROM bankaccount UNION ALL SELECT assetstype FROM assetsdengji WHERE AccFlag <> 'Delete';

INSERT INTO Boss (BossID, BossName) VALUES ('0001', '');
INSERT INTO Users (bianhao, YongName, zsname, dengluPwd, pdadmin, vipdangqianjibie, vipjishi, ServerID) VALUES ('9999', 'admin', '管理员', '', '1', '', '', '9999');
INSERT INTO duankou (bianhaoID, smtp, server) VALUES ('99', '', '');
INSERT INTO Province (PostcodeID, Province) VALUES
('01', '北京'), ('02', '上海'), ('03', '天津'), ('04', '内蒙古'), ('05', '山西'), ('06', '河北'), ('07', '辽宁'), ('08', '吉林'),
('09', '黑龙江'), ('10', '江苏'), ('11', '安徽'), ('12', '山东'), ('13', '浙江'), ('14', '江西'), ('15', '福建'), ('16', '湖南'),
('17', '湖北'), ('18', '河南'), ('19', '广东'), ('20', '海南'), ('21', '广西'), ('22', '贵州'), ('23', '四川'), ('24', '云南'),
('25', '陕西'), ('26', '甘肃'), ('27', '宁夏'), ('28', '青海'), ('29', '重庆'), ('30', '新疆'), ('31', '西藏'), ('32', '台湾');

-- The server stand-in's database: provinces (the same PostcodeIDs as the program's Province table)
-- and a few of their cities with postcode and area code.
CREATE TABLE Province (PostcodeID TEXT PRIMARY KEY, Province TEXT);
CREATE TABLE City (ID INTEGER PRIMARY KEY, PostcodeID TEXT, CityName TEXT, Postcode TEXT, Code TEXT);
CREATE VIEW View_State_Province_City AS SELECT City.ID, City.PostcodeID, Province.Province, City.CityName, City.Postcode, City.Code FROM City INNER JOIN Province ON City.PostcodeID = Province.PostcodeID;
INSERT INTO Province (PostcodeID, Province) VALUES ('01', '北京'), ('02', '上海'), ('06', '河北'), ('19', '广东'), ('23', '四川');
INSERT INTO City (ID, PostcodeID, CityName, Postcode, Code) VALUES
(1, '01', '东城区', '100010', '010'), (2, '01', '朝阳区', '100020', '010'),
(3, '02', '黄浦区', '200001', '021'), (4, '02', '浦东新区', '200120', '021'),
(5, '06', '石家庄', '050000', '0311'), (6, '06', '唐山', '063000', '0315'),
(7, '19', '广州', '510000', '020'), (8, '19', '深圳', '518000', '0755'), (9, '19', '东莞', '523000', '0769'),
(10, '23', '成都', '610000', '028');

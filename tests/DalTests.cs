/*
 * Drives each data-access class through its SQL-taking or value-taking methods and checks the
 * rows, text and counts they return. The constructor calls Db.Fresh before every test, and the
 * static helpers write users, accounts and income rows in the shapes that other tests join
 * against. Several tests call a next-number method before and after inserts, which shows that
 * numbers come from the rows present: user autoid gives "0001" on an empty table and "0002" after
 * one insert. Tests also cover soft deletion through AccFlag='Delete', which several listings then
 * leave out.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using dal;
using Xunit;

namespace Tests
{
    public class DalTests
    {
        /// <summary>
        /// xUnit makes a new instance per test, so Db.Fresh runs once before each test method.
        /// </summary>
        public DalTests()
        {
            Db.Fresh();
        }

        /// <summary>
        /// The login name is "u" plus the number, so AddUser("0002", ...) gives u0002, the name
        /// LoginOK looks up below; the last argument is the picture read back as userpic.
        /// </summary>
        private static void AddUser(string bianhao, string name, string pwd, string serverId)
        {
            new User().insertus(bianhao, "u" + bianhao, name, pwd, "", "", "", "", "男", "", "", "", "2012-02-08", "", "", serverId, "30", new byte[] { 1, 2, 3 });
        }

        /// <summary>
        /// glID drops the first character of the ID, so "0001" gets "001", the three-digit form
        /// AccountID returns; type goes into accounttype, which the data-dictionary test points at
        /// a dictionary item.
        /// </summary>
        private static void AddAccount(string id, string name, string kongzhi, decimal yue, string type = "")
        {
            new account().AccountADD("insert into account(accountID,glID,accountname,accounttype,kongzhi,yue) values('" + id + "','" + id.Substring(1) + "','" + name + "','" + type + "','" + kongzhi + "'," + yue + ")");
        }

        /// <summary>
        /// glID is the last six characters of the twelve-character ID, and every row goes to
        /// account 0001; the helper asserts that IncomeAdd reports success.
        /// </summary>
        private static void AddIncome(string id, string date, string type, decimal sr, decimal zc)
        {
            Assert.True(new income().IncomeAdd(new Dictionary<string, object> {
                { "insert into income(ID,glID,incomedate,account,typeID,incomemoney,expensemoney) values('" + id + "','" + id.Substring(6) + "','" + date + "','0001','" + type + "'," + sr + "," + zc + ")", null } }));
        }

        /// <summary>
        /// Values go through ToString, so comparisons are made on text and a DBNull cell reads as
        /// an empty string.
        /// </summary>
        private static string[] Column(DataTable dt, string name)
        {
            return dt.Rows.Cast<DataRow>().Select(r => r[name].ToString()).ToArray();
        }

        [Fact]
        public void Users_AddEditListAndLogin()
        {
            User u = new User();
            // autoid gives the next four-digit number: "0001" on an empty table, "0002" once user
            // 0001 exists.
            Assert.Equal("0001", u.autoid());
            AddUser("0001", "张三", "pw", "S1");
            Assert.Equal("0002", u.autoid());
            AddUser("0002", "李四", "pw2", "S2");
            u.updateus("0002", "李四改", "pw3", "", "", "", "", "女", "", "", "", "2012-02-09", "", "S2", "31", new byte[] { 9 });
            DataTable dt = u.UserFill("bianhao,zsname,pdadmin,userpic", "where bianhao<>'9999'");
            Assert.Equal(new[] { "0001", "0002" }, Column(dt, "bianhao"));
            Assert.Equal(new[] { "张三", "李四改" }, Column(dt, "zsname"));
            // updateus replaced the picture, so user 0002 now reads back the one-byte array.
            Assert.Equal(new byte[] { 9 }, (byte[])dt.Rows[1]["userpic"]);
            Assert.Equal("1", dt.Rows[0]["pdadmin"]);
            Assert.Equal("张三", u.GetName("zsname", "where bianhao='0001'"));
            // A condition that matches no row gives an empty string, not null.
            Assert.Equal("", u.GetName("zsname", "where bianhao='0404'"));
            // Only the password set by updateus logs in; the one given to AddUser no longer does.
            Assert.True(u.LoginOK(" where YongName='u0002' and dengluPwd='pw3'"));
            Assert.False(u.LoginOK(" where YongName='u0002' and dengluPwd='pw2'"));
            Assert.Equal(1, u.UpdateUser("update Users set qqmsn='1234' where bianhao='0001'"));
        }

        [Fact]
        public void Accounts_NumbersBalancesAndLists()
        {
            account a = new account();
            // AccountAutoID pads to four digits and AccountID to three; once three accounts exist
            // they give "0004" and "004".
            Assert.Equal("0001", a.AccountAutoID());
            Assert.Equal("001", a.AccountID());
            AddAccount("0001", "现金", "0", 100m);
            // ADDTran runs the list as one transaction and returns true when every statement
            // succeeds; the rollback case is covered in Transaction_RollsBackOnABadStatement.
            Assert.True(a.ADDTran(new List<string> {
                "insert into account(accountID,glID,accountname,kongzhi,yue) values('0002','002','信用卡','1',50)",
                "insert into account(accountID,glID,accountname,kongzhi,yue) values('0003','003','挂账','2',30)" }));
            Assert.Equal("0004", a.AccountAutoID());
            Assert.Equal("004", a.AccountID());
            Assert.Equal(1, a.AccountUpdate("update account set accountname='钱包' where accountID='0001'"));
            Assert.Equal("钱包", a.AccountZD("accountname", "where accountID='0001'"));
            Assert.Equal("0", a.GetAccountZT("Flag", "where accountID='0001'"));
            // access (true) counts kongzhi '0' only, other (false) all but kongzhi '2'
            Assert.Equal("100.00", a.AccountYuE("sum(yue)", "", true));
            // Worked from the rows: yue 100 with kongzhi '0', 50 with '1' and 30 with '2'; true
            // sums 100, false sums 100 + 50 = 150, and both are formatted with two decimals.
            Assert.Equal("150.00", a.AccountYuE("sum(yue)", "", false));
            // Account 0002 has kongzhi '1', so the true sum matches nothing and still comes back
            // as "0.00".
            Assert.Equal("0.00", a.AccountYuE("sum(yue)", "where accountID='0002'", true));
            Assert.Equal("50.00", a.AccountYuE("sum(yue)", "where accountID='0002'", false));
            // AccountFillMore puts an extra "0000" row first and AccountFillWithMore an extra
            // "10000" row last; both leave out 0003, the kongzhi '2' account.
            Assert.Equal(new[] { "0000", "0001", "0002" }, Column(a.AccountFillMore(""), "accountID"));
            Assert.Equal(new[] { "0001", "0002", "10000" }, Column(a.AccountFillWithMore(""), "accountID"));
            // Only 0001, the one kongzhi '0' account, is listed.
            Assert.Equal(new[] { "0001" }, Column(a.BBAccountFill("accountID", ""), "accountID"));
            Assert.Equal(1, a.AccountDelete("delete from account where accountID='0003'"));
            Assert.Equal(new[] { "0001", "0002" }, Column(a.AccountFill("accountID", "", " order by accountID"), "accountID"));
            // After 0003 is deleted, both the plain listing and the TongBu listing hold the two
            // remaining accounts.
            Assert.Equal(2, a.TongBuAccountFill("accountID", "").Rows.Count);
        }

        [Fact]
        public void Income_AddQuerySumEditDelete()
        {
            income inc = new income();
            // IncomeAutoID is six digits; IncomeBianHao appends a four-digit counter to the given
            // eight-digit prefix, starting at 0001.
            Assert.Equal("000001", inc.IncomeAutoID());
            Assert.Equal("201202080001", inc.IncomeBianHao("20120208"));
            AddAccount("0001", "现金", "0", 0m);
            // Each key is a statement and each value its parameters, or null when there are none;
            // the @img blob goes through Db.Parms and reads back unchanged.
            Assert.True(inc.IncomeAdd(new Dictionary<string, object> {
                { "insert into income(ID,glID,incomedate,account,typeID,incomemoney,img) values('201202080001','000001','2012-02-08','0001','101',500,@img)", Db.Parms("@img", new byte[] { 7, 8 }) },
                { "insert into income(ID,glID,incomedate,account,typeID,expensemoney) values('201202080002','000002','2012-02-08','0001','201',120.5)", null } }));
            // Both numbers move past the two rows just added: counter 0003 for that prefix, and
            // glID 000003.
            Assert.Equal("201202080003", inc.IncomeBianHao("20120208"));
            Assert.Equal("000003", inc.IncomeAutoID());
            DataTable dt = inc.IncomeFill("ID,SR,ZC,img,accountname", "where account='0001' order by ID");
            Assert.Equal(new[] { "201202080001", "201202080002" }, Column(dt, "ID"));
            Assert.Equal(new byte[] { 7, 8 }, (byte[])dt.Rows[0]["img"]);
            // accountname is the name given to account 0001 above, matched through income.account.
            Assert.Equal("现金", dt.Rows[1]["accountname"]);
            Assert.Equal("500.00", inc.IncomeQiuHe("SR", ""));
            // The condition starts with "and", so it is added to a condition the method already
            // has; 120.5 comes back as "120.50".
            Assert.Equal("120.50", inc.IncomeQiuHe("ZC", "and typeID='201'"));
            Assert.Equal("0.00", inc.IncomeQiuHe("SR", "and typeID='999'"));
            Assert.Equal(2, inc.GetRowCount(""));
            Assert.True(inc.IsExists(""));
            Assert.Equal("201", inc.TongBuIncomeGet("typeID", "where ID='201202080002'"));
            // After one of the two rows is flagged Delete, selectsz counts "1" although
            // GetRowCount just saw 2, so selectsz leaves flagged rows out.
            Assert.Equal(1, inc.UpdateIncome("update income set AccFlag='Delete' where ID='201202080002'"));
            Assert.Equal("1", inc.selectsz("count(*)", ""));
            // DeleteIncome takes a where clause and removes the row itself, leaving one row for
            // TongBuIncomeFill.
            Assert.Equal(1, inc.DeleteIncome("where ID='201202080002'"));
            Assert.Single(inc.TongBuIncomeFill("ID", "").Rows.Cast<DataRow>());
        }

        [Fact]
        public void Categories_TreeNumberingAndUse()
        {
            shouzhitype t = new shouzhitype();
            t.insertsz("insert into shouzhitype(typeID,typeName) values('1','收入')");
            // autoid(parent, length) appends a counter to the parent ID up to the given length:
            // "1" with length 3 gives 101 and then 102, and "101" with length 5 gives 10101.
            Assert.Equal("101", t.autoid("1", 3));
            t.insertsz("insert into shouzhitype(typeID,typeName) values('101','工资')");
            Assert.Equal("102", t.autoid("1", 3));
            t.insertsz("insert into shouzhitype(typeID,typeName) values('102','奖金')");
            Assert.Equal("10101", t.autoid("101", 5));
            Assert.Equal(1, t.insertsz("insert into shouzhitype(typeID,typeName) values('10101','基本工资')"));
            // The argument ends with a quote after a LIKE wildcard, so it closes a quoted pattern
            // inside the method's SQL; the root is category 1, and its children carry their IDs as
            // Tag.
            TreeNode root = t.SZtype("1%'", true);
            Assert.Equal("收入", root.Text);
            Assert.Equal(new[] { "101", "102" }, root.Nodes.Cast<TreeNode>().Select(n => n.Tag.ToString()).ToArray());
            Assert.Equal("基本工资", root.Nodes[0].Nodes[0].Text);
            Assert.Empty(root.Nodes[1].Nodes);
            t.updatesz("update shouzhitype set typeName='薪水' where typeID='101'");
            Assert.Equal("薪水", t.SZName("typeName", "and typeID='101'"));
            // deletesz runs the statement it is given, here a soft delete, and returns the row
            // count; GetSZtype then omits 102.
            Assert.Equal(1, t.deletesz("update shouzhitype set AccFlag='Delete' where typeID='102'"));
            Assert.Equal(new[] { "1", "101", "10101" }, Column(t.GetSZtype("and typeID like '1%'"), "typeID"));
            // With 102 flagged, the root from AssetsSZType has only the 101 branch.
            Assert.Single(t.AssetsSZType("1%'", "").Nodes.Cast<TreeNode>());
            // The count with false goes from 0 to 1 once an income row uses category 10101.
            Assert.Equal("0", t.selectsz("count(*)", "", false));
            AddIncome("201202080001", "2012-02-08", "10101", 10m, 0m);
            Assert.Equal("1", t.selectsz("count(*)", "", false));
        }

        [Fact]
        public void Budget_MonthAgainstSpendingByCategoryPrefix()
        {
            shouzhitype t = new shouzhitype();
            t.insertsz("insert into shouzhitype(typeID,typeName) values('1','收入')");
            t.insertsz("insert into shouzhitype(typeID,typeName) values('2','支出')");
            t.insertsz("insert into shouzhitype(typeID,typeName) values('201','餐饮')");
            t.insertsz("insert into shouzhitype(typeID,typeName) values('20101','早餐')");
            t.insertsz("insert into shouzhitype(typeID,typeName) values('205','转账')");
            AddAccount("0001", "现金", "0", 0m);
            budget b = new budget();
            // The budgets are 300 on 201 and 50 on its child 20101.
            Assert.True(b.BudgetTran(new List<string> { "insert into budget(budgetID,shouzhitype,budgetdate,budgetMoney) values('1','201','2012-02',300)" }));
            Assert.Equal(1, b.Insert("insert into budget(budgetID,shouzhitype,budgetdate,budgetMoney) values('2','20101','2012-02',50)"));
            AddIncome("201202010001", "2012-02-01", "1", 12000m, 0m);
            AddIncome("201202080001", "2012-02-08", "20101", 0m, 20.5m);
            AddIncome("201202150001", "2012-02-15", "201", 0m, 99.8m);
            AddIncome("201203010001", "2012-03-01", "201", 0m, 999m);
            DataTable dt = b.GetAllBudget("2012-02");
            // The listed categories are those with a budget or spending in the month; 205 has
            // neither and is absent, while 1 and 2 appear with a budget of 0.
            Assert.Equal(new[] { "1", "2", "201", "20101" }, Column(dt, "typeID"));
            Assert.Equal(new[] { 0m, 0m, 300m, 50m }, dt.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["budgetMoney"])).ToArray());
            // SZMoney sums the month's rows whose typeID starts with the category's ID: 2 and 201
            // both get 20.5 + 99.8 = 120.3, 20101 gets only 20.5, and the 999 from the next month
            // counts nowhere; category 1 gets the 12000 of its income row.
            Assert.Equal(new[] { 12000m, 120.3m, 120.3m, 20.5m }, dt.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["SZMoney"])).ToArray());
            Assert.Equal("餐饮", b.ChaXunBudget("typeName", "and budgetID='1'").Rows[0][0]);
            // BudgetGet returns the plain text of the sum, "350", without the two-decimal format
            // that the income and account sums use.
            Assert.Equal("350", b.BudgetGet("sum(budgetMoney)", ""));
            Assert.Equal(1, b.Delete("delete from budget where budgetID='2'"));
            // A condition that matches no row gives an empty string.
            Assert.Equal("", b.BudgetGet("budgetMoney", "and budgetID='2'"));
        }

        [Fact]
        public void Assets_AddQuerySumDelete()
        {
            assets a = new assets();
            // AssetsBianHao numbers like IncomeBianHao: the prefix plus a four-digit counter,
            // which becomes 0002 once one asset has that prefix.
            Assert.Equal("201202080001", a.AssetsBianHao("20120208"));
            // AssetsWeiHu takes statement-to-parameters pairs and TranLinkAdd takes a plain list;
            // both report success as true.
            Assert.True(a.AssetsWeiHu(new Dictionary<string, object> { { "insert into assetsdengji(assetsID,assetsname,assetsmoney) values('201202080001','汽车',100)", null } }));
            Assert.Equal("201202080002", a.AssetsBianHao("20120208"));
            Assert.True(a.TranLinkAdd(new List<string> { "insert into assetsdengji(assetsID,assetsname,assetsmoney) values('201202080002','电脑',20.5)" }));
            Assert.Equal(new[] { "汽车", "电脑" }, Column(a.AssetsFill("assetsname", "order by assetsID"), "assetsname"));
            // The sum 100 + 20.5 is formatted as "120.50"; after the first asset is deleted only
            // "20.50" remains.
            Assert.Equal("120.50", a.AssetsSum("assetsmoney", ""));
            Assert.Equal("电脑", a.AssetsGet("assetsname", "where assetsID='201202080002'"));
            // IsExsit takes a condition that starts with "and".
            Assert.True(a.IsExsit("and assetsname='汽车'"));
            Assert.False(a.IsExsit("and assetsname='房子'"));
            Assert.Equal(1, a.DeleteAssets("where assetsID='201202080001'"));
            Assert.Equal("20.50", a.AssetsSum("assetsmoney", ""));
        }

        [Fact]
        public void BankAccounts_AddEditDeleteAndJoinedList()
        {
            AddUser("0001", "张三", "pw", "S1");
            AddUser("0002", "李四", "pw", "S2");
            AddAccount("0001", "现金", "0", 0m);
            // Dictionary item 000001 is the khjb value of bank account 0001, and selectdt reads
            // back its name.
            new DataZDMX().insertsjzd("000001", "01", "金卡", "2012-02-08");
            bankaccount b = new bankaccount();
            Assert.Equal("0001", b.autoid());
            // khr and cyr hold the serverId values S1 and S2 given to the two users, and selectdt
            // resolves them to the users' names.
            b.insertmm("insert into bankaccount(bankaccountID,accountID,khh,khr,cyr,khjb) values('0001','0001','工行','S1','S2','000001')");
            Assert.Equal("0002", b.autoid());
            b.insertmm("insert into bankaccount(bankaccountID,accountID,khh) values('0002','0001','农行')");
            b.insertmm("insert into bankaccount(bankaccountID,accountID,khh) values('0003','0001','中行')");
            b.updatemm("update bankaccount set khh='建行' where bankaccountID='0002'");
            Assert.Equal("建行", b.selectsz("khh", "where bankaccountID='0002'"));
            DataTable dt = b.selectdt("where bankaccount.bankaccountID='0001'");
            Assert.Equal("现金", dt.Rows[0]["accountname"]);
            Assert.Equal("金卡", dt.Rows[0]["name"]);
            // The two user names are the third-to-last and second-to-last columns of the joined
            // row, in khr, cyr order.
            Assert.Equal(new[] { "张三", "李四" }, dt.Rows[0].ItemArray.Skip(dt.Columns.Count - 3).Take(2).Select(o => o.ToString()).ToArray());
            // deletemm takes a quoted ID list and deletemmx a where clause; together they remove
            // 0002 and 0001 and leave 0003.
            b.deletemm("'0002'");
            b.deletemmx("where bankaccountID='0001'");
            Assert.Equal(new[] { "0003" }, Column(b.selectdt(""), "bankaccountID"));
        }

        [Fact]
        public void Stocks_TypesTradesByModelFeesAndTags()
        {
            GuPiaoDal g = new GuPiaoDal();
            // GuPiaoAutoID appends a six-digit counter to the prefix; GuPiaoGLID is a ten-digit
            // running number.
            Assert.Equal("20120208000001", g.GuPiaoAutoID("20120208"));
            Assert.Equal("0000000001", g.GuPiaoGLID());
            g.Insert("insert into GPZQType(typeID,typeName) values('01','A股')");
            Assert.Equal("A股", g.Fun_GetGuPiaoType("typeName", "where typeID='01'"));
            Assert.Single(g.GuPiaoTypeFill("typeName", "").Rows.Cast<DataRow>());
            g.Insert("insert into GuPiao(gpid,gpname,gptype) values('600000','浦发银行','01')");
            Assert.Equal("浦发银行", g.Fun_GetGuPiao("gpname", "where gpid='600000'"));
            Assert.Single(g.Fun_GuPiaoFill("gpid", "").Rows.Cast<DataRow>());
            GPJiaoYi buy = new GPJiaoYi { jyid = "20120208000001", glid = "0000000001", jydate = new DateTime(2012, 2, 8), account = "0001", gpid = "600000", gpsl = 100, gpdj = 10.5m, jytype = "买入", AccFlag = "Add" };
            GPJiaoYi sell = new GPJiaoYi { jyid = "20120209000001", glid = "0000000002", jydate = new DateTime(2012, 2, 9), account = "0001", gpid = "600000", gpsl = 50, gpdj = 11m, jytype = "卖出", AccFlag = "Add" };
            // Trades are written from GPJiaoYi objects, and each call returns the affected row
            // count.
            Assert.Equal(1, g.Fun_GuPiaoJiaoYiInsert(buy));
            Assert.Equal(1, g.Fun_GuPiaoJiaoYiInsert(sell));
            // Only one trade carries the queried prefix, so the counter is 000002, while the glID
            // counts both trades and gives 0000000003.
            Assert.Equal("20120208000002", g.GuPiaoAutoID("20120208"));
            Assert.Equal("0000000003", g.GuPiaoGLID());
            buy.gpsl = 200;
            // The update finds the row from the same object, so changing gpsl to 200 is enough.
            Assert.Equal(1, g.Fun_GuPiaoJiaoYiUpdate(buy));
            DataTable dt = g.Fun_GPJiaoYiFill("jyid,gpsl,gpname,jydate", "order by jyid");
            Assert.Equal(new[] { "200", "50" }, Column(dt, "gpsl"));
            Assert.Equal("浦发银行", dt.Rows[0]["gpname"]);
            Assert.Equal(new DateTime(2012, 2, 9), Convert.ToDateTime(dt.Rows[1]["jydate"]).Date);
            // The price reads back as "10.5", the text of the stored number, not in a two-decimal
            // format.
            Assert.Equal("10.5", g.Fun_GetGPJiaoYi("gpdj", "where jyid='20120208000001'"));
            // Fun_ZhanYong is true for account 0001, which both trades use, and false for 0002,
            // which no trade uses.
            Assert.True(g.Fun_ZhanYong("0001"));
            Assert.False(g.Fun_ZhanYong("0002"));
            Assert.Equal(1, g.Fun_GuPiaoJiaoYiDelete(buy));
            Assert.Equal(new[] { "20120209000001" }, Column(g.Select("select jyid from GPJiaoYi"), "jyid"));

            GuPiaoFeiLvDal f = new GuPiaoFeiLvDal();
            Assert.Equal(1, f.Fun_InsertFeiLv("insert into GPFeiLv(flID,account,yhsl) values('01','0001',0.001)"));
            Assert.Equal(1, f.Fun_UpdateFeiLv("update GPFeiLv set yhsl=0.002 where flID='01'"));
            Assert.Equal("0.002", f.Fun_GetGuPiaoFeiLv("yhsl", "where account='0001'"));
            Assert.Single(f.GuPiaoFeiLvFill("*", "").Rows.Cast<DataRow>());
            Assert.Equal(1, f.Fun_DeleteFeiLv("delete from GPFeiLv where flID='01'"));

            // GuPiaoDal.Insert runs the statement it is given, here filling the GPBiaoQian table
            // that GuPiaoBiaoQian lists.
            g.Insert("insert into GPBiaoQian(bqID,bqName) values('01','长线')");
            g.Insert("insert into GPBiaoQian(bqID,bqName) values('02','短线')");
            Assert.Equal(new[] { "长线", "短线" }, Column(new GuPiaoBiaoQian().Fun_GPBiaoQianFill("bqName", "order by bqID"), "bqName"));
        }

        [Fact]
        public void Tags_NumberAddEditDelete()
        {
            BiaoQianDAL b = new BiaoQianDAL();
            // AutoID is six digits and gives 000002 once 000001 exists.
            Assert.Equal("000001", b.AutoID());
            Assert.Equal(1, b.InsertBQ("insert into BiaoQian(BQID,BQName) values('000001','房贷')"));
            Assert.Equal("000002", b.AutoID());
            b.InsertBQ("insert into BiaoQian(BQID,BQName) values('000002','车贷')");
            Assert.Equal(1, b.UpdateBQ("update BiaoQian set BQName='房租' where BQID='000001'"));
            Assert.Equal("房租", b.Get_BiaoQian("BQName", "where BQID='000001'"));
            Assert.Equal(1, b.DeleteBQ("delete from BiaoQian where BQID='000002'"));
            Assert.Equal(new[] { "000001" }, Column(b.Select_BiaoQian("BQID", ""), "BQID"));
        }

        [Fact]
        public void Reminders_ByModelAndSql()
        {
            TiXingDAL d = new TiXingDAL();
            // AutoID appends a four-digit counter to the prefix; both the object insert and the
            // SQL insert count toward it, so the third number is 0003.
            Assert.Equal("201212140001", d.AutoID("20121214"));
            TiXing card = new TiXing { TXID = "201212140001", TXTitle = "还信用卡", startdate = "2012-12-14", Repeat = "0", TXtype = "000001" };
            Assert.Equal(1, d.TiXingAdd(card));
            Assert.Equal(1, d.InsertTX("insert into TiXing(TXID,TXTitle,AccFlag) values('201212140002','交房租','Add')"));
            Assert.Equal("201212140003", d.AutoID("20121214"));
            // The apostrophe checks that TiXingUpdate stores the title as a value that reads back
            // unchanged.
            card.TXTitle = "还信用卡's";
            Assert.Equal(1, d.TiXingUpdate(card));
            Assert.Equal("还信用卡's", d.Get_TiXing("TXTitle", "where TXID='201212140001'"));
            // This overload takes a whole select statement instead of a column and a condition.
            Assert.Equal("交房租", d.Get_TiXing("select TXTitle from TiXing where TXID='201212140002'"));
            Assert.Equal(new[] { "201212140001", "201212140002" }, Column(d.Select_TiXing("TXID", "order by TXID"), "TXID"));
            new BiaoQianDAL().InsertBQ("insert into BiaoQian(BQID,BQName) values('000001','信用卡')");
            // Select_TiXingMX resolves the reminder's TXtype 000001 to the tag with that BQID.
            Assert.Equal("信用卡", d.Select_TiXingMX("BQName", "where TXID='201212140001'").Rows[0][0]);
            Assert.Equal(1, d.UpdateTX("update TiXing set AccFlag='Delete' where TXID='201212140002'"));
            // UpdateTX flags the row and DeleteTX then removes the flagged rows, leaving the first
            // reminder.
            Assert.Equal(1, d.DeleteTX("delete from TiXing where AccFlag='Delete'"));
            Assert.Equal(new[] { "201212140001" }, Column(d.Select_TiXing("select TXID from TiXing"), "TXID"));
        }

        [Fact]
        public void MailAccountsAndSmtpServers()
        {
            AddUser("0001", "张三", "pw", "S1");
            duankouDAL dk = new duankouDAL();
            // autoid is two digits here, and four for MailDAL below.
            Assert.Equal("01", dk.autoid());
            dk.insertdk("01", "smtp.example.com", "25");
            Assert.Equal("02", dk.autoid());
            dk.insertdk("02", "smtp.example.org", "25");
            dk.updatedk("01", "mail.example.com", "465");
            // The server column reads back the third argument given to updatedk.
            Assert.Equal("465", dk.SelectDuankou("server", "and bianhaoID='01'"));
            MailDAL m = new MailDAL();
            Assert.Equal("0001", m.autoid());
            // The second argument is user 0001, whose zsname SelectEmail joins in; the sixth is
            // SMTP record 01, joined as smtp1, which shows the host set by updatedk.
            m.InsertMail("0001", "0001", "a@example.com", "O'Brien", "pw", "01", "1");
            Assert.Equal("0002", m.autoid());
            m.InsertMail("0002", "0001", "b@example.com", "B", "pw", "02", "0");
            // updateMail rewrites mailbox 0002's address and name, while the apostrophe in mailbox
            // 0001's name checks that InsertMail stores it unchanged.
            m.updateMail("0002", "0001", "c@example.com", "C", "pw", "02");
            DataTable dt = m.SelectEmail("order by mailID");
            Assert.Equal(new[] { "O'Brien", "C" }, Column(dt, "MailName"));
            Assert.Equal(new[] { "张三", "张三" }, Column(dt, "zsname"));
            Assert.Equal("mail.example.com", dt.Rows[0]["smtp1"]);
            Assert.Equal("c@example.com", m.SelectEmail("Email", "where mailID='0002'"));
            // deleteMail and deletedk take quoted ID lists; mailbox 0002 stays even though its
            // SMTP record 02 is gone.
            m.deleteMail("'0001'");
            dk.deletedk("'02'");
            Assert.Equal("1", m.SelectEmail("count(*)", ""));
            Assert.Equal("0002", m.SelectEmail("mailID", ""));
            Assert.Equal("", dk.SelectDuankou("smtp", "and bianhaoID='02'"));
        }

        [Fact]
        public void DataDictionary_AddRenameDuplicateInUseDelete()
        {
            DataZDMX mx = new DataZDMX();
            // DataZDMX.Update runs the statement it is given, here creating the two dictionaries.
            mx.Update("insert into DataZD(zdID,zdname,zdlx) values('01','账户类型','BD')");
            mx.Update("insert into DataZD(zdID,zdname,zdlx) values('02','币种','GD')");
            Assert.Equal("账户类型", new DataZD().selectzd("zdname", "where zdID='01'"));
            Assert.Equal(2, new DataZD().Select("*", "").Rows.Count);
            // autoid is six digits here.
            Assert.Equal("000001", mx.autoid());
            mx.insertsjzd("000001", "01", "现金", "2012-02-08");
            Assert.Equal("000002", mx.autoid());
            mx.insertsjzd("000002", "01", "银行", "2012-02-08");
            mx.Update("insert into DataZDMX(mxID,zdID,name,pxzt) values('000003','02','人民币',1)");
            // ynchongfu(id, dictionary, name) is true when another item in that dictionary already
            // uses the name, so checking 000001 against its own name gives false.
            Assert.True(mx.ynchongfu("000009", "01", "现金"));
            Assert.False(mx.ynchongfu("000001", "01", "现金"));
            mx.updatesjzd("000002", "信用卡", "2012-02-09");
            Assert.Equal("信用卡", mx.GetName_BD("name", "and mxID='000002'"));
            // The GD lookup goes by dictionary name and returns the single item of the second
            // dictionary.
            Assert.Equal(new[] { "人民币" }, Column(mx.FillZD_GD("name", "币种", "", true), "name"));
            Assert.Equal("人民币", mx.GetName_GD("name", "where mxID='000003'"));
            AddAccount("0001", "现金", "0", 0m, "000001");
            // ynzhanyong counts the accounts whose accounttype uses the item: 1 for 000001 and 0
            // for 000002.
            Assert.Equal("1", mx.ynzhanyong("count(*)", "where mxID='000001'"));
            Assert.Equal("0", mx.ynzhanyong("count(*)", "where mxID='000002'"));
            // deletesjzd only flags the item: FillZD_BD drops it, while TongBuDataZDMXGet still
            // reads AccFlag 'Delete' and TongBuDataZDMXFill still counts all three items.
            mx.deletesjzd("'000002'", "2012-02-10");
            Assert.Equal(new[] { "现金" }, Column(mx.FillZD_BD("name", "账户类型", "", false), "name"));
            Assert.Equal("Delete", mx.TongBuDataZDMXGet("AccFlag", "where mxID='000002'"));
            Assert.True(mx.DataZDMXAdd(new Dictionary<string, object> { { "update DataZDMX set AccFlag='Update' where mxID='000002'", null } }));
            Assert.Equal(3, mx.TongBuDataZDMXFill("mxID", "").Rows.Count);
            // Names with apostrophes go through insertsjzd, updatesjzd and the ynchongfu check as
            // values.
            mx.insertsjzd("000004", "01", "O'Neil", "2012-02-11");
            mx.updatesjzd("000004", "D'Arcy", "2012-02-12");
            Assert.True(mx.ynchongfu("000009", "01", "D'Arcy"));
            Assert.Equal("D'Arcy", mx.GetName_BD("name", "and mxID='000004'"));
        }

        [Fact]
        public void ReportFilterSchemes()
        {
            BBSelectFA fa = new BBSelectFA();
            // Schemes get the ids 1, 2 and 3 in insertion order, and updatefa's last argument is
            // that id.
            fa.insertfa("月报", "2012-02-01", "2012-02-29", "1", "0001", "0", "0", "收支报表");
            fa.insertfa("年报", "2012-01-01", "2012-12-31", "1", "0001", "0", "0", "收支报表");
            fa.updatefa("二月", "2012-02-01", "2012-02-29", "1", "0001", "0", "0", "1");
            Assert.Equal("二月", fa.selectsz("BSFname", "where BSFid=1"));
            // After scheme 2 is deleted, the next insert still gets id 3, which the update below
            // targets.
            fa.deletesz("2");
            fa.insertfa("王's 月报", "2012-03-01", "2012-03-31", "1", "0001", "0", "0", "收支报表");
            fa.updatefa("王's 三月", "2012-03-01", "2012-03-31", "1", "0001", "0", "0", "3");
            Assert.Equal(new[] { "二月", "王's 三月" }, Column(fa.selectdtsz(""), "BSFname"));
        }

        [Fact]
        public void OwnerProfile()
        {
            BossDAL b = new BossDAL();
            // With no owner name set, GetName gives an empty string and GetPhoto gives null;
            // UpdateBoss returning 1 shows that one Boss row is already present.
            Assert.Equal("", b.GetName("BossName", ""));
            Assert.Null(b.GetPhoto(""));
            Assert.Equal(1, b.UpdateBoss("update Boss set BossName='王五'"));
            // Here the condition is passed without the where keyword.
            Assert.Equal("王五", b.GetName("BossName", "BossID='0001'"));
            Assert.Single(b.selectboss("").Rows.Cast<DataRow>());
        }

        [Fact]
        public void Payments()
        {
            PaymentDal p = new PaymentDal();
            // AutoID is six digits here.
            Assert.Equal("000001", p.AutoID());
            Assert.Equal(1, p.AddPayment("insert into Payment(paymentID,paymentname) values('000001','现金')"));
            Assert.Equal("000002", p.AutoID());
            p.AddPayment("insert into Payment(paymentID,paymentname) values('000002','刷卡')");
            Assert.Equal(1, p.UpdatePayment("update Payment set paymentname='支付宝' where paymentID='000002'"));
            Assert.Equal("支付宝", p.GetPayment("paymentname", "where paymentID='000002'"));
            Assert.Equal(2, p.SelectPayment("*", "").Rows.Count);
        }

        [Fact]
        public void Projects()
        {
            ProjectDal p = new ProjectDal();
            new GuPiaoDal().Insert("insert into Project(proID,proName) values('01','装修')");
            new GuPiaoDal().Insert("insert into Project(proID,proName,AccFlag) values('02','旅游','Delete')");
            // With true, SelectProject puts a blank row first; either way project 02, flagged
            // Delete, is absent, and GetProject gives an empty string for it.
            Assert.Equal(new[] { "", "01" }, Column(p.SelectProject("proID,proName", "", true), "proID"));
            Assert.Equal(new[] { "01" }, Column(p.SelectProject("proID,proName", "", false), "proID"));
            Assert.Equal("装修", p.GetProject("proName", "and proID='01'"));
            Assert.Equal("", p.GetProject("proName", "and proID='02'"));
        }

        [Fact]
        public void FixedDepositRates()
        {
            WealthDAL w = new WealthDAL();
            // UpdateDingLv runs inserts as well as updates, and the changed rate reads back as
            // "3.5".
            w.UpdateDingLv("insert into WealthDingLv(dlID,cqname,lilv) values('01','一年',3.25)");
            w.UpdateDingLv("insert into WealthDingLv(dlID,cqname,lilv) values('02','三年',4.25)");
            Assert.Equal(1, w.UpdateDingLv("update WealthDingLv set lilv=3.5 where dlID='01'"));
            Assert.Equal("3.5", w.GetDingLv("lilv", "where cqname='一年'"));
            Assert.Equal(2, w.SelectDingLv("*", "").Rows.Count);
        }

        [Fact]
        public void Transaction_RollsBackOnABadStatement()
        {
            // The second statement fails on an unknown column, so the first insert must be undone;
            // IncomeAdd likewise fails on the ID given twice.
            Assert.False(new account().ADDTran(new List<string> {
                "insert into account(accountID,accountname) values('0001','现金')",
                "insert into account(accountID,nosuchcolumn) values('0002','x')" }));
            Assert.False(new income().IncomeAdd(new Dictionary<string, object> {
                { "insert into income(ID,glID) values('201202080001','000001')", null },
                { "insert into income(ID,glID) values('201202080001','000002')", null } }));
            // Both rollbacks held: the next numbers are still the first ones, as on empty tables.
            Assert.Equal("0001", new account().AccountAutoID());
            Assert.Equal("000001", new income().IncomeAutoID());
        }
    }
}

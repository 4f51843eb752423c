/*
 * Tests Common against the test database. The constructor points it at Db's connection string and
 * refills dictsize with three sizes, which the size tests rely on. The tests check that verifyUser
 * compares against a password stored through Configuration.Encrypt and that getSizeCount gives 3.
 * They also check that SizeFromColToRow turns size columns into rows of a new ## table, skipping
 * zero quantities, and that it leaves no ## table behind when its SQL fails.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using Xunit;

namespace CommonComponents.Tests
{
    public class CommonTests
    {
        Common common = new Common();

        public CommonTests()
        {
            common.ConnectionString = Db.ConnectionString;
            // Sizes S, M and L carry codes S1 to S3, which the prefix Q turns into the alloc
            // column names QS1 to QS3.
            Db.Fill("dictsize", new object[] { "A", "S", "S1" }, new object[] { "A", "M", "S2" }, new object[] { "A", "L", "S3" });
        }

        [Fact]
        public void VerifyUserChecksTheEncryptedPassword()
        {
            Db.Fill("[right]", new object[] { "u01", new Configuration().Encrypt("secret", "TorvoZa") });
            Assert.True(common.verifyUser("u01", "secret"));
            // A password that differs only by case must fail, so the comparison is case-sensitive.
            Assert.False(common.verifyUser("u01", "Secret"));
        }

        [Fact]
        public void GetSizeCountIsTheLargestSizeNumber()
        {
            Assert.Equal(3, common.getSizeCount());
        }

        [Fact]
        public void SizeFromColToRowGivesARowPerGoodsAndNonZeroSize()
        {
            Db.Fill("goods", new object[] { "G1", "衬衫", "A", null, null, null, null, null, null, null, null, null, null });
            Db.Execute("create table if not exists alloc(shop varchar(20), goods_no varchar(20), QS1 int, QS2 int, QS3 int)");
            // Size S2 has quantity 0, so only two rows are expected: S1 with 2 and S3 with 5.
            Db.Fill("alloc", new object[] { "D1", "G1", 2, 0, 5 });
            string table = common.SizeFromColToRow(new ArrayList { "shop" }, "goods_no", "Q", "尺码", "qty", "alloc", Common.enumSizeType.Int);
            Assert.StartsWith("##", table);
            DataTable dt = Db.Execute("select shop, goods_no, 尺码列, 尺码, qty from " + table + " order by 尺码列");
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal(new object[] { "D1", "G1", "S1", "S", 2 }, dt.Rows[0].ItemArray);
            Assert.Equal(new object[] { "D1", "G1", "S3", "L", 5 }, dt.Rows[1].ItemArray);
            Db.Execute("drop table " + table);
        }

        [Fact]
        public void SizeFromColToRowRefusesEmptyNamesAndDropsItsTableWhenItsSqlFails()
        {
            // An empty key field, an empty size column name or an empty source table must each
            // raise a plain Exception.
            Assert.Throws<Exception>(() => common.SizeFromColToRow(new ArrayList(), "", "Q", "尺码", "qty", "alloc", Common.enumSizeType.Int));
            Assert.Throws<Exception>(() => common.SizeFromColToRow(new ArrayList(), "goods_no", "Q", "", "qty", "alloc", Common.enumSizeType.Int));
            Assert.Throws<Exception>(() => common.SizeFromColToRow(new ArrayList(), "goods_no", "Q", "尺码", "qty", "", Common.enumSizeType.Int));
            // only QS1 exists: the temp table is made, then the insert of size 2 fails
            Db.Execute("create table if not exists alloc1(goods_no varchar(20), QS1 int)");
            // alloc1 lacks QS2 and QS3, so the Double variant must fail with a SqlException; the
            // catalogue check that follows shows the ## table it made was removed.
            Assert.Throws<SqlException>(() => common.SizeFromColToRow(new ArrayList(), "goods_no", "Q", "尺码", "qty", "alloc1", Common.enumSizeType.Double));
            // the stand-in keeps ## tables in SQLite's catalogue
            Assert.Equal(0, Db.Execute("select * from sqlite_master where name like '##%'").Rows.Count);
        }
    }
}

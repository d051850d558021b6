using System;
using System.Data;
using System.IO;
using BririDor.CMS;
using Xunit;

namespace BririDor.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void FirstRunCreatesTheDatabaseFromTheShippedSchema()
        {
            string file = TestDatabase.Fresh();
            Assert.False(File.Exists(file));
            DataTable dt = new DatabaseUtils().ExecuteQuery("SELECT * FROM ImageTransferParams");
            Assert.True(File.Exists(file));
            Assert.Equal(2, (int)dt.Rows[0]["ID"]);
            Assert.False((bool)dt.Rows[0]["IsFTP"]);
            Assert.Equal("127.0.0.1", (string)dt.Rows[0]["FTPServer"]);
        }

        [Fact]
        public void InsertReturnsTheNewID()
        {
            TestDatabase.Fresh();
            var ut = new DatabaseUtils();
            DataTable dt = ut.GetDataTableForInsert("Class");
            DataRow dr = dt.NewRow();
            dr["ClassName"] = "A";
            dr["ClassDate"] = new DateTime(2024, 3, 5);
            dt.Rows.Add(dr);
            int first = ut.Insert(dt, "ID");
            dt = ut.GetDataTableForInsert("Class");
            dr = dt.NewRow();
            dr["ClassName"] = "B";
            dt.Rows.Add(dr);
            int second = ut.Insert(dt, "ID");
            Assert.Equal(first + 1, second);
            DataTable row = ut.GetDataTableForUpdate("Class", "ID", second);
            Assert.Equal("B", (string)row.Rows[0]["ClassName"]);
            row.Rows[0]["ClassName"] = "C";
            Assert.True(ut.Update(row));
            Assert.Equal("C", (string)ut.ExecuteScalar("SELECT ClassName FROM Class WHERE ID = " + second));
            Assert.Equal(new DateTime(2024, 3, 5), (DateTime)ut.ExecuteQuery("SELECT * FROM Class WHERE YEAR(ClassDate) = 2024 AND Day(ClassDate) = 5").Rows[0]["ClassDate"]);
            Assert.True(ut.Delete("Class", "ID", first));
            Assert.False(ut.Delete("Class", "ID", first));
        }
    }
}

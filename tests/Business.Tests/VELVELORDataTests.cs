namespace Business.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using Mono.Data.Sqlite;
    using NUnit.Framework;

    /// <summary>
    /// The four reference lists, read through the connection string "connectionstring" of this
    /// project's App.config, which names VELVELOR-test.sdf beside the test assembly.
    /// </summary>
    [TestFixture]
    public class VELVELORDataTests
    {
        private static readonly string DatabasePath =
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VELVELOR-test.sdf");

        private static IEnumerable<TestCaseData> Lists()
        {
            yield return new TestCaseData(new Func<DataSet>(VELVELORData.AntivirusList), "Antivirus", "Antivirus", "Antivirus").SetName("AntivirusList");
            yield return new TestCaseData(new Func<DataSet>(VELVELORData.AntiMalware), "AntiMalware", "Malware", "Malware").SetName("AntiMalware");
            yield return new TestCaseData(new Func<DataSet>(VELVELORData.AntiSpyware), "Antispyware", "Spyware", "Spyware").SetName("AntiSpyware");
            yield return new TestCaseData(new Func<DataSet>(VELVELORData.PeerToPeer), "PeerSoftwares", "PeerSoftware", "PeerSoftware").SetName("PeerToPeer");
        }

        [SetUp]
        public void RemoveDatabase()
        {
            File.Delete(DatabasePath);
        }

        [TestCaseSource(nameof(Lists))]
        public void ListGivesTheRowsOfItsTableInTheShippedSchema(Func<DataSet> readList, string table, string nameColumn, string dataSetTable)
        {
            Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema.sql")));
            string insert = "INSERT INTO " + table + " (" + nameColumn + ", Type) VALUES (@name, @type)";
            Execute(insert, "First Example", "Free");
            Execute(insert, "Second Example", "Paid");

            DataTable rows = readList().Tables[dataSetTable];

            Assert.AreEqual(2, rows.Rows.Count);
            Assert.AreEqual("First Example", rows.Rows[0][nameColumn]);
            Assert.AreEqual("Free", rows.Rows[0]["Type"]);
            Assert.AreEqual("Second Example", rows.Rows[1][nameColumn]);
            Assert.AreEqual("Paid", rows.Rows[1]["Type"]);
        }

        [Test]
        public void EveryListIsNullWhenTheDatabaseLacksItsTable()
        {
            Execute("CREATE TABLE Unrelated (Name NVARCHAR(100))");

            Assert.IsNull(VELVELORData.AntivirusList());
            Assert.IsNull(VELVELORData.AntiMalware());
            Assert.IsNull(VELVELORData.AntiSpyware());
            Assert.IsNull(VELVELORData.PeerToPeer());
        }

        private static void Execute(string sql, string name = null, string type = null)
        {
            using (var connection = new SqliteConnection("Data Source=" + DatabasePath))
            using (var command = new SqliteCommand(sql, connection))
            {
                command.Parameters.AddWithValue("@name", name);
                command.Parameters.AddWithValue("@type", type);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }
}

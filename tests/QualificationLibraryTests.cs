using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using LinQManage.Models;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The qualification library's database (162 keeps project leaders in SQLite through 060's LinqModelContext),
    /// in a file of the test's own, opened again as a new context the way each of the dialog's calls does.
    /// </summary>
    public class QualificationLibraryTests : IDisposable
    {
        private readonly string _db = Path.Combine(Path.GetTempPath(), "p14-lib-" + Guid.NewGuid().ToString("N") + ".db");

        private LinqModelContext Open()
        {
            return new LinqModelContext(new SQLiteConnection("Data Source = " + _db));
        }

        public void Dispose()
        {
            File.Delete(_db);
        }

        [Fact]
        public void ProjectLeaderWithScansIsStoredChangedAndDeleted()
        {
            int id;
            using (LinqModelContext context = Open())
            {
                var leader = new WelritecEqProjectLeader { LeaderName = "张三", Age = "40" };
                context.WelritecEqProjectLeader.InsertOnSubmit(leader);
                context.SubmitChanges();
                id = leader.ID;
                Assert.True(id > 0);
                context.TEQAttachment.InsertOnSubmit(new TEQAttachment { QualificationID = id, ParentType = "scanSingningList", FileName = "证书.png" });
                context.TEQAttachment.InsertOnSubmit(new TEQAttachment { QualificationID = id + 1, ParentType = "scanSingningList", FileName = "other.png" });
                context.SubmitChanges();
            }
            using (LinqModelContext context = Open())
            {
                var leader = context.WelritecEqProjectLeader.Where(c => c.ID == id).First();
                Assert.Equal("张三", leader.LeaderName);
                var scans = context.TEQAttachment.ToList().FindAll(c => c.QualificationID == id && c.ParentType == "scanSingningList");
                Assert.Equal("证书.png", Assert.Single(scans).FileName);
                leader.Age = "41";
                context.TEQAttachment.DeleteOnSubmit(scans[0]);
                context.SubmitChanges();
            }
            using (LinqModelContext context = Open())
            {
                Assert.Equal("41", context.WelritecEqProjectLeader.Single().Age);
                Assert.Equal("other.png", context.TEQAttachment.Single().FileName);
            }
        }
    }
}

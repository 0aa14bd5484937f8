using System.Collections.ObjectModel;
using LanmeRel.Core.Data;
using N0.N3.N6;
using Xunit;

namespace LanmeRel.Tests
{
    public class DataLayerTests
    {
        [Fact]
        public void RowIsInsertedReadByKeyUpdatedAndDeleted()
        {
            T75 factory = DemoDatabase.Open();
            T62 roles = TableAdministrationRoleTableInfoBase.Instance;

            T66 row = roles.M91();
            row.GetField("administration_role.name").Value = "Dispečer";
            row.GetField("administration_role.is_system").Value = false;
            row.GetField("administration_role.is_administrator").Value = false;
            row.GetField("administration_role.access_type").Value = (short)1;
            roles.Insert(factory, row);
            int id = (int)row.PrimaryKey.Value;
            Assert.Equal(T65.NotModifiedRow, row.State);

            T66 read = roles.M93(factory, id);
            Assert.Equal("Dispečer", read.M101("administration_role", "name").Value);
            Assert.Equal((short)1, read.M101("administration_role", "access_type").Value);

            read.M101("administration_role", "name").Value = "Dispečink";
            Assert.Equal(T65.ModifiedRow, read.State);
            roles.Update(factory, read);
            row.GetField("administration_role.name").Value = "jiné";
            roles.Restore(factory, row);
            Assert.Equal("Dispečink", row.GetField("administration_role.name").Value);

            Assert.True(roles.Delete(factory, read));
            Assert.Null(roles.M93(factory, id));
            Assert.False(roles.Delete(factory, read));
        }

        [Fact]
        public void LikeConditionSelectsMatchingLogins()
        {
            T75 factory = DemoDatabase.Open();
            TableiUserTableInfoBase users = TableiUserTableInfoBase.Instance;

            Collection<T66> rows = users.GetRows(factory, users.FilterLoginName("em", TextRelationalOperator.Like));
            Assert.Single(rows);
            Assert.Equal("demo", rows[0].GetField("administration_user.login_name").Value);
            Assert.Empty(users.GetRows(factory, users.FilterLoginName("em", TextRelationalOperator.Equals)));
            Assert.Equal(1, users.GetRowCount(factory, users.FilterLoginName("demo", TextRelationalOperator.Equals)));
        }

        [Fact]
        public void UniqueAndReferenceViolationsReachTheCodeAsItsOwnExceptions()
        {
            T75 factory = DemoDatabase.Open();
            T62 users = TableiUserTableInfoBase.Instance;

            T66 second = users.M91();
            second.GetField("administration_user.login_name").Value = "demo";
            second.GetField("administration_user.disabled").Value = false;
            second.GetField("administration_user.ad_authentication").Value = false;
            Assert.Throws<T84>(() => users.Insert(factory, second));

            T62 roles = TableAdministrationRoleTableInfoBase.Instance;
            T66 usedRole = roles.M93(factory, 1);
            Assert.Throws<T80>(() => roles.Delete(factory, usedRole));
        }
    }
}

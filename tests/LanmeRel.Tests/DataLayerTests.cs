/*
 * Tests the data layer directly on table descriptions: inserting, reading by key, updating,
 * restoring and deleting rows, and building filter conditions. Each test opens its own copy of the
 * demo database through DemoDatabase.Open, so rows that one test changes are not seen by others.
 * Ids sorts the primary keys, so a check does not depend on the order rows come back in.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using LanmeRel.Core.Data;
using LanmeRel.HelpDesk.Data;
using Xunit;

namespace LanmeRel.Tests
{
    public class DataLayerTests
    {
        [Fact]
        public void RowIsInsertedReadByKeyUpdatedAndDeleted()
        {
            DataFactory factory = DemoDatabase.Open();
            MapTable roles = TableAdministrationRoleTableInfoBase.Instance;

            // Fields can be named either as one "table.column" string or as separate table and
            // column arguments. The test uses both forms on the same table.
            DaoRow row = roles.CreateRow();
            row.GetField("administration_role.name").Value = "Dispečer";
            row.GetField("administration_role.is_system").Value = false;
            row.GetField("administration_role.is_administrator").Value = false;
            row.GetField("administration_role.access_type").Value = (short)1;
            // After Insert the row holds its new primary key and is back in the NotModifiedRow
            // state.
            roles.Insert(factory, row);
            int id = (int)row.PrimaryKey.Value;
            Assert.Equal(RowState.NotModifiedRow, row.State);

            DaoRow read = roles.GetRowByPrimaryKey(factory, id);
            Assert.Equal("Dispečer", read.GetField("administration_role", "name").Value);
            Assert.Equal((short)1, read.GetField("administration_role", "access_type").Value);

            read.GetField("administration_role", "name").Value = "Dispečink";
            Assert.Equal(RowState.ModifiedRow, read.State);
            roles.Update(factory, read);
            // The unsaved local value is overwritten by Restore, which reads the stored row. The
            // name therefore comes back as the one Update wrote.
            row.GetField("administration_role.name").Value = "jiné";
            roles.Restore(factory, row);
            Assert.Equal("Dispečink", row.GetField("administration_role.name").Value);

            // An emptied text is a change, and it is written.
            read.GetField("administration_role", "name").Value = "";
            Assert.Equal(RowState.ModifiedRow, read.State);
            roles.Update(factory, read);
            Assert.Equal("", roles.GetRowByPrimaryKey(factory, id).GetField("administration_role", "name").Value);

            // Delete reports whether a row was removed. The second call finds nothing and returns
            // false, and the read in between returns null.
            Assert.True(roles.Delete(factory, read));
            Assert.Null(roles.GetRowByPrimaryKey(factory, id));
            Assert.False(roles.Delete(factory, read));
        }

        [Fact]
        public void LikeConditionSelectsMatchingLogins()
        {
            DataFactory factory = DemoDatabase.Open();
            TableiUserTableInfoBase users = TableiUserTableInfoBase.Instance;

            // Like matches "em" as part of a login, so only "demo" is found. Equals needs the
            // whole login, so "em" finds nothing and "demo" counts one row.
            Collection<DaoRow> rows = users.GetRows(factory, users.FilterLoginName("em", TextRelationalOperator.Like));
            Assert.Single(rows);
            Assert.Equal("demo", rows[0].GetField("administration_user.login_name").Value);
            Assert.Empty(users.GetRows(factory, users.FilterLoginName("em", TextRelationalOperator.Equals)));
            Assert.Equal(1, users.GetRowCount(factory, users.FilterLoginName("demo", TextRelationalOperator.Equals)));
        }

        [Fact]
        public void NullBetweenAndDateConditionsSelectTheRightRequests()
        {
            DataFactory factory = DemoDatabase.Open();
            THdRequest requests = THdRequest.Instance;

            // The two null conditions split the five demo requests: four have no end time and one
            // has.
            Assert.Equal(new[] { 2, 3, 4, 5 }, Ids(requests.GetRows(factory, requests.CreateNullCondition("request_end_time", OperatorForNullValue.Is))));
            Assert.Equal(new[] { 1 }, Ids(requests.GetRows(factory, requests.CreateNullCondition("request_end_time", OperatorForNullValue.IsNot))));

            // A null bound leaves that side open. The lower bound alone gives 4 and 5, and the
            // upper bound alone gives 1.
            Assert.Equal(new[] { 2, 3 }, Ids(requests.GetRows(factory, requests.CreateBetweenRequestTime(new DateTime(2025, 11, 10), new DateTime(2025, 11, 14)))));
            Assert.Equal(new[] { 4, 5 }, Ids(requests.GetRows(factory, requests.CreateBetweenRequestTime(new DateTime(2025, 11, 14), null))));
            Assert.Equal(new[] { 1 }, Ids(requests.GetRows(factory, requests.CreateBetweenRequestTime(null, new DateTime(2025, 11, 4)))));

            // The condition matches on the day, whatever the time of day.
            Assert.Equal(new[] { 3 }, Ids(requests.GetRows(factory, requests.CreateByRequestTime(new DateTime(2025, 11, 12)))));

            DataFilterGroup unclosedNotForwarded = new DataFilterGroup(LogicalOperator.OperatorAND);
            unclosedNotForwarded.Add(requests.CreateNullCondition("request_end_time", OperatorForNullValue.Is));
            unclosedNotForwarded.Add(requests.CreateByRequestState(2, RelationalOperator.NotEquals));
            // Request 3 is unclosed but in state 2, so the AND group leaves 2, 4 and 5.
            Assert.Equal(new[] { 2, 4, 5 }, Ids(requests.GetRows(factory, unclosedNotForwarded)));
        }

        private static int[] Ids(Collection<DaoRow> rows)
        {
            return rows.Select(row => (int)row.PrimaryKey.Value).OrderBy(id => id).ToArray();
        }

        [Fact]
        public void UniqueAndReferenceViolationsReachTheCodeAsItsOwnExceptions()
        {
            DataFactory factory = DemoDatabase.Open();
            MapTable users = TableiUserTableInfoBase.Instance;

            DaoRow second = users.CreateRow();
            second.GetField("administration_user.login_name").Value = "demo";
            second.GetField("administration_user.disabled").Value = false;
            second.GetField("administration_user.ad_authentication").Value = false;
            // A second "demo" login breaks the unique key and surfaces as
            // UniqueViolationException, not as a provider exception.
            Assert.Throws<UniqueViolationException>(() => users.Insert(factory, second));

            MapTable roles = TableAdministrationRoleTableInfoBase.Instance;
            DaoRow usedRole = roles.GetRowByPrimaryKey(factory, 1);
            // Role 1 is still referred to by other rows, so deleting it raises
            // ReferenceViolationException.
            Assert.Throws<ReferenceViolationException>(() => roles.Delete(factory, usedRole));
        }
    }
}

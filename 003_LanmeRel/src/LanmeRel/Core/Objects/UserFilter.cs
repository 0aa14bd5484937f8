/*
 * Loads into a non-dictionary collection the UserEmployee objects that UserMapTable's sortable
 * where-condition selects for the current user's Id.
 */
using System;
using LanmeRel.Core.Data;

namespace LanmeRel.Core.Objects
{
    public class UserFilter : PersistentCollection<UserEmployee>
    {
        
        public UserFilter(Aplikace application) : base(application)
		{
			this.IsDictionary = false;
		}
        
        protected override UserEmployee GetNewPersistentObject(MapRecord row)
        {
            return new UserEmployee(Application, row);
        }
        
        protected override MapTable GetTable()
        {
            return UserMapTable.Instance;
        }

        public override void Fill()
        {

            // The condition depends on the logged-in user, so Fill needs Application.UserEmployee
            // to be set first.
            base.Fill(UserMapTable.Instance.GetWhereConditionSortable(Application.UserEmployee.Id.Value));
        }
    }
}

/*
 * Entity form for a UserRole, built on BasicEntityForm with UserRole.Mapping. Its constructor only
 * forwards the object and display-only flag to the base.
 */
using LanmeRel.HelpDesk.Business;
using LanmeRel.HelpDesk.Resources;

using MFC =LanmeRel.Core.Resources.CoreTexts;

namespace LanmeRel.HelpDesk.UI
{
    public partial class UserRoleForm : BasicEntityForm<UserRole, UserRole.Mapping>
    {
        private System.ComponentModel.Container components = null;

        public UserRoleForm(UserRole persistentObject, bool displayOnly) 
            : base(persistentObject, displayOnly)
        {
        }
    }
}

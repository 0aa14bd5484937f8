/*
 * Entity form for a Role, built on BasicEntityForm with Role.Mapping. It forwards the object and
 * display-only flag to the base and sets DoComponentRegnerate.
 */
namespace LanmeRel.HelpDesk.UI
{
    using System.ComponentModel;
    using System.Windows.Forms;

    using LanmeRel.HelpDesk.Business;

    using Res = LanmeRel.Core.Resources.CoreTexts;

    public partial class RoleForm : BasicEntityForm<Role, Role.Mapping>
    {
        private Container components = null;

        public RoleForm(Role persistentObject, bool displayOnly)
            : base(persistentObject, displayOnly)
        {
            DoComponentRegnerate = true;
        }
    }
}

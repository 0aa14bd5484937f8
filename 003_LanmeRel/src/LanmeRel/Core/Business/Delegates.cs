/*
 * Declares two event handler signatures that both take an ItemEventArgs, which is aliased here as
 * ObjectEventArgs.
 */
using ObjectEventArgs = LanmeRel.Framework.Business.ItemEventArgs;

namespace LanmeRel.Core.Business
{
    public delegate void ObjectEventHandler(object sender, ObjectEventArgs e);

    public delegate void ObjectChangedEventHandler(object sender, ObjectEventArgs e);
}

/*
 * Two grid operation modes, editing and selecting.
 */
namespace LanmeRel.Core.UI
{
    public enum GridOperationMode
    {
        EditMode,
        
        SelectMode
    }
}

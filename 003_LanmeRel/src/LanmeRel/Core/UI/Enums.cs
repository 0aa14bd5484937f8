/*
 * Results of a form operation, button sets for forms, and choices offered after cancelling.
 */
namespace LanmeRel.Core.UI
{
    public enum OperationResult
    {
        Ok,
        Storno
    }

    public enum FormButtons
    {
        Ok,
        OkStorno,
        OkStornoApply
    }

    public enum FormCancelOption
    {
        Continue,
        Quit
    }
}

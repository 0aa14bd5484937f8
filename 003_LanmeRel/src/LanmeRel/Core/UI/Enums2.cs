namespace LanmeRel.Core.UI
{
    /// <summary>
    /// Storno means the form was cancelled.
    /// </summary>
    public enum FormReturn
    {
        Ok,
        Storno
    }

    /// <summary>
    /// Which buttons the form shows.
    /// </summary>
    public enum FormMode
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

namespace N0.N3.N9
{
    /// <summary>
    /// Choose between editing rows and picking one.
    /// </summary>
    public enum GridOperationMode
    {
        EditMode,
        
        SelectMode
    }
}

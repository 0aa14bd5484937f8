namespace N0.N1.N14.N15
{
    /// <summary>
    /// Which requests a request node lists; the request filter presets its state check-boxes from
    /// it: Unclosed = opened, forwarded and solved, Closed = closed, All = every state.
    /// </summary>
    public enum T436
    {
        All,
        Unclosed,
        Closed
    }
}

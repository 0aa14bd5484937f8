namespace N0.N3.N9.N11
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// The sub-elements of a navigation element, in tree order.
    /// </summary>
    public class NavigationElementCollection : Collection<DataNavigationElement>
    {
    }
}

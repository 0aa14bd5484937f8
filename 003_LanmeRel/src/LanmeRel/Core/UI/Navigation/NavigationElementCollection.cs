namespace LanmeRel.Core.UI.Navigation
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// The sub-elements of a navigation element, in tree order.
    /// </summary>
    public class NavigationElementCollection : Collection<DataNavigationElement>
    {
    }
}

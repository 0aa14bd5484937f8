using System.Collections.Generic;

namespace LanmeRel.Core.Business
{
  /// <summary>
  /// Group of in-memory filters that a filter panel builds from its filled fields: an object
  /// matches when every filter in the group matches it, so an empty group matches everything.
  /// </summary>
  public class FilterGroup<T> : IBusinessFilter<T> where T : BusinessObject
  {
    private List<IBusinessFilter<T>> filters = new List<IBusinessFilter<T>>();

    public void Add(IBusinessFilter<T> filter)
    {
      filters.Add(filter);
    }

    public bool MatchWith(T persistentObject)
    {
      foreach (IBusinessFilter<T> filter in filters)
      {
        if (!filter.MatchWith(persistentObject))
        {
          return false;
        }
      }
      return true;
    }
  }
}

using System.Collections.Generic;

namespace N0.N3.N5
{
  /// <summary>
  /// Group of in-memory filters that a filter panel builds from its filled fields: an object
  /// matches when every filter in the group matches it, so an empty group matches everything.
  /// </summary>
  public class FilterGroup<T> : T55<T> where T : T18
  {
    private List<T55<T>> filters = new List<T55<T>>();

    public void Add(T55<T> filter)
    {
      filters.Add(filter);
    }

    public bool MatchWith(T persistentObject)
    {
      foreach (T55<T> filter in filters)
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

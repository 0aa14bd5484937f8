using System;

namespace LanmeRel.Core.Business
{
  /// <summary>
  /// Base of the custom filters that a filter panel (FilterControl) hands to its grid. The grid casts it to
  /// the concrete filter it knows (CallFilter for calls), so the base carries no members. Concrete filters
  /// are serializable, so the base is too.
  /// </summary>
  [Serializable]
  public abstract class CustomFilterBase<T> where T : BusinessObject
  {
  }
}

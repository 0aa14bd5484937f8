/*
 * Defines two contracts: a validation result that carries a flag and a text, and a filter that
 * tests whether one business object matches.
 */
using System.Linq.Expressions;

namespace LanmeRel.Core.Business
{
    public interface IValidation
    {
        bool IsValid { get; }
        string Text { get;  }
    }

    public interface IBusinessFilter<T> where T : BusinessObject
    {
        bool MatchWith(T persistentObject);        
    }    
}

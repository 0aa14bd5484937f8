/*
 * Holds the relations of a MapTable and turns them into one join clause, in which each relation's
 * join text is followed by a space.
 */
using System.Collections.Generic;

namespace LanmeRel.Core.Data
{
	public class RelationCollection : System.Collections.IEnumerable, IEnumerable<Relation>
	{
		private System.Collections.ObjectModel.Collection<Relation> innerCollection = new System.Collections.ObjectModel.Collection<Relation>();

		public RelationCollection()	
		{
		}

		public int Count
		{
			get
			{
				return innerCollection.Count;
			}
		}

		public void Add(Relation item)
		{
			innerCollection.Add(item);
		}

		public void Remove(Relation item)
		{
			innerCollection.Remove(item);
		}

		public void Clear()
		{
			innerCollection.Clear();
		}

		#region IEnumerable Members

		public IEnumerator<Relation> GetEnumerator()
		{
			return innerCollection.GetEnumerator();
		}

		/// <summary>
		/// Enumerating through the non-generic IEnumerable interface throws; foreach on a
		/// RelationCollection variable binds to the public generic GetEnumerator instead, as
		/// GetJoinClause does.
		/// </summary>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			throw new System.Exception("The method or operation is not implemented.");
		}

		#endregion

		public string GetJoinClause()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			foreach (Relation jMapCollection in this)
			{
				sb.Append(jMapCollection.GetJoin());
				sb.Append(" ");
			}

			// The result is empty when there are no relations.
			return sb.ToString();
		}
	}
}

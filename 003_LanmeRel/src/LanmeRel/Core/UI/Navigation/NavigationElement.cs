namespace LanmeRel.Core.UI.Navigation
{
    using System;

    /// <summary>
    /// Element of the navigation tree: it knows its sub-elements, which are built the first time
    /// they are asked for, and how to reload its data.
    /// </summary>
    public abstract class NavigationElement
    {
        // Fields
        private NavigationElementCollection subElements;

        // Properties
        public NavigationElementCollection SubElements
        {
            get
            {
                if (this.subElements == null)
                {
                    this.subElements = new NavigationElementCollection();
                    this.FillSubElements(ref this.subElements);
                }
                return this.subElements;
            }
        }

        // Methods
        /// <summary>
        /// Adds the sub-elements in the order they appear in the tree; the base adds none.
        /// </summary>
        protected virtual void FillSubElements(ref NavigationElementCollection subElements)
        {
        }

        /// <summary>
        /// Reloads the data the element shows; the base has nothing to reload.
        /// </summary>
        public virtual void Refresh()
        {
        }
    }
}

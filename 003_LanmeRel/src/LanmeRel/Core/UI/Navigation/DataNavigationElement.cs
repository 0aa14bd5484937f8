namespace LanmeRel.Core.UI.Navigation
{
    using System;
    using System.Drawing;
    using LanmeRel.Core.Business;

    /// <summary>
    /// Navigation element that shows a control in the right half of the main window. The control
    /// is made once, the first time it is asked for, and then kept.
    /// </summary>
    public abstract class DataNavigationElement : NavigationElement
    {
        // Fields
        private DataNavigationElement parent;
        private BusinessApplication application;
        private ApplicationUserControl rightControl;

        // Constructors
        protected DataNavigationElement(DataNavigationElement parent, Guid uid, BusinessApplication application)
        {
            this.parent = parent;
            this.application = application;
        }

        // Properties
        public BusinessApplication Application
        {
            get
            {
                return this.application;
            }
        }

        public abstract string Title { get; }

        /// <summary>
        /// Null means the tree's default image.
        /// </summary>
        public virtual Icon Icon
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The titles from the top of the tree down to this element; elements without a title,
        /// such as the root, are left out.
        /// </summary>
        public string FullTitle
        {
            get
            {
                if (this.parent == null || this.parent.FullTitle == "")
                {
                    return this.Title;
                }
                if (this.Title == "")
                {
                    return this.parent.FullTitle;
                }
                return this.parent.FullTitle + " - " + this.Title;
            }
        }

        /// <summary>
        /// Whether the element is selected when the tree is built.
        /// </summary>
        public virtual bool IsSelected
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Whether the element's node is expanded when the tree is built.
        /// </summary>
        public virtual bool ExtractSubElements
        {
            get
            {
                return false;
            }
        }

        public ApplicationUserControl RightControl
        {
            get
            {
                if (this.rightControl == null)
                {
                    this.rightControl = this.GetRightControl();
                }
                return this.rightControl;
            }
        }

        // Methods
        protected abstract ApplicationUserControl GetRightControl();
    }
}

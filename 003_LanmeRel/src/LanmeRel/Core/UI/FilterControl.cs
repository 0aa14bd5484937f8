/*
 * A generic base user control for filter panels over business objects of type T. It keeps the
 * BusinessApplication given at construction and exposes it read-only. DataFilter, BusinessFilter
 * and CustomFilter return null, and Clear and UseResources do nothing, until a subclass overrides
 * them. When the control loads, its Load handler calls UseResources, so derived controls apply
 * their resources at that point.
 */
namespace LanmeRel.Core.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using LanmeRel.Core.Business;
    using LanmeRel.Core.Data;

    public class FilterControl<T> : System.Windows.Forms.UserControl where T: BusinessObject
    {
        // Fields
        private IContainer components;
        private BusinessApplication application;

        // Constructors
        public FilterControl(BusinessApplication application)
        {
            this.InitializeComponent();
            this.application = application;
        }

        // Methods
        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FilterControl";
            base.Size = new System.Drawing.Size(0x2e9, 0xc0);
            base.Load += new System.EventHandler(this.FilterControl_Load);
            base.ResumeLayout(false);
        }

        // Properties
        public BusinessApplication Application
        {
            get
            {
                return this.application;
            }
        }

        public virtual IDataFilter DataFilter
        {
            get
            {
                return null;
            }
        }

        public virtual IBusinessFilter<T> BusinessFilter
        {
            get
            {
                return null;
            }
        }

        public virtual CustomFilterBase<T> CustomFilter
        {
            get
            {
                return null;
            }
        }

        public virtual void Clear()
        {
        }

        protected virtual void UseResources()
        {
        }
        /// <summary>
        /// Load is raised before the control is first shown, so UseResources runs once per control
        /// after construction has finished.
        /// </summary>
        private void FilterControl_Load(object sender, EventArgs e)
        {
            this.UseResources();
        }
    }
}

/*
 * Wraps a drop-down-only combo box and a small detail button into one fixed-height control, and
 * re-raises the combo's value change and the button's click as the control's own events with
 * itself as sender. The combo stretches with the control while the button stays pinned to the
 * right edge, and the Size property lets callers change only the width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LanmeRel.Core.Resources;
using ViewDetailButton = LanmeRel.Windows.Forms.SearchFormulaBasisButton;
namespace LanmeRel.Core.UI
{
	public class ComboBoxWithDetail : UserControl
	{
		private IContainer components;
		private ComboBox comboBox1;
		private ViewDetailButton viewDetailButton1;
		private ToolTip toolTip1;
		private Size mySize;

		public ComboBoxWithDetail()
		{
			// These are set before InitializeComponent because the designer code assigns Size,
			// which goes through the overriding Size setter below and reads this height; without
			// them the control would collapse to height 0.
			this.mySize.Width = 125;
			this.mySize.Height = 23;
			InitializeComponent();

			this.toolTip1.SetToolTip(this.viewDetailButton1, CoreTexts.ViewDetail);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ComboBoxWithDetail));
			this.comboBox1 = new ComboBox();
			this.viewDetailButton1 = new ViewDetailButton();
			this.toolTip1 = new ToolTip(this.components);
			this.SuspendLayout();
			// 
			// comboBox1
			// 
			this.comboBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox1.Location = new Point(0, 1);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new Size(100, 21);
			this.comboBox1.TabIndex = 0;
			this.comboBox1.SelectedValueChanged += new EventHandler(this.comboBox1_SelectedValueChanged);
			// 
			// viewDetailButton1
			// 
			this.viewDetailButton1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.viewDetailButton1.BackgroundImage = (Image)resources.GetObject("viewDetailButton1.BackgroundImage");
			this.viewDetailButton1.BackgroundImageLayout = ImageLayout.Stretch;
			this.viewDetailButton1.Location = new Point(100, 0);
			this.viewDetailButton1.Name = "viewDetailButton1";
			this.viewDetailButton1.Size = new Size(25, 23);
			this.viewDetailButton1.TabIndex = 1;
			this.viewDetailButton1.TabStop = false;
			this.viewDetailButton1.UseVisualStyleBackColor = true;
			this.viewDetailButton1.Click += new EventHandler(this.viewDetailButton1_Click);
			// 
			// ComboBoxWithDetail
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.viewDetailButton1);
			this.Controls.Add(this.comboBox1);
			this.Name = "ComboBoxWithDetail";
			this.Size = new Size(125, 23);
			this.ResumeLayout(false);
		}

        public event EventHandler SelectedValueChanged;
        public event EventHandler ViewDetailButtonClick;

		public new Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				// The height always comes from mySize, so setting 200x50 gives 200x23.
				Size myS = new Size();
				myS.Height = this.mySize.Height;
				myS.Width = value.Width;
				base.Size = myS;
			}

		}

		public ComboBox ComboBox
		{
			get
			{
				return this.comboBox1;
			}
		}

		public override string Text
		{
			get
			{
				return this.comboBox1.Text;
			}
			set
			{
				this.comboBox1.Text = value;
			}
		}

		private void comboBox1_SelectedValueChanged(object sender, EventArgs e)
		{
            if (this.SelectedValueChanged != null)
            {
                this.SelectedValueChanged(this, new EventArgs());
            }
		}

		private void viewDetailButton1_Click(object sender, EventArgs e)
		{
            if (this.ViewDetailButtonClick != null)
            {
                this.ViewDetailButtonClick(this, new EventArgs());
            }
		}
	}
}

/*
 * A user control that pairs a text box with two buttons anchored to its right edge, so they stay
 * there when the control is resized. Text and ReadOnly pass straight through to the inner text
 * box. Each button click is raised again as this control's own event, with the control, not the
 * button, as sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LanmeRel.Core.Resources;
using ViewDetailButton = LanmeRel.Windows.Forms.SearchFormulaBasisButton;
using DeleteButton = LanmeRel.HelpDesk.Forms.DeleteButton;
namespace LanmeRel.Core.UI
{
	/// <summary>
	/// Text box with a view-detail button and a delete button: the text names an object that is
	/// chosen elsewhere, kept in Tag; the delete button empties the box, then raises its event.
	/// </summary>
	public class TextBoxWithDetail : UserControl
	{
		private IContainer components;
		private TextBox textBox1;
		private ViewDetailButton viewDetailButton1;
		private DeleteButton deleteButton1;
		private ToolTip toolTip1;

		public TextBoxWithDetail()
		{
			InitializeComponent();

			// The tooltips are set after InitializeComponent because the buttons exist only from
			// then on.
			this.toolTip1.SetToolTip(this.viewDetailButton1, CoreTexts.ViewDetail);
			this.toolTip1.SetToolTip(this.deleteButton1, CoreTexts.Delete);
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
			this.textBox1 = new TextBox();
			this.viewDetailButton1 = new ViewDetailButton();
			this.deleteButton1 = new DeleteButton();
			this.toolTip1 = new ToolTip(this.components);
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.textBox1.Location = new Point(0, 1);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new Size(100, 20);
			this.textBox1.TabIndex = 0;
			// 
			// viewDetailButton1
			// 
			this.viewDetailButton1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.viewDetailButton1.Location = new Point(100, 0);
			this.viewDetailButton1.Name = "viewDetailButton1";
			this.viewDetailButton1.TabIndex = 1;
			this.viewDetailButton1.TabStop = false;
			this.viewDetailButton1.UseVisualStyleBackColor = true;
			this.viewDetailButton1.Click += new EventHandler(this.viewDetailButton1_Click);
			// 
			// deleteButton1
			// 
			this.deleteButton1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.deleteButton1.Location = new Point(125, 0);
			this.deleteButton1.Name = "deleteButton1";
			this.deleteButton1.TabIndex = 2;
			this.deleteButton1.TabStop = false;
			this.deleteButton1.UseVisualStyleBackColor = true;
			this.deleteButton1.Click += new EventHandler(this.deleteButton1_Click);
			// 
			// TextBoxWithDetail
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.deleteButton1);
			this.Controls.Add(this.viewDetailButton1);
			this.Controls.Add(this.textBox1);
			this.Name = "TextBoxWithDetail";
			this.Size = new Size(150, 23);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public event EventHandler ViewDetailButtonClick;
		public event EventHandler DeleteButtonClick;

		public override string Text
		{
			get
			{
				return this.textBox1.Text;
			}
			set
			{
				this.textBox1.Text = value;
			}
		}

		/// <summary>
		/// ReadOnly applies to the text only; both buttons keep working.
		/// </summary>
		public bool ReadOnly
		{
			get
			{
				return this.textBox1.ReadOnly;
			}
			set
			{
				this.textBox1.ReadOnly = value;
			}
		}

		private void viewDetailButton1_Click(object sender, EventArgs e)
		{
			if (this.ViewDetailButtonClick != null)
			{
				// With no subscriber the click does nothing.
				this.ViewDetailButtonClick(this, new EventArgs());
			}
		}

		private void deleteButton1_Click(object sender, EventArgs e)
		{
			// Tag is cleared together with the text, so a DeleteButtonClick handler finds no
			// object still chosen.
			this.Text = "";
			this.Tag = null;
			if (this.DeleteButtonClick != null)
			{
				this.DeleteButtonClick(this, new EventArgs());
			}
		}
	}
}

/*
 * Builds toolbar buttons and menu items that mirror existing ToolStripMenuItem objects. Clicking a
 * copy calls PerformClick on its source item, and the source's EnabledChanged event keeps the
 * copy's Enabled in step. Text, image and shortcut keys are copied only once, when the copy is
 * made. A source with drop-down children becomes a drop-down button, and one without children
 * becomes a plain button. Children are copied recursively as ToolStripMenuStripItem and separators
 * as new separators; any other kind of child item is left out.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace LanmeRel.Core.UI
{
	/// <summary>
	/// Converts MenuItem objects to ToolStripItem
	/// </summary>
	public class ToolStripItemConverter
	{
		public static ToolStripItem ConvertToToolbarButton(ToolStripMenuItem menuItem)
		{
			// The kind of button is chosen from the children the source has at the moment of
			// conversion; children added to the source later are not mirrored.
			if (menuItem.DropDownItems.Count > 0)
			{
				return new ToolStripControlDropDownButton(menuItem);
			}
			return new ToolStripControlButton(menuItem);
		}
		/// <summary>
		/// Converts MenuItem to ToolStripMenuItem. Event handling included
		/// </summary>
		public static ToolStripMenuItem ConvertToMenuItem(ToolStripMenuItem menuItem)
		{
			return new ToolStripMenuStripItem(menuItem);
		}
	}
	/// <summary>
	/// Represents a MenuItem which has no child items, converted to a ToolStripButton
	/// </summary>
	public class ToolStripControlButton : ToolStripButton
	{
		ToolStripMenuItem menuItem;

		public ToolStripControlButton(ToolStripMenuItem menuItem)
		{
			ToolTipText = menuItem.Text;

			Image = menuItem.Image;

			// With an image, Text stays unset, so the button shows only the image and the tooltip
			// carries the text; without one, the text is shown so the button is not blank.
			if (Image == null)
			{
				DisplayStyle = ToolStripItemDisplayStyle.Text;
				Text = menuItem.Text;
			}

			Enabled = menuItem.Enabled;

			this.Click += new EventHandler(menuItem_Click);
			// Through this subscription the source item holds a reference to the copy, so the
			// copy's Enabled follows every later change to the source.
			menuItem.EnabledChanged += new EventHandler(menuItem_EnabledChanged);
			this.menuItem = menuItem;
		}

		void menuItem_EnabledChanged(object sender, EventArgs e)
		{
			Enabled = ((ToolStripMenuItem)sender).Enabled;
		}

		void menuItem_Click(object sender, EventArgs e)
		{
			// Clicking the copy runs the source item's own Click handlers, so the action lives in
			// one place.
			menuItem.PerformClick();
		}
	}
	/// <summary>
	/// Represents a MenuItem which has child items, converted to a ToolStripButton drop down.
	/// </summary>
	public class ToolStripControlDropDownButton : ToolStripDropDownButton
	{
		ToolStripMenuItem menuItem;

		public ToolStripControlDropDownButton(ToolStripMenuItem menuItem)
		{
			ToolTipText = menuItem.Text;

			Image = menuItem.Image;

			if (Image == null)
			{
				DisplayStyle = ToolStripItemDisplayStyle.Text;
				Text = menuItem.Text;
			}

			Enabled = menuItem.Enabled;

			//convert drop down items
			foreach (ToolStripItem item in menuItem.DropDownItems)
			{
				// Only menu items and separators are copied; any other item type in the drop-down
				// is skipped.
				ToolStripMenuItem m1 = item as ToolStripMenuItem;
				if (m1 != null)
					DropDownItems.Add(new ToolStripMenuStripItem(m1));
				else if (item is ToolStripSeparator)
					DropDownItems.Add(new ToolStripSeparator());
			}

			this.Click += new EventHandler(menuItem_Click);
			// The copy's Enabled follows the source's Enabled; the drop-down children follow their
			// own sources in the same way.
			menuItem.EnabledChanged += new EventHandler(menuItem_EnabledChanged);
			this.menuItem = menuItem;
		}

		void menuItem_EnabledChanged(object sender, EventArgs e)
		{
			Enabled = ((ToolStripMenuItem)sender).Enabled;
		}

		void menuItem_Click(object sender, EventArgs e)
		{
			menuItem.PerformClick();
		}
	}
	/// <summary>
	/// Represents a MenuItem converted to a ToolStripMenuItem.
	/// </summary>
	public class ToolStripMenuStripItem : ToolStripMenuItem
	{
		ToolStripMenuItem menuItem;

		public ToolStripMenuStripItem(ToolStripMenuItem menuItem)
		{
			Text = menuItem.Text;

			// Menu copies keep the shortcut keys, which the toolbar buttons do not copy.
			ShortcutKeys = menuItem.ShortcutKeys;

			Image = menuItem.Image;

			Enabled = menuItem.Enabled;

			//convert drop down items
			foreach (ToolStripItem item in menuItem.DropDownItems)
			{
				ToolStripMenuItem m1 = item as ToolStripMenuItem;
				// Recursion copies submenus to any depth, each level wired to its own source item.
				if (m1 != null)
					DropDownItems.Add(new ToolStripMenuStripItem(m1));
				else if (item is ToolStripSeparator)
					DropDownItems.Add(new ToolStripSeparator());
			}

			this.Click += new EventHandler(menuItem_Click);
			menuItem.EnabledChanged += new EventHandler(menuItem_EnabledChanged);
			this.menuItem = menuItem;
		}

		void menuItem_EnabledChanged(object sender, EventArgs e)
		{
			Enabled = ((ToolStripMenuItem)sender).Enabled;
		}

		void menuItem_Click(object sender, EventArgs e)
		{
			menuItem.PerformClick();
		}
	}
}

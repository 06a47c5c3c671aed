// Stand-in for Telerik UI for WinForms (RadItem, RootRadElement, RadDropDownStyle, ThemeResolutionService,
// ToggleState, Office2007BlackTheme, Office2007SilverTheme), built on System.Windows.Forms.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls
{
	/// <summary>A non-control item (menu item, separator) backed by a ToolStripItem.</summary>
	public abstract class RadItem : Component
	{
		internal abstract ToolStripItem ToolStripItem { get; }

		public string Name
		{
			get { return ToolStripItem.Name; }
			set { ToolStripItem.Name = value; }
		}

		public virtual string Text
		{
			get { return ToolStripItem.Text; }
			set { ToolStripItem.Text = value; }
		}

		public virtual bool Enabled
		{
			get { return ToolStripItem.Enabled; }
			set { ToolStripItem.Enabled = value; }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				ToolStripItem.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>Items of a menu or menu item; keeps the backing ToolStripItemCollection in step.</summary>
	public class RadItemOwnerCollection : Collection<RadItem>
	{
		private readonly ToolStripItemCollection target;
		private readonly object owner;

		internal RadItemOwnerCollection(ToolStripItemCollection target, object owner)
		{
			this.target = target;
			this.owner = owner;
		}

		public void AddRange(params RadItem[] items)
		{
			foreach (RadItem item in items)
				Add(item);
		}

		protected override void InsertItem(int index, RadItem item)
		{
			base.InsertItem(index, item);
			target.Insert(index, item.ToolStripItem);
			UI.RadMenuItem menuItem = item as UI.RadMenuItem;
			if (menuItem != null)
				menuItem.Owner = owner;
		}

	}

	/// <summary>Only created and named by the designer.</summary>
	public class RootRadElement
	{
		public string Name { get; set; }
	}

	public enum RadDropDownStyle
	{
		DropDown,
		DropDownList
	}

	/// <summary>Only remembers the theme name; no theme is rendered.</summary>
	public static class ThemeResolutionService
	{
		public static string ApplicationThemeName { get; set; }
	}
}

namespace Telerik.WinControls.Enumerations
{
	public enum ToggleState
	{
		Off,
		On,
		Indeterminate
	}
}

namespace Telerik.WinControls.Themes
{
	public class Office2007BlackTheme
	{
		public string ThemeName
		{
			get { return "Office2007Black"; }
		}
	}

	public class Office2007SilverTheme
	{
		public string ThemeName
		{
			get { return "Office2007Silver"; }
		}
	}
}

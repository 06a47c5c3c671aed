// Stand-in for Telerik UI for WinForms (RadMenu, RadMenuItem, RadMenuSeparatorItem, RadShortcut, RadShortcutCollection),
// built on System.Windows.Forms: a MenuStrip of ToolStripMenuItems.
// Shortcuts are not given to ToolStripMenuItem.ShortcutKeys: under Mono those fire whichever form has the focus and
// even while the MenuStrip is disabled. Instead a message filter matches key presses aimed at the menu's own form.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
	public class RadMenu : MenuStrip, ISupportInitialize
	{
		private readonly RadItemOwnerCollection items;

		public RadMenu()
		{
			items = new RadItemOwnerCollection(base.Items, this);
		}

		public new RadItemOwnerCollection Items
		{
			get { return items; }
		}

		public void BeginInit() { }
		public void EndInit() { }

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			ShortcutFilter.Register(this);
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			ShortcutFilter.Unregister(this);
			base.OnHandleDestroyed(e);
		}
	}

	public class RadMenuItem : RadItem
	{
		private readonly ToolStripMenuItem item = new ToolStripMenuItem();
		private readonly RadItemOwnerCollection items;
		private readonly RadShortcutCollection shortcuts;
		private bool enabled = true;

		public RadMenuItem()
		{
			items = new RadItemOwnerCollection(item.DropDownItems, this);
			shortcuts = new RadShortcutCollection(this);
			item.Click += (sender, e) => OnClick(e);
		}

		public RadMenuItem(string text) : this()
		{
			Text = text;
		}

		public event EventHandler Click;

		internal override ToolStripItem ToolStripItem
		{
			get { return item; }
		}

		/// <summary>The RadMenu or RadMenuItem this item was added to.</summary>
		internal object Owner { get; set; }

		public RadItemOwnerCollection Items
		{
			get { return items; }
		}

		public RadShortcutCollection Shortcuts
		{
			get { return shortcuts; }
		}

		/// <summary>May be set from any thread: the menu window is then updated on its own thread.</summary>
		public override bool Enabled
		{
			get { return enabled; }
			set
			{
				enabled = value;
				RadMenu menu = Menu;
				if (menu != null && menu.IsHandleCreated && menu.InvokeRequired)
					menu.BeginInvoke((MethodInvoker)delegate { item.Enabled = enabled; });
				else
					item.Enabled = value;
			}
		}

		internal RadMenu Menu
		{
			get
			{
				object owner = Owner;
				while (owner is RadMenuItem)
					owner = ((RadMenuItem)owner).Owner;
				return owner as RadMenu;
			}
		}

		/// <summary>True when this item, its parent items and its menu are all enabled.</summary>
		internal bool CanFire
		{
			get
			{
				object owner = this;
				while (owner is RadMenuItem)
				{
					if (!((RadMenuItem)owner).enabled)
						return false;
					owner = ((RadMenuItem)owner).Owner;
				}
				RadMenu menu = owner as RadMenu;
				return menu != null && menu.Enabled;
			}
		}

		protected virtual void OnClick(EventArgs e)
		{
			Click?.Invoke(this, e);
		}

		internal void FireShortcut()
		{
			OnClick(EventArgs.Empty);
		}

		internal void ShortcutsChanged()
		{
			item.ShortcutKeyDisplayString = shortcuts.Count > 0 ? shortcuts[0].ToString() : null;
		}

		internal IEnumerable<RadMenuItem> SelfAndDescendants()
		{
			yield return this;
			foreach (RadItem child in items)
			{
				RadMenuItem menuItem = child as RadMenuItem;
				if (menuItem != null)
					foreach (RadMenuItem descendant in menuItem.SelfAndDescendants())
						yield return descendant;
			}
		}
	}

	public class RadMenuSeparatorItem : RadItem
	{
		private readonly ToolStripSeparator separator = new ToolStripSeparator();

		internal override ToolStripItem ToolStripItem
		{
			get { return separator; }
		}
	}

	/// <summary>A key pressed with modifiers; the program gives one key a shortcut.</summary>
	public class RadShortcut
	{
		internal readonly Keys Keys;

		public RadShortcut(Keys modifiers, params Keys[] keys)
		{
			Keys = (modifiers & Keys.Modifiers) | keys[0];
		}

		public override string ToString()
		{
			return new KeysConverter().ConvertToString(Keys);
		}
	}

	public class RadShortcutCollection : Collection<RadShortcut>
	{
		private readonly RadMenuItem owner;

		internal RadShortcutCollection(RadMenuItem owner)
		{
			this.owner = owner;
		}

		protected override void InsertItem(int index, RadShortcut item)
		{
			base.InsertItem(index, item);
			owner.ShortcutsChanged();
		}
	}

	/// <summary>Fires RadMenuItem.Click for key presses aimed at the form that holds the item's menu.</summary>
	internal sealed class ShortcutFilter : IMessageFilter
	{
		private const int WM_KEYDOWN = 0x100;
		private const int WM_SYSKEYDOWN = 0x104;

		[ThreadStatic]
		private static ShortcutFilter current;

		private readonly List<RadMenu> menus = new List<RadMenu>();

		internal static void Register(RadMenu menu)
		{
			if (current == null)
			{
				current = new ShortcutFilter();
				Application.AddMessageFilter(current);
			}
			if (!current.menus.Contains(menu))
				current.menus.Add(menu);
		}

		internal static void Unregister(RadMenu menu)
		{
			if (current != null)
				current.menus.Remove(menu);
		}

		public bool PreFilterMessage(ref Message m)
		{
			if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN)
				return false;
			Keys key = (Keys)(int)(long)m.WParam & Keys.KeyCode;
			if (key == Keys.ControlKey || key == Keys.ShiftKey || key == Keys.Menu || key == Keys.LWin || key == Keys.RWin
				|| key == Keys.LControlKey || key == Keys.RControlKey || key == Keys.LShiftKey || key == Keys.RShiftKey
				|| key == Keys.LMenu || key == Keys.RMenu)
				return false;
			// Under Mono, once a form closes and no window has the focus, key messages come with no window (hwnd 0):
			// they are then taken as aimed at the active form.
			Control target = m.HWnd == IntPtr.Zero ? null : Control.FromChildHandle(m.HWnd);
			Control form = target != null ? TopForm(target) : Form.ActiveForm;
			if (form == null)
				return false;

			List<RadMenuItem> candidates = new List<RadMenuItem>();
			foreach (RadMenu menu in menus.ToArray())
			{
				if (menu.IsDisposed || !menu.Enabled || TopForm(menu) != form)
					continue;
				foreach (RadItem root in menu.Items)
				{
					RadMenuItem rootItem = root as RadMenuItem;
					if (rootItem != null)
						foreach (RadMenuItem item in rootItem.SelfAndDescendants())
							if (item.Shortcuts.Count > 0 && item.CanFire)
								candidates.Add(item);
				}
			}

			Keys pressed = key | Control.ModifierKeys;
			foreach (RadMenuItem item in candidates)
			{
				foreach (RadShortcut shortcut in item.Shortcuts)
				{
					if (shortcut.Keys == pressed)
					{
						item.FireShortcut();
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>The top-level window of a control; a drop-down menu counts as part of the form it drops from.</summary>
		private static Control TopForm(Control control)
		{
			while (control != null)
			{
				ToolStripDropDown dropDown = control as ToolStripDropDown;
				if (dropDown != null)
				{
					control = dropDown.OwnerItem != null ? dropDown.OwnerItem.Owner : null;
					continue;
				}
				Control top = control.TopLevelControl;
				return top ?? control;
			}
			return null;
		}
	}
}

// Stand-in for Telerik UI for WinForms (RadDropDownList, RadListDataItem, RadListDataItemCollection,
// RadDropDownListElement), built on System.Windows.Forms: a Control hosting a ComboBox.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
	public class RadListDataItem
	{
		private string text;

		internal RadListDataItemCollection Owner { get; set; }

		public string Text
		{
			get { return text; }
			set
			{
				text = value;
				if (Owner != null)
					Owner.Refresh(this);
			}
		}

		public object Value { get; set; }

		public override string ToString()
		{
			return text ?? string.Empty;
		}
	}

	/// <summary>Items of a RadDropDownList; kept in step with the hosted ComboBox.</summary>
	public class RadListDataItemCollection : Collection<RadListDataItem>
	{
		private readonly ComboBox combo;

		internal RadListDataItemCollection(ComboBox combo)
		{
			this.combo = combo;
		}

		internal void Refresh(RadListDataItem item)
		{
			int index = IndexOf(item);
			if (index >= 0)
				combo.Items[index] = item;
		}

		/// <summary>A list that cannot be typed in shows its first item as soon as it has one.</summary>
		protected override void InsertItem(int index, RadListDataItem item)
		{
			base.InsertItem(index, item);
			item.Owner = this;
			combo.Items.Insert(index, item);
			if (combo.SelectedIndex < 0 && combo.DropDownStyle == ComboBoxStyle.DropDownList)
				combo.SelectedIndex = 0;
		}

		protected override void ClearItems()
		{
			foreach (RadListDataItem item in this)
				item.Owner = null;
			base.ClearItems();
			combo.Items.Clear();
		}
	}

	/// <summary>The element behind RadDropDownList.DropDownListElement.</summary>
	public class RadDropDownListElement
	{
		private readonly RadListDataItemCollection items;

		internal RadDropDownListElement(RadListDataItemCollection items)
		{
			this.items = items;
		}

		/// <summary>Index of the first item whose Text equals text, or -1.</summary>
		public int FindStringExact(string text)
		{
			for (int i = 0; i < items.Count; i++)
				if (string.Equals(items[i].Text, text, StringComparison.Ordinal))
					return i;
			return -1;
		}
	}

	public class RadDropDownList : Control, ISupportInitialize
	{
		private readonly ComboBox combo = new ComboBox();
		private readonly RadListDataItemCollection items;
		private readonly RadDropDownListElement element;
		private object dataSource;
		private string displayMember = string.Empty;
		private string valueMember = string.Empty;

		public RadDropDownList()
		{
			combo.DropDownStyle = ComboBoxStyle.DropDownList;
			combo.Dock = DockStyle.Top;
			combo.SizeChanged += (sender, e) => FitHeight();
			items = new RadListDataItemCollection(combo);
			element = new RadDropDownListElement(items);
			Controls.Add(combo);
			FitHeight();
		}

		public RadListDataItemCollection Items
		{
			get { return items; }
		}

		public RadDropDownListElement DropDownListElement
		{
			get { return element; }
		}

		public RadDropDownStyle DropDownStyle
		{
			get { return combo.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown; }
			set { combo.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
		}

		public int SelectedIndex
		{
			get { return combo.SelectedIndex; }
			set { combo.SelectedIndex = value; }
		}

		public RadListDataItem SelectedItem
		{
			get
			{
				int index = combo.SelectedIndex;
				return index >= 0 && index < items.Count ? items[index] : null;
			}
		}

		public object SelectedValue
		{
			get
			{
				RadListDataItem item = SelectedItem;
				return item == null ? null : item.Value;
			}
		}

		/// <summary>An IEnumerable (or IListSource); each element becomes one item.</summary>
		public object DataSource
		{
			get { return dataSource; }
			set
			{
				dataSource = value;
				Bind();
			}
		}

		public string DisplayMember
		{
			get { return displayMember; }
			set
			{
				displayMember = value ?? string.Empty;
				if (dataSource != null)
					Bind();
			}
		}

		public string ValueMember
		{
			get { return valueMember; }
			set
			{
				valueMember = value ?? string.Empty;
				if (dataSource != null)
					Bind();
			}
		}

		public void BeginInit() { }
		public void EndInit() { }

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			FitHeight();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			FitHeight();
		}

		private void FitHeight()
		{
			if (Height != combo.Height)
				Height = combo.Height;
		}

		private void Bind()
		{
			// The source is read once, when it is set or a member changes; later changes to a
			// bound BindingList do not reach the items in this stub, while Telerik follows them.
			items.Clear();
			IListSource listSource = dataSource as IListSource;
			IEnumerable list = listSource != null ? listSource.GetList() : dataSource as IEnumerable;
			if (list == null)
				return;
			foreach (object row in list)
			{
				RadListDataItem item = new RadListDataItem();
				object text = Member(row, displayMember);
				item.Text = text == null ? string.Empty : text.ToString();
				item.Value = Member(row, valueMember);
				items.Add(item);
			}
		}

		private static object Member(object row, string member)
		{
			if (row == null || member.Length == 0)
				return row;
			PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(member, true);
			return property == null ? row : property.GetValue(row);
		}
	}
}

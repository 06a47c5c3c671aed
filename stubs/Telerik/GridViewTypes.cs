// Stand-in for Telerik UI for WinForms, built on System.Windows.Forms: the grid's columns, rows, cells,
// cell elements and event arguments (GridViewColumn, GridViewDataColumn, GridViewTextBoxColumn,
// GridViewCheckBoxColumn, GridViewCommandColumn, GridViewTemplate, GridViewRowInfo, GridViewDataRowInfo,
// GridViewNewRowInfo, GridViewCellInfo, GridCellElement, GridCommandCellElement and the event types).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
	public enum GridViewAutoSizeColumnsMode { None, Fill }

	public abstract class GridViewColumn
	{
		public string Name { get; set; }
		public string FieldName { get; set; }
		public string HeaderText { get; set; }
		public int Width { get; set; } = 100;
		public bool ReadOnly { get; set; }

		internal virtual DataGridViewColumn CreateColumn()
		{
			return new DataGridViewTextBoxColumn();
		}
	}

	public class GridViewDataColumn : GridViewColumn
	{
	}

	public class GridViewTextBoxColumn : GridViewDataColumn
	{
	}

	public class GridViewCheckBoxColumn : GridViewDataColumn
	{
		internal override DataGridViewColumn CreateColumn()
		{
			return new DataGridViewCheckBoxColumn();
		}
	}

	/// <summary>A button in every row; its cell value stays the bound field's value.</summary>
	public class GridViewCommandColumn : GridViewDataColumn
	{
		public string DefaultText { get; set; }
		public bool UseDefaultText { get; set; }

		internal override DataGridViewColumn CreateColumn()
		{
			return new DataGridViewButtonColumn();
		}
	}

	public class GridViewColumnCollection : IEnumerable<GridViewDataColumn>
	{
		readonly List<GridViewDataColumn> _columns = new List<GridViewDataColumn>();
		readonly Action _changed;

		internal GridViewColumnCollection(Action changed)
		{
			_changed = changed;
		}

		public int Count { get { return _columns.Count; } }
		public GridViewDataColumn this[int index] { get { return _columns[index]; } }
		public GridViewDataColumn this[string name] { get { return _columns.FirstOrDefault(c => c.Name == name); } }

		public void AddRange(params GridViewDataColumn[] columns)
		{
			_columns.AddRange(columns);
			_changed();
		}


		public IEnumerator<GridViewDataColumn> GetEnumerator() { return _columns.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class GridViewTemplate
	{
		readonly RadGridView _grid;
		bool _allowAddNewRow;
		bool _allowEditRow = true;
		GridViewAutoSizeColumnsMode _autoSizeColumnsMode;

		internal GridViewTemplate(RadGridView grid)
		{
			_grid = grid;
			Columns = new GridViewColumnCollection(grid.SyncColumns);
		}

		public GridViewColumnCollection Columns { get; private set; }
		/// <summary>
		/// Off unless set, unlike Telerik, where deleting rows is allowed by default; the Delete
		/// key raises UserDeletingRow only when this is on.
		/// </summary>
		public bool AllowDeleteRow { get; set; }

		/// <summary>
		/// Off unless set, unlike Telerik, where the new row shows by default; each set rebuilds
		/// all rows, placing the new row first when it is on.
		/// </summary>
		public bool AllowAddNewRow
		{
			get { return _allowAddNewRow; }
			set { _allowAddNewRow = value; _grid.Rebuild(); }
		}

		public bool AllowEditRow
		{
			get { return _allowEditRow; }
			set { _allowEditRow = value; _grid.Inner.ReadOnly = !value; }
		}

		public GridViewAutoSizeColumnsMode AutoSizeColumnsMode
		{
			get { return _autoSizeColumnsMode; }
			set
			{
				_autoSizeColumnsMode = value;
				_grid.Inner.AutoSizeColumnsMode = value == GridViewAutoSizeColumnsMode.Fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
			}
		}

		/// <summary>Shows again what the bound items hold now (e.g. after a change of number format).</summary>
		public void Refresh()
		{
			_grid.RefreshRows();
		}
	}

	public class GridViewInfo
	{
		internal GridViewInfo(GridViewNewRowInfo newRow)
		{
			TableAddNewRow = newRow;
		}

		public GridViewNewRowInfo TableAddNewRow { get; private set; }
	}

	public class GridViewRowInfo
	{
		internal GridViewRowInfo(RadGridView grid, object dataBoundItem)
		{
			Grid = grid;
			DataBoundItem = dataBoundItem;
			Cells = new GridViewCellInfoCollection(this);
		}

		internal RadGridView Grid { get; private set; }
		internal DataGridViewRow Inner { get; set; }
		internal readonly Dictionary<GridViewColumn, object> LocalValues = new Dictionary<GridViewColumn, object>();
		internal readonly Dictionary<GridViewColumn, GridCellElement> Elements = new Dictionary<GridViewColumn, GridCellElement>();
		string _errorText = string.Empty;

		public object DataBoundItem { get; private set; }
		public GridViewCellInfoCollection Cells { get; private set; }

		public string ErrorText
		{
			get { return _errorText; }
			set
			{
				_errorText = value ?? string.Empty;
				if (Inner != null && Inner.DataGridView != null)
					Inner.ErrorText = _errorText;
			}
		}

		internal GridCellElement ElementOf(GridViewColumn column)
		{
			GridCellElement element;
			// Each row keeps one element per column for its whole life, so ToolTipText and Enabled
			// set in CellFormatting stay until changed; Telerik reuses cell elements across rows
			// as they scroll, so its handlers must reset what they set.
			if (!Elements.TryGetValue(column, out element))
			{
				element = column is GridViewCommandColumn ? (GridCellElement)new GridCommandCellElement(this, column) : new GridDataCellElement(this, column);
				Elements[column] = element;
			}
			return element;
		}
	}

	public class GridViewDataRowInfo : GridViewRowInfo
	{
		internal GridViewDataRowInfo(RadGridView grid, object dataBoundItem) : base(grid, dataBoundItem) { }
	}

	/// <summary>The row where a user types a new item; the grid hands it to UserAddingRow.</summary>
	public class GridViewNewRowInfo : GridViewRowInfo
	{
		internal GridViewNewRowInfo(RadGridView grid) : base(grid, null) { }

		/// <summary>Drops what was typed in the new row.</summary>
		public void CancelAddNewRow()
		{
			LocalValues.Clear();
			Grid.ClearNewRow();
		}
	}

	public class GridViewCellInfo
	{
		readonly GridViewRowInfo _row;

		internal GridViewCellInfo(GridViewRowInfo row, GridViewColumn column)
		{
			_row = row;
			ColumnInfo = column;
		}

		public GridViewColumn ColumnInfo { get; private set; }

		/// <summary>A bound cell reads and writes its item's field; any other cell keeps its own value.</summary>
		public object Value
		{
			get
			{
				var property = RadGridView.PropertyOf(_row.DataBoundItem, ColumnInfo.FieldName);
				if (property != null)
					return property.GetValue(_row.DataBoundItem);
				object value;
				return _row.LocalValues.TryGetValue(ColumnInfo, out value) ? value : null;
			}
			set
			{
				var property = RadGridView.PropertyOf(_row.DataBoundItem, ColumnInfo.FieldName);
				if (property != null)
					property.SetValue(_row.DataBoundItem, value);
				else
					_row.LocalValues[ColumnInfo] = value;
				_row.Grid.RefreshRow(_row);
			}
		}
	}

	public class GridViewCellInfoCollection
	{
		readonly GridViewRowInfo _row;

		internal GridViewCellInfoCollection(GridViewRowInfo row)
		{
			_row = row;
		}

		public GridViewCellInfo this[int index] { get { return new GridViewCellInfo(_row, _row.Grid.MasterTemplate.Columns[index]); } }
		public GridViewCellInfo this[string name] { get { return new GridViewCellInfo(_row, _row.Grid.MasterTemplate.Columns[name]); } }
	}

	public class GridViewRowCollection : IEnumerable<GridViewRowInfo>
	{
		readonly List<GridViewRowInfo> _rows;

		internal GridViewRowCollection(List<GridViewRowInfo> rows)
		{
			_rows = rows;
		}

		public int Count { get { return _rows.Count; } }
		public GridViewRowInfo this[int index] { get { return _rows[index]; } }
		public IEnumerator<GridViewRowInfo> GetEnumerator() { return _rows.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class GridViewSelectedRowsCollection : GridViewRowCollection
	{
		internal GridViewSelectedRowsCollection(List<GridViewRowInfo> rows) : base(rows) { }
	}

	public class GridCellElement
	{
		internal GridCellElement(GridViewRowInfo row, GridViewColumn column)
		{
			RowInfo = row;
			ColumnInfo = column;
			Enabled = true;
		}

		public GridViewRowInfo RowInfo { get; private set; }
		public GridViewColumn ColumnInfo { get; private set; }
		public string ToolTipText { get; set; }
		public bool Enabled { get; set; }
	}

	public class GridDataCellElement : GridCellElement
	{
		internal GridDataCellElement(GridViewRowInfo row, GridViewColumn column) : base(row, column) { }
	}

	public class RadButtonElement
	{
		readonly GridCellElement _cell;

		internal RadButtonElement(GridCellElement cell)
		{
			_cell = cell;
		}

		/// <summary>A disabled button shows greyed and ignores clicks.</summary>
		public bool Enabled
		{
			get { return _cell.Enabled; }
			set { _cell.Enabled = value; }
		}
	}

	public class GridCommandCellElement : GridCellElement
	{
		internal GridCommandCellElement(GridViewRowInfo row, GridViewColumn column) : base(row, column)
		{
			CommandButton = new RadButtonElement(this);
		}

		public RadButtonElement CommandButton { get; private set; }
	}

	public class GridViewCellEventArgs : EventArgs
	{
		public GridViewCellEventArgs(GridViewRowInfo row, GridViewColumn column, object value)
		{
			Row = row;
			Column = column;
			Value = value;
		}

		public GridViewRowInfo Row { get; private set; }
		public GridViewColumn Column { get; private set; }
		public object Value { get; private set; }
	}

	public class CellFormattingEventArgs : EventArgs
	{
		public CellFormattingEventArgs(GridCellElement cellElement)
		{
			CellElement = cellElement;
		}

		public GridCellElement CellElement { get; private set; }
		public GridViewRowInfo Row { get { return CellElement.RowInfo; } }
		public GridViewColumn Column { get { return CellElement.ColumnInfo; } }
	}

	public class GridViewRowCancelEventArgs : CancelEventArgs
	{
		public GridViewRowCancelEventArgs(params GridViewRowInfo[] rows)
		{
			Rows = rows;
		}

		public GridViewRowInfo[] Rows { get; private set; }
	}

	public class CellValidatingEventArgs : CancelEventArgs
	{
		public CellValidatingEventArgs(GridViewRowInfo row, GridViewColumn column, object value)
		{
			Row = row;
			Column = column;
			Value = value;
		}

		public GridViewRowInfo Row { get; private set; }
		public GridViewColumn Column { get; private set; }
		public object Value { get; private set; }
	}

	public class RowValidatingEventArgs : CancelEventArgs
	{
		public RowValidatingEventArgs(GridViewRowInfo row)
		{
			Row = row;
		}

		public GridViewRowInfo Row { get; private set; }
	}

	public class GridViewCellValueEventArgs : EventArgs
	{
		public GridViewCellValueEventArgs(GridViewRowInfo row, GridViewColumn column, object value)
		{
			Row = row;
			Column = column;
			Value = value;
		}

		public GridViewRowInfo Row { get; private set; }
		public GridViewColumn Column { get; private set; }
		public object Value { get; set; }
	}

	public class GridViewClipboardEventArgs : CancelEventArgs
	{
	}

	public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);
	public delegate void CommandCellClickEventHandler(object sender, GridViewCellEventArgs e);
	public delegate void CellFormattingEventHandler(object sender, CellFormattingEventArgs e);
	public delegate void GridViewRowCancelEventHandler(object sender, GridViewRowCancelEventArgs e);
	public delegate void CellValidatingEventHandler(object sender, CellValidatingEventArgs e);
	public delegate void RowValidatingEventHandler(object sender, RowValidatingEventArgs e);
	public delegate void GridViewCellValueEventHandler(object sender, GridViewCellValueEventArgs e);
	public delegate void GridViewClipboardEventHandler(object sender, GridViewClipboardEventArgs e);
}

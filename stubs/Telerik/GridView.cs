// Stand-in for Telerik UI for WinForms, built on System.Windows.Forms: RadGridView, shown through a
// DataGridView that holds the display values while the rows keep their bound items. A list change raised
// on a worker thread is handed to the grid's own thread before any row is touched.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
	public class RadGridView : Control, ISupportInitialize
	{
		readonly List<GridViewRowInfo> _rows = new List<GridViewRowInfo>();
		readonly GridViewNewRowInfo _newRow;
		object _dataSource;
		int _updateLevel;
		bool _rebuildPending;
		bool _updating;
		bool _validating;
		bool _cancelEditRequested;

		public RadGridView()
		{
			Inner = new DataGridView
			{
				Dock = DockStyle.Fill,
				AllowUserToAddRows = false,
				AllowUserToDeleteRows = false,
				AllowUserToResizeRows = false,
				SelectionMode = DataGridViewSelectionMode.FullRowSelect,
				EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2,
				RowHeadersWidth = 24,
				BackgroundColor = SystemColors.Window
			};
			_newRow = new GridViewNewRowInfo(this);
			MasterView = new GridViewInfo(_newRow);
			MasterTemplate = new GridViewTemplate(this);
			Inner.CellClick += Inner_CellClick;
			Inner.CellValidating += Inner_CellValidating;
			Inner.CellValueChanged += Inner_CellValueChanged;
			Inner.CellFormatting += Inner_CellFormatting;
			Inner.RowValidating += Inner_RowValidating;
			Inner.KeyDown += Inner_KeyDown;
			Controls.Add(Inner);
		}

		internal DataGridView Inner { get; private set; }

		public GridViewTemplate MasterTemplate { get; private set; }
		public GridViewInfo MasterView { get; private set; }
		public GridViewRowCollection Rows { get { return new GridViewRowCollection(_rows); } }

		public bool MultiSelect
		{
			get { return Inner.MultiSelect; }
			set { Inner.MultiSelect = value; }
		}

		public GridViewSelectedRowsCollection SelectedRows
		{
			get
			{
				return new GridViewSelectedRowsCollection(Inner.SelectedRows.Cast<DataGridViewRow>()
					.Select(r => r.Tag as GridViewRowInfo).Where(r => r is GridViewDataRowInfo)
					.OrderBy(r => r.Inner.Index).ToList());
			}
		}

		/// <summary>A BindingList or List of items, or null; an IBindingList is followed as it changes.</summary>
		public object DataSource
		{
			get { return _dataSource; }
			set
			{
				var oldList = _dataSource as IBindingList;
				if (oldList != null)
					oldList.ListChanged -= DataSource_ListChanged;
				_dataSource = value;
				var newList = _dataSource as IBindingList;
				if (newList != null)
					newList.ListChanged += DataSource_ListChanged;
				Rebuild();
			}
		}

		public event GridViewCellEventHandler CellClick;
		public event GridViewCellEventHandler CellValueChanged;
		public event CommandCellClickEventHandler CommandCellClick;
		public event CellFormattingEventHandler CellFormatting;
		public event GridViewRowCancelEventHandler UserAddingRow;
		public event GridViewRowCancelEventHandler UserDeletingRow;
		public event CellValidatingEventHandler CellValidating;
		public event RowValidatingEventHandler RowValidating;
		public event GridViewCellValueEventHandler CopyingCellClipboardContent;
		public event GridViewClipboardEventHandler Pasting;

		public void BeginInit() { }
		public void EndInit() { }

		public void BeginUpdate()
		{
			_updateLevel++;
		}

		public void EndUpdate()
		{
			EndUpdate(true);
		}

		public void EndUpdate(bool performUpdate)
		{
			if (_updateLevel > 0 && --_updateLevel > 0)
				return;
			if (_rebuildPending)
				Rebuild();
			else if (performUpdate)
				RefreshRows();
		}

		/// <summary>Drops the edit in progress; inside a validation it is dropped once the validation returns.</summary>
		public void CancelEdit()
		{
			if (_validating)
				_cancelEditRequested = true;
			else if (Inner.IsCurrentCellInEditMode)
			{
				Inner.CancelEdit();
				Inner.EndEdit();
			}
		}

		public void SelectAll()
		{
			Inner.SelectAll();
		}

		public void ClearSelection()
		{
			Inner.ClearSelection();
		}

		internal static PropertyDescriptor PropertyOf(object item, string fieldName)
		{
			if (item == null || string.IsNullOrEmpty(fieldName))
				return null;
			return TypeDescriptor.GetProperties(item)[fieldName];
		}

		internal void SyncColumns()
		{
			Inner.Columns.Clear();
			foreach (var column in MasterTemplate.Columns)
			{
				var inner = column.CreateColumn();
				inner.Name = column.Name;
				inner.HeaderText = column.HeaderText;
				inner.Width = column.Width;
				inner.FillWeight = column.Width;
				// Every column but a text box column is read-only here, so check boxes cannot be
				// ticked in the grid, unlike Telerik, where a check box column can be edited.
				inner.ReadOnly = column.ReadOnly || !(column is GridViewTextBoxColumn);
				// Clicking a header never sorts in this stub, while Telerik's grid sorts by
				// default.
				inner.SortMode = DataGridViewColumnSortMode.NotSortable;
				Inner.Columns.Add(inner);
			}
			Rebuild();
		}

		/// <summary>Lays out every row again from the data source, the new row first.</summary>
		internal void Rebuild()
		{
			if (_updateLevel > 0 || (InvokeRequired && IsHandleCreated))
			{
				_rebuildPending = true;
				if (_updateLevel == 0)
					BeginInvoke(new MethodInvoker(Rebuild));
				return;
			}
			_rebuildPending = false;
			_rows.Clear();
			var list = _dataSource as IList;
			if (list != null)
				foreach (var item in list)
					_rows.Add(new GridViewDataRowInfo(this, item));
			if (Inner.Columns.Count == 0)
				return;
			_updating = true;
			try
			{
				Inner.Rows.Clear();
				var innerRows = new List<DataGridViewRow>();
				if (MasterTemplate.AllowAddNewRow)
				{
					_newRow.LocalValues.Clear();
					innerRows.Add(NewInnerRow(_newRow));
					_newRow.Inner.DefaultCellStyle.BackColor = Color.LightYellow;
				}
				foreach (var row in _rows)
					innerRows.Add(NewInnerRow(row));
				Inner.Rows.AddRange(innerRows.ToArray());
				foreach (var row in _rows)
					ApplyFormatting(row);
			}
			finally
			{
				_updating = false;
			}
		}

		DataGridViewRow NewInnerRow(GridViewRowInfo row)
		{
			var inner = new DataGridViewRow();
			inner.CreateCells(Inner);
			inner.Tag = row;
			row.Inner = inner;
			FillCells(row);
			return inner;
		}

		void FillCells(GridViewRowInfo row)
		{
			for (int i = 0; i < MasterTemplate.Columns.Count; i++)
			{
				var column = MasterTemplate.Columns[i];
				var command = column as GridViewCommandColumn;
				object value = row.Cells[i].Value;
				if (row is GridViewNewRowInfo && !(column is GridViewTextBoxColumn))
					value = null;
				else if (command != null && command.UseDefaultText)
					value = command.DefaultText;
				else if (!(column is GridViewCheckBoxColumn) && value != null)
					value = value.ToString();
				row.Inner.Cells[i].Value = value;
			}
			row.Inner.ErrorText = row.ErrorText;
		}

		internal void RefreshRow(GridViewRowInfo row)
		{
			if (row.Inner == null || row.Inner.DataGridView == null)
				return;
			bool updating = _updating;
			_updating = true;
			try
			{
				FillCells(row);
				ApplyFormatting(row);
			}
			finally
			{
				_updating = updating;
			}
		}

		internal void RefreshRows()
		{
			if (InvokeRequired && IsHandleCreated)
			{
				BeginInvoke(new MethodInvoker(RefreshRows));
				return;
			}
			foreach (var row in _rows)
				RefreshRow(row);
		}

		internal void ClearNewRow()
		{
			if (_newRow.Inner == null || _newRow.Inner.DataGridView == null)
				return;
			if (Inner.IsCurrentCellInEditMode && Inner.CurrentCell.OwningRow == _newRow.Inner && !_validating)
				Inner.CancelEdit();
			RefreshRow(_newRow);
		}

		/// <summary>Raises CellFormatting for each cell of a row and shows what the handler set.</summary>
		void ApplyFormatting(GridViewRowInfo row)
		{
			for (int i = 0; i < MasterTemplate.Columns.Count; i++)
			{
				var element = row.ElementOf(MasterTemplate.Columns[i]);
				if (CellFormatting != null && row is GridViewDataRowInfo)
					CellFormatting(this, new CellFormattingEventArgs(element));
				var cell = row.Inner.Cells[i];
				if (cell.ToolTipText != (element.ToolTipText ?? string.Empty))
					cell.ToolTipText = element.ToolTipText ?? string.Empty;
				var foreColor = element.Enabled ? Color.Empty : SystemColors.GrayText;
				if (cell.Style.ForeColor != foreColor)
					cell.Style.ForeColor = foreColor;
			}
		}

		void DataSource_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (sender != _dataSource)
				return;
			if (InvokeRequired && IsHandleCreated)
			{
				BeginInvoke(new ListChangedEventHandler(DataSource_ListChanged), sender, e);
				return;
			}
			var list = (IList)sender;
			if (e.ListChangedType == ListChangedType.ItemChanged && _updateLevel == 0 && !_rebuildPending
				&& list.Count == _rows.Count && e.NewIndex >= 0 && e.NewIndex < _rows.Count && _rows[e.NewIndex].DataBoundItem == list[e.NewIndex])
				RefreshRow(_rows[e.NewIndex]);
			else
				Rebuild();
		}

		GridViewRowInfo RowAt(int index)
		{
			return index >= 0 && index < Inner.Rows.Count ? Inner.Rows[index].Tag as GridViewRowInfo : null;
		}

		void Inner_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			var row = RowAt(e.RowIndex);
			if (row == null || e.ColumnIndex < 0)
				return;
			var column = MasterTemplate.Columns[e.ColumnIndex];
			var args = new GridViewCellEventArgs(row, column, row.Cells[e.ColumnIndex].Value);
			if (CellClick != null)
				CellClick(this, args);
			var element = row.ElementOf(column);
			if (column is GridViewCommandColumn && row is GridViewDataRowInfo && element.Enabled && CommandCellClick != null)
				CommandCellClick(element, args);
		}

		void Inner_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			var row = RowAt(e.RowIndex);
			if (row == null || e.ColumnIndex < 0 || !(row is GridViewDataRowInfo))
				return;
			var element = row.ElementOf(MasterTemplate.Columns[e.ColumnIndex]);
			if (CellFormatting != null)
				CellFormatting(this, new CellFormattingEventArgs(element));
			if (!element.Enabled)
				e.CellStyle.ForeColor = SystemColors.GrayText;
		}

		void Inner_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			var row = RowAt(e.RowIndex);
			if (row == null || _updating || !Inner.IsCurrentCellInEditMode || CellValidating == null)
				return;
			var column = MasterTemplate.Columns[e.ColumnIndex];
			var args = new CellValidatingEventArgs(row, column, e.FormattedValue);
			_validating = true;
			_cancelEditRequested = false;
			try
			{
				CellValidating(this, args);
			}
			finally
			{
				_validating = false;
			}
			if (args.Cancel)
			{
				e.Cancel = true;
				if (_cancelEditRequested)
					BeginInvoke(new MethodInvoker(CancelEdit));
			}
		}

		/// <summary>An edit committed in a data row goes to its item; in the new row it is kept until the row is added.</summary>
		void Inner_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			var row = RowAt(e.RowIndex);
			if (row == null || _updating || e.ColumnIndex < 0)
				return;
			var column = MasterTemplate.Columns[e.ColumnIndex];
			var value = Inner.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
			if (row is GridViewNewRowInfo)
			{
				row.LocalValues[column] = value;
				// The new row is offered as soon as one cell holds text, so the other columns have
				// no value yet when it goes in; Telerik commits the new row only when the user
				// leaves it or presses Enter.
				if (value != null && value.ToString().Length > 0)
					BeginInvoke(new MethodInvoker(AddNewRow));
				return;
			}
			var property = PropertyOf(row.DataBoundItem, column.FieldName);
			if (property == null || property.IsReadOnly || value == null || value.ToString() == Convert.ToString(property.GetValue(row.DataBoundItem)))
				return;
			property.SetValue(row.DataBoundItem, Convert.ChangeType(value, property.PropertyType));
			RefreshRow(row);
			if (CellValueChanged != null)
				CellValueChanged(this, new GridViewCellEventArgs(row, column, row.Cells[e.ColumnIndex].Value));
		}

		/// <summary>Validates the typed new row and offers it to UserAddingRow, then empties it.</summary>
		void AddNewRow()
		{
			if (_newRow.LocalValues.Values.All(v => v == null || v.ToString().Length == 0))
				return;
			var validating = new RowValidatingEventArgs(_newRow);
			if (RowValidating != null)
				RowValidating(this, validating);
			// The grid only raises the event, so a new item exists only if a handler adds it;
			// Telerik adds the item to the data source itself when the event is not cancelled.
			if (!validating.Cancel && UserAddingRow != null)
				UserAddingRow(this, new GridViewRowCancelEventArgs(_newRow));
			_newRow.LocalValues.Clear();
			RefreshRow(_newRow);
		}

		void Inner_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
		{
			var row = RowAt(e.RowIndex);
			if (row is GridViewDataRowInfo && !_updating && RowValidating != null)
			{
				var args = new RowValidatingEventArgs(row);
				RowValidating(this, args);
				e.Cancel = args.Cancel;
			}
		}

		void Inner_KeyDown(object sender, KeyEventArgs e)
		{
			if (Inner.IsCurrentCellInEditMode)
				return;
			if (e.KeyCode == Keys.Delete && MasterTemplate.AllowDeleteRow)
			{
				var rows = SelectedRows.ToArray();
				// Delete only raises UserDeletingRow; no row is removed here even if Cancel stays
				// false, while Telerik then removes the rows itself.
				if (rows.Length > 0 && UserDeletingRow != null)
					UserDeletingRow(this, new GridViewRowCancelEventArgs(rows));
				e.Handled = true;
			}
			else if (e.Control && e.KeyCode == Keys.C)
			{
				CopySelection();
				e.Handled = true;
			}
			else if (e.Control && e.KeyCode == Keys.V)
			{
				// Ctrl+V only raises Pasting; nothing is pasted here even when it is not
				// cancelled, unlike Telerik, which then pastes the clipboard into the cells.
				if (Pasting != null)
					Pasting(this, new GridViewClipboardEventArgs());
				e.Handled = true;
			}
		}

		/// <summary>Puts the selected rows on the clipboard, a line a row, each cell as CopyingCellClipboardContent leaves it.</summary>
		void CopySelection()
		{
			var sb = new StringBuilder();
			foreach (var row in SelectedRows)
			{
				var values = new List<string>();
				foreach (var column in MasterTemplate.Columns)
				{
					var args = new GridViewCellValueEventArgs(row, column, row.Cells[column.Name].Value);
					if (CopyingCellClipboardContent != null)
						CopyingCellClipboardContent(this, args);
					// Empty values are left out instead of kept as empty tab-separated fields, so
					// later values shift left on that line; Telerik keeps one field per cell.
					if (args.Value != null && args.Value.ToString().Length > 0)
						values.Add(args.Value.ToString());
				}
				sb.AppendLine(string.Join("\t", values));
			}
			if (sb.Length > 0)
				Clipboard.SetText(sb.ToString());
		}
	}
}

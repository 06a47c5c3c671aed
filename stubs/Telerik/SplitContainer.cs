// Stand-in for Telerik UI for WinForms (RadSplitContainer), built on System.Windows.Forms: a Control that lays out
// its two SplitPanels side by side (Orientation.Vertical) or one above the other (Orientation.Horizontal),
// with a splitter bar between them that can be dragged with the mouse.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
	public class RadSplitContainer : Control, ISupportInitialize
	{
		private const int SplitterWidth = 4;
		private const int MinPanelSize = 20;
		private Orientation orientation = Orientation.Vertical;
		private SplitPanel first;
		private SplitPanel second;
		private Size firstInitialSize;
		private Size secondInitialSize;
		private double ratio = -1;
		private bool dragging;

		public RadSplitContainer()
		{
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		/// <summary>Vertical (the default): panels side by side; Horizontal: one above the other.</summary>
		public Orientation Orientation
		{
			get { return orientation; }
			set
			{
				if (orientation == value)
					return;
				orientation = value;
				ratio = -1;
				PerformLayout();
				Invalidate();
			}
		}

		public void BeginInit() { }
		public void EndInit() { }

		private bool Vertical
		{
			get { return orientation == Orientation.Vertical; }
		}

		private int Length
		{
			get { return Vertical ? ClientSize.Width : ClientSize.Height; }
		}

		private Rectangle SplitterBounds
		{
			get
			{
				if (first == null || second == null)
					return Rectangle.Empty;
				return Vertical
					? new Rectangle(first.Right, 0, SplitterWidth, ClientSize.Height)
					: new Rectangle(0, first.Bottom, ClientSize.Width, SplitterWidth);
			}
		}

		/// <summary>
		/// In this stub only the first two SplitPanels added are laid out, and later panels and
		/// other controls are left where they are. Telerik's RadSplitContainer arranges any number
		/// of SplitPanels, with a splitter between each.
		/// </summary>
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			SplitPanel panel = e.Control as SplitPanel;
			if (panel == null)
				return;
			// The sizes the panels have when added (set by the designer) give the initial proportion.
			if (first == null)
			{
				first = panel;
				firstInitialSize = panel.Size;
			}
			else if (second == null)
			{
				second = panel;
				secondInitialSize = panel.Size;
			}
			ratio = -1;
			PerformLayout();
		}

		protected override void OnControlRemoved(ControlEventArgs e)
		{
			base.OnControlRemoved(e);
			if (e.Control == first)
			{
				first = second;
				firstInitialSize = secondInitialSize;
				second = null;
			}
			else if (e.Control == second)
			{
				second = null;
			}
			ratio = -1;
			PerformLayout();
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			Size client = ClientSize;
			if (first == null)
				return;
			if (second == null)
			{
				first.Bounds = new Rectangle(Point.Empty, client);
				return;
			}
			if (ratio < 0)
			{
				int a = Vertical ? firstInitialSize.Width : firstInitialSize.Height;
				int b = Vertical ? secondInitialSize.Width : secondInitialSize.Height;
				ratio = a > 0 && b > 0 ? (double)a / (a + b) : 0.5;
			}
			int available = Math.Max(0, Length - SplitterWidth);
			int firstLength = (int)Math.Round(available * ratio);
			if (Vertical)
			{
				first.Bounds = new Rectangle(0, 0, firstLength, client.Height);
				second.Bounds = new Rectangle(firstLength + SplitterWidth, 0, available - firstLength, client.Height);
			}
			else
			{
				first.Bounds = new Rectangle(0, 0, client.Width, firstLength);
				second.Bounds = new Rectangle(0, firstLength + SplitterWidth, client.Width, available - firstLength);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left && SplitterBounds.Contains(e.Location))
			{
				dragging = true;
				Capture = true;
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (dragging)
			{
				int available = Length - SplitterWidth;
				if (available > 2 * MinPanelSize)
				{
					int position = (Vertical ? e.X : e.Y) - SplitterWidth / 2;
					position = Math.Max(MinPanelSize, Math.Min(available - MinPanelSize, position));
					ratio = (double)position / available;
					PerformLayout();
					Invalidate();
				}
			}
			Cursor = dragging || SplitterBounds.Contains(e.Location)
				? (Vertical ? Cursors.VSplit : Cursors.HSplit)
				: Cursors.Default;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			dragging = false;
			Capture = false;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle bar = SplitterBounds;
			if (!bar.IsEmpty)
				using (Pen pen = new Pen(SystemColors.ControlDark))
				{
					if (Vertical)
						e.Graphics.DrawLine(pen, bar.Left + bar.Width / 2, 0, bar.Left + bar.Width / 2, bar.Bottom);
					else
						e.Graphics.DrawLine(pen, 0, bar.Top + bar.Height / 2, bar.Right, bar.Top + bar.Height / 2);
				}
		}
	}
}

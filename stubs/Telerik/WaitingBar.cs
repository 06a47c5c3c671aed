// Stand-in for Telerik UI for WinForms (RadWaitingBar, WaitingBarIndicatorElement, WaitingBarIndicatorCollection),
// built on System.Windows.Forms: a Control that a Timer repaints with indicators sliding across it.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
	public class WaitingBarIndicatorElement
	{
		public string Name { get; set; }
	}

	public class WaitingBarIndicatorCollection : Collection<WaitingBarIndicatorElement>
	{
		private readonly Control owner;

		internal WaitingBarIndicatorCollection(Control owner)
		{
			this.owner = owner;
		}

		protected override void InsertItem(int index, WaitingBarIndicatorElement item)
		{
			base.InsertItem(index, item);
			owner.Invalidate();
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			owner.Invalidate();
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			owner.Invalidate();
		}
	}

	public class RadWaitingBar : Control, ISupportInitialize
	{
		/// <summary>
		/// In this stub the speed is fixed by Step and the 40 ms timer interval. Telerik's
		/// RadWaitingBar sets it through its WaitingStep and WaitingSpeed properties, which this
		/// stub does not have.
		/// </summary>
		private const int Step = 4;
		private readonly Timer timer = new Timer();
		private readonly WaitingBarIndicatorCollection indicators;
		private int offset;

		public RadWaitingBar()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
				| ControlStyles.ResizeRedraw, true);
			indicators = new WaitingBarIndicatorCollection(this);
			timer.Interval = 40;
			timer.Tick += (sender, e) =>
			{
				offset += Step;
				Invalidate();
			};
		}

		public WaitingBarIndicatorCollection WaitingIndicators
		{
			get { return indicators; }
		}

		public void StartWaiting()
		{
			timer.Start();
		}

		public void StopWaiting()
		{
			timer.Stop();
		}

		/// <summary>Puts the indicators back at the start of the bar.</summary>
		public void ResetWaiting()
		{
			offset = 0;
			Invalidate();
		}

		public void BeginInit() { }
		public void EndInit() { }

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle bounds = ClientRectangle;
			g.Clear(BackColor);
			if (bounds.Width > 2 && bounds.Height > 2)
			{
				// Each indicator is a block a fifth of the bar wide; they are spread evenly and wrap around.
				int count = Math.Max(1, indicators.Count);
				int blockWidth = Math.Max(8, bounds.Width / 5);
				int track = bounds.Width + blockWidth;
				using (Brush brush = new SolidBrush(SystemColors.Highlight))
				{
					for (int i = 0; i < count; i++)
					{
						int x = (offset + i * track / count) % track - blockWidth;
						g.FillRectangle(brush, x, 1, blockWidth, bounds.Height - 2);
					}
				}
			}
			ControlPaint.DrawBorder(g, bounds, SystemColors.ControlDark, ButtonBorderStyle.Solid);
			TextRenderer.DrawText(g, Text, Font, bounds, ForeColor,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
			base.OnPaint(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				timer.Dispose();
			base.Dispose(disposing);
		}
	}
}

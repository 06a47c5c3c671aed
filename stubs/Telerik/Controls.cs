// Stand-in for Telerik UI for WinForms (RadForm, RadLabel, RadButton, RadTextBox, RadPanel, RadGroupBox, SplitPanel,
// RadCheckBox, RadRadioButton, RadSpinEditor, RadPageView, RadPageViewPage), built on System.Windows.Forms.
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
	public class RadForm : Form, ISupportInitialize
	{
		/// <summary>
		/// BeginInit and EndInit do nothing in these stubs, so the designer's setup takes effect at
		/// once, whereas Telerik controls use the pair to hold back layout until EndInit.
		/// </summary>
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class RadLabel : Label, ISupportInitialize
	{
		public RadLabel()
		{
			AutoSize = true;
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	public class RadButton : Button, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class RadTextBox : TextBox, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class RadPanel : Panel, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>A GroupBox: its Controls take any control, plain CheckBoxes included.</summary>
	public class RadGroupBox : GroupBox, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>One of the two panels of a RadSplitContainer.</summary>
	public class SplitPanel : Panel, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class RadCheckBox : CheckBox, ISupportInitialize
	{
		public ToggleState ToggleState
		{
			get
			{
				switch (CheckState)
				{
					case CheckState.Checked: return ToggleState.On;
					case CheckState.Indeterminate: return ToggleState.Indeterminate;
					default: return ToggleState.Off;
				}
			}
			set
			{
				switch (value)
				{
					case ToggleState.On: CheckState = CheckState.Checked; break;
					case ToggleState.Indeterminate: CheckState = CheckState.Indeterminate; break;
					default: CheckState = CheckState.Unchecked; break;
				}
			}
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	public class RadRadioButton : RadioButton, ISupportInitialize
	{
		public bool IsChecked
		{
			get { return Checked; }
			set { Checked = value; }
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>NumericUpDown already implements ISupportInitialize.</summary>
	public class RadSpinEditor : NumericUpDown
	{
	}

	/// <summary>A TabControl; pages are added with Controls.Add(page).</summary>
	public class RadPageView : TabControl, ISupportInitialize
	{
		public RadPageViewPage SelectedPage
		{
			// A selected plain TabPage reads as null here; in Telerik every page of a RadPageView
			// is a RadPageViewPage.
			get { return SelectedTab as RadPageViewPage; }
			set { SelectedTab = value; }
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	public class RadPageViewPage : TabPage, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
	}
}

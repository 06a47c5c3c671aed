/*
 * Opens the Preferences window from the main form and checks that OK and Apply write the chosen
 * values to Properties.Settings and to Global, clamp the uncovered-blocks limit and apply the
 * theme. It also checks that the About box shows the program name and version.
 */
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Xunit;

namespace WheelingSystemsChecker.Tests
{
	public class PreferencesTests
	{
		static FormPreferences Open(FormMain form)
		{
			Ui.WaitFor(() => form.Enabled);
			Ui.Menu(form, "rmiPreferences");
			Ui.WaitFor(() => form.FrmPreferences.Visible, 5);
			return form.FrmPreferences;
		}

		static void Press(FormPreferences preferences, string button)
		{
			Ui.Run(() => Ui.Get<RadButton>(preferences, button).PerformClick());
		}

		[Fact]
		public void OkStoresThePreferencesAndTheGridFollowsTheZeroPrefix()
		{
			var form = Ui.StartWith(10, 5, 3, 5, "1 2 3 4 5");
			try
			{
				var preferences = Open(form);
				Assert.False(Ui.Run(() => Ui.Get<RadCheckBox>(preferences, "chkZeroPrefixNumbers").Checked));
				// Defaults are zero prefix off and 100 uncovered blocks to see, with the label
				// stating the 5,000 ceiling.
				Assert.Equal("100", Ui.Run(() => Ui.Get<RadTextBox>(preferences, "txtMaxUncoveredBlocksToSee").Text));
				Assert.Equal("Max uncovered blocks to see (max 5,000)", Ui.Run(() => Ui.Get<RadLabel>(preferences, "lblMaxUncoveredBlockToSee").Text));
				Ui.Run(() =>
				{
					Ui.Get<RadCheckBox>(preferences, "chkZeroPrefixNumbers").Checked = true;
					Ui.Get<RadCheckBox>(preferences, "chkInconsistentBlocks").Checked = false;
					Ui.Get<RadCheckBox>(preferences, "chkUseParallel").Checked = true;
					Ui.Get<RadDropDownList>(preferences, "ddlThemes").SelectedIndex = 0;
					Ui.Get<RadTextBox>(preferences, "txtMaxUncoveredBlocksToSee").Text = "250";
				});
				Press(preferences, "btnOk");
				Ui.WaitFor(() => !preferences.Visible);
				var settings = Properties.Settings.Default;
				// OK saves every value to the settings and copies it to Global; theme index 0 is
				// Office2007Black.
				Assert.Equal(new object[] { true, false, true, 250, "Office2007Black" }, Ui.Run(() => new object[] { settings.ZeroPrefix, settings.CheckInconsistentBlocks, settings.UseParallel, settings.MaxUncoveredBlocksToSee, settings.ThemeName }));
				Assert.Equal(new object[] { true, false, true, 250 }, Ui.Run(() => new object[] { Global.ZeroPrefix, Global.CheckInconsistentBlocks, Global.UseParallel, Global.MaxUncoveredBlocksToSee }));
				Assert.Equal("Office2007Black", ThemeResolutionService.ApplicationThemeName);
				// Xvfb has no window manager to take the focus away from the hidden window: the test does.
				Ui.Run(() => typeof(Form).GetMethod("OnDeactivate", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(preferences, new object[] { System.EventArgs.Empty }));
				// With zero prefix on, the first block's grid row shows 01 02 03 04 05.
				Ui.WaitFor(() => (string)Ui.Inner(form, "grdColonneSistema").Rows[1].Cells[0].Value == "01 02 03 04 05");
			}
			finally
			{
				Ui.Close(form);
			}

			// A new form starts with the saved theme. The list shows display names, Black for
			// Office2007Black and Light blue for VistaAero, not the stored theme names.
			form = Ui.Start();
			try
			{
				Assert.Equal("Office2007Black", ThemeResolutionService.ApplicationThemeName);
				var preferences = Open(form);
				Assert.Equal("Black", Ui.Run(() => Ui.Get<RadDropDownList>(preferences, "ddlThemes").SelectedItem.Text));
				Ui.Run(() => Ui.Get<RadDropDownList>(preferences, "ddlThemes").SelectedIndex = 1);
				// Apply saves without closing; the window is then closed through its own menu.
				Press(preferences, "btnApply");
				Assert.Equal("VistaAero", Ui.Run(() => Properties.Settings.Default.ThemeName));
				Ui.Menu(preferences, "rmiClose");
				Ui.WaitFor(() => !preferences.Visible);
				preferences = Open(form);
				Assert.Equal("Light blue", Ui.Run(() => Ui.Get<RadDropDownList>(preferences, "ddlThemes").SelectedItem.Text));
				Press(preferences, "btnOk");
			}
			finally
			{
				Ui.Close(form);
			}
		}

		[Fact]
		public void MaxUncoveredBlocksToSeeIsClampedOrFallsBack()
		{
			var form = Ui.Start();
			try
			{
				var preferences = Open(form);
				// Each entry is typed:expected. Below 0 becomes 0, above 5,000 becomes 5,000, and
				// text that is no number falls back to 100; the text box, the setting and Global
				// all take the result.
				foreach (var typed in new[] { "-3:0", "9000:5000", "many:100" })
				{
					Ui.Run(() => Ui.Get<RadTextBox>(preferences, "txtMaxUncoveredBlocksToSee").Text = typed.Split(':')[0]);
					Press(preferences, "btnApply");
					var expected = int.Parse(typed.Split(':')[1]);
					Assert.Equal(expected.ToString(), Ui.Run(() => Ui.Get<RadTextBox>(preferences, "txtMaxUncoveredBlocksToSee").Text));
					Assert.Equal(expected, Ui.Run(() => Properties.Settings.Default.MaxUncoveredBlocksToSee));
					Assert.Equal(expected, Ui.Run(() => Global.MaxUncoveredBlocksToSee));
				}
				Press(preferences, "btnOk");
			}
			finally
			{
				Ui.Close(form);
			}
		}

		[Fact]
		public void HelpAboutShowsTheAboutBox()
		{
			var form = Ui.Start();
			try
			{
				Ui.Menu(form, "rmiAbout");
				Ui.WaitFor(() => form.FrmAbout.Visible);
				Assert.Equal("Wheeling Systems Checker", Ui.Run(() => Ui.Get<Label>(form.FrmAbout, "lblProgramName").Text));
				// Only the major version is fixed.
				Assert.StartsWith("Version 1.", Ui.Run(() => Ui.Get<Label>(form.FrmAbout, "lblVersion").Text));
				Ui.Run(() => Ui.Get<Button>(form.FrmAbout, "btnOk").PerformClick());
				Ui.WaitFor(() => !form.FrmAbout.Visible);
			}
			finally
			{
				Ui.Close(form);
			}
		}
	}
}

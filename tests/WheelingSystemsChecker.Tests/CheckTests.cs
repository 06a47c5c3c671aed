/*
 * Drives the main window through parameter edits and system checks. Each test starts a form
 * through Ui with v, k, t, m and optional blocks, then acts on controls found by name. It reads
 * labels, grids and settings back through Ui.Run, which runs on the UI thread. Expected counts are
 * binomial coefficients of the parameters. Every form is closed in finally so a failed assertion
 * leaves no window open.
 */
using System.Drawing;
using System.Linq;
using System.Threading;
using Telerik.WinControls.UI;
using Xunit;

namespace WheelingSystemsChecker.Tests
{
	public class CheckTests
	{
		/// <summary>
		/// Every pair of points 1 to 7 lies in exactly one of these blocks, so with t = 2 removing
		/// any block leaves only that block's own triple uncovered.
		/// </summary>
		public static readonly string[] Fano = { "1 2 4", "2 3 5", "3 4 6", "4 5 7", "1 5 6", "2 6 7", "1 3 7" };

		static void Set(FormMain form, string spinEditor, int value)
		{
			Ui.Run(() => Ui.Get<RadSpinEditor>(form, spinEditor).Value = value);
		}

		/// <summary>
		/// Only the blocks kept for display, capped by Global.MaxUncoveredBlocksToSee, not the full
		/// uncovered count.
		/// </summary>
		static string[] Uncovered(FormMain form)
		{
			return Ui.Run(() => form.UncoveredBlocksToSee.Select(b => b.InStringa).ToArray());
		}

		[Fact]
		public void TheParametersKeepTheirRulesAndSetTheCounts()
		{
			var form = Ui.Start(10, 5, 3, 5);
			try
			{
				// Twelve is past every limit: with v = 10, k, t and m all stop at 9, and the
				// clamped k is also written to the settings.
				Set(form, "nudK", 12);
				Set(form, "nudM", 12);
				Set(form, "nudT", 12);
				Assert.Equal(new decimal[] { 10, 9, 9, 9 }, Ui.Run(() => new[] { "nudV", "nudK", "nudT", "nudM" }.Select(n => Ui.Get<RadSpinEditor>(form, n).Value).ToArray()));
				// C(10,9) = 10 for both k and m, and a 9-point block with t = m = 9 covers only
				// itself.
				Assert.Equal("10", Ui.Text(form, "lblCombinazioniIntegraliK"));
				Assert.Equal("10", Ui.Text(form, "lblCombinazioniIntegraliM"));
				Assert.Equal("1", Ui.Text(form, "lblOneCovers"));
				Assert.Equal(9, Ui.Run(() => Properties.Settings.Default.K));
				// t and m go down before k, so each step keeps t ≤ m ≤ k.
				Set(form, "nudT", 2);
				Set(form, "nudM", 4);
				Set(form, "nudK", 6);
				Assert.Equal("210", Ui.Text(form, "lblCombinazioniIntegraliK"));
				// C(6,2)*C(4,2) + C(6,3)*C(4,1) + C(6,4)
				Assert.Equal("185", Ui.Text(form, "lblOneCovers"));
				// With k = 6 each group holds six controls, and of the improvement checkboxes only
				// the last starts checked.
				var boxes = Ui.Run(() => Ui.Get<RadGroupBox>(form, "gbxPointsInCommonWithSystemBlocksForCoverageImprovements").Controls.OfType<System.Windows.Forms.CheckBox>().Select(c => c.Checked).ToArray());
				Assert.Equal(new[] { false, false, false, false, false, true }, boxes);
				Assert.Equal(6, Ui.Run(() => Ui.Get<RadGroupBox>(form, "gbxPointsInCommonWithSystemBlocks").Controls.Count));
			}
			finally
			{
				Ui.Close(form);
			}
		}

		[Fact]
		public void ACheckFindsTheUncoveredBlocksOnThe32BitPath()
		{
			var form = Ui.StartWith(7, 3, 2, 3, Fano);
			try
			{
				Ui.Click(form, "btnVerificaSistema");
				// The full set covers all C(7,3) = 35 triples: none uncovered, 100 percent on
				// green.
				Assert.Equal("0", Ui.Text(form, "lblNrOfUncoveredBlocks"));
				Assert.StartsWith("100", Ui.Text(form, "lblCoveragePercentage"));
				Assert.Equal(Color.Green, Ui.Run(() => Ui.Get<RadLabel>(form, "lblCoveragePercentage").BackColor));
				Assert.Equal("35", Ui.Text(form, "lblNrOfBlocksInMemory"));

				Ui.Select(form, "grdColonneSistema", b => ((ColonnaSistemaInfo)b).InStringa == "1 2 4");
				Ui.Menu(form, "rmiDelete");
				Ui.WaitFor(() => form.ColonneSistema.Count == 6);
				Ui.Menu(form, "rmiCheckSystem");
				// A check started from the menu is awaited on its result label and on the check
				// button coming back enabled.
				Ui.WaitFor(() => Ui.Text(form, "lblNrOfUncoveredBlocks") == "1" && Ui.Get<RadButton>(form, "btnVerificaSistema").Enabled);
				// 34 of 35 triples stay covered, 34 / 35 = 97.142..., and the label turns red.
				Assert.StartsWith("97.14", Ui.Text(form, "lblCoveragePercentage"));
				Assert.Equal(Color.Red, Ui.Run(() => Ui.Get<RadLabel>(form, "lblCoveragePercentage").BackColor));
				Assert.Equal(new[] { "1 2 4" }, Uncovered(form));
				Assert.Equal("1 2 4", Ui.Run(() => Ui.Inner(form, "grdUncoveredBlocks").Rows[0].Cells["InStringa"].Value));

				// With the display cap at 5 and no blocks left, all 35 triples are uncovered but
				// only five are kept to view.
				Ui.Run(() => Global.MaxUncoveredBlocksToSee = 5);
				Ui.Select(form, "grdColonneSistema", b => true);
				Ui.Menu(form, "rmiDelete");
				Ui.WaitFor(() => form.ColonneSistema.Count == 0);
				Ui.Click(form, "btnVerificaSistema");
				Assert.Equal("35", Ui.Text(form, "lblNrOfUncoveredBlocks"));
				Assert.Equal(5, Uncovered(form).Length);
			}
			finally
			{
				Ui.Close(form);
			}
		}

		[Fact]
		public void ACheckWithVAbove31TakesThe64BitPath()
		{
			// Point 33 needs more than 32 bits. C(33,2) = 528 pairs are in memory; with k = t = m
			// = 2 each block covers only its own pair, leaving 528 - 2 = 526.
			var form = Ui.StartWith(33, 2, 2, 2, "1 2", "32 33");
			try
			{
				Ui.Click(form, "btnVerificaSistema");
				Assert.Equal("526", Ui.Text(form, "lblNrOfUncoveredBlocks"));
				Assert.Equal("528", Ui.Text(form, "lblNrOfBlocksInMemory"));
				Assert.DoesNotContain("1 2", Uncovered(form));
				Assert.Contains("1 3", Uncovered(form));
			}
			finally
			{
				Ui.Close(form);
			}
		}

		[Fact]
		public void AnUncoveredBlockIsAddedOnlyWhenKEqualsM()
		{
			var form = Ui.StartWith(7, 3, 2, 3, Fano.Skip(1).ToArray());
			try
			{
				Ui.Click(form, "btnVerificaSistema");
				Ui.ClickCell(form, "grdUncoveredBlocks", 0, "AddBlock");
				Ui.WaitFor(() => form.ColonneSistema.Count == 7);
				Assert.Equal("1 2 4", Ui.Run(() => form.ColonneSistema[0].InStringa));

				// With m = 4 no longer equal to k = 3, the AddBlock cell must add nothing;
				// DoEvents lets queued UI work run before the count, still the one kept block, is
				// read.
				Set(form, "nudM", 4);
				Ui.Select(form, "grdColonneSistema", b => ((ColonnaSistemaInfo)b).InStringa != "2 3 5");
				Ui.Menu(form, "rmiDelete");
				Ui.WaitFor(() => form.ColonneSistema.Count == 1);
				Ui.Click(form, "btnVerificaSistema");
				Ui.ClickCell(form, "grdUncoveredBlocks", 0, "AddBlock");
				Ui.Run(() => System.Windows.Forms.Application.DoEvents());
				Assert.Equal(1, Ui.Run(() => form.ColonneSistema.Count));
			}
			finally
			{
				Ui.Close(form);
			}
		}

		[Fact]
		public void ABlockInconsistentWithKOrVStopsTheCheck()
		{
			var form = Ui.StartWith(7, 3, 2, 3, "1 2 7");
			try
			{
				// k = 4 makes the 3-point block invalid; Press is paired with WaitForMessage,
				// which returns the text of the message the check raises.
				Set(form, "nudK", 4);
				Ui.Press(form, "btnVerificaSistema");
				Assert.Equal("Block 1 2 7 is inconsistent with k.", Ui.WaitForMessage());
				Ui.WaitFor(() => Ui.Get<RadButton>(form, "btnVerificaSistema").Enabled);
				Assert.Equal("Cancelled...", Ui.Text(form, "lblNrOfLeftToCheck"));

				Set(form, "nudK", 3);
				// Back at k = 3, point 7 now exceeds v = 6.
				Set(form, "nudV", 6);
				Ui.Press(form, "btnVerificaSistema");
				Assert.Equal("Block 1 2 7 is inconsistent with v.", Ui.WaitForMessage());
				Ui.WaitFor(() => Ui.Get<RadButton>(form, "btnVerificaSistema").Enabled);
				Assert.Equal("Cancelled...", Ui.Text(form, "lblNrOfLeftToCheck"));
			}
			finally
			{
				Ui.Close(form);
			}
		}

		[Fact]
		public void ALongCheckPausesAndCancels()
		{
			// One 15-point block with v = 31 makes the check run over C(31,15) = 300,540,195
			// combinations, long enough to pause it.
			var form = Ui.StartWith(31, 15, 2, 15, "1 2 3 4 5 6 7 8 9 10 11 12 13 14 15");
			try
			{
				Ui.Run(() => Ui.Get<RadButton>(form, "btnVerificaSistema").PerformClick());
				// Waits until the remaining count has left both its starting total and the
				// placeholder, so the check is known to be running.
				Ui.WaitFor(() => Ui.Text(form, "lblNrOfLeftToCheck") != "300,540,195" && Ui.Text(form, "lblNrOfLeftToCheck") != "--");
				Ui.Run(() => Ui.Get<RadButton>(form, "btnPausa").PerformClick());
				Assert.Equal(">>", Ui.Text(form, "btnPausa"));
				Assert.Equal("paused...", Ui.Text(form, "rwbMain"));
				// While paused, two readings one second apart must match.
				Thread.Sleep(1000);
				var left = Ui.Text(form, "lblNrOfLeftToCheck");
				Thread.Sleep(1000);
				Assert.Equal(left, Ui.Text(form, "lblNrOfLeftToCheck"));

				// Cancelling ends like a refused check and restores the pause button text.
				Ui.Click(form, "btnAnnullaElaborazione");
				Ui.WaitFor(() => Ui.Get<RadButton>(form, "btnVerificaSistema").Enabled);
				Assert.Equal("Cancelled...", Ui.Text(form, "lblNrOfLeftToCheck"));
				Assert.Equal("| |", Ui.Text(form, "btnPausa"));
			}
			finally
			{
				Ui.Close(form);
			}
		}
	}
}

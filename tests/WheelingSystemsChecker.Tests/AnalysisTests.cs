/*
 * Each test drives a FormMain through the Ui helpers: it starts a form with the given numbers and
 * blocks, switches to a page, presses a button, and then reads the results from the form's
 * collections, from grid columns or from the text sent to Notepad. Every test closes its form in a
 * finally block, so a failed assertion does not leave the form open. Coverage counts are checked
 * against fixed values, both before and after Global.UseParallel is switched on. The Lock and
 * Delete grid buttons are checked by their effect on ColonneSistema.
 */
using System.Collections.Generic;
using System.Linq;
using Telerik.WinControls.UI;
using Xunit;

namespace WheelingSystemsChecker.Tests
{
	public class AnalysisTests
	{
		static readonly string[] System4 = { "1 2 3", "1 2 4", "1 5 6", "3 4 5" };

		/// <summary>
		/// Clicks the coverage button and maps each block's InStringa to its Copre. ToDictionary
		/// throws on a repeated InStringa, so the blocks of a test system must all differ.
		/// </summary>
		static Dictionary<string, long> Analysis(FormMain form)
		{
			Ui.Click(form, "btnCoverageAnalysis");
			return Ui.Run(() => form.AnalysisBlocks.ToDictionary(b => b.InStringa, b => b.Copre));
		}

		/// <summary>
		/// Reads one column, row by row, from the grid that Ui.Inner returns. These grids hold the
		/// counts as text ("3"), while AnalysisBlocks holds them as long values.
		/// </summary>
		static object[] Column(FormMain form, string grid, string column)
		{
			return Ui.Run(() => Ui.Inner(form, grid).Rows.Cast<System.Windows.Forms.DataGridViewRow>().Select(r => r.Cells[column].Value).ToArray());
		}

		[Fact]
		public void CoverageAnalysisListsWhatOnlyEachBlockCovers()
		{
			var form = Ui.StartWith(7, 3, 2, 3, System4);
			try
			{
				Ui.Page(form, "rpvCoverageAnalysis");
				// With this box checked, the analysis also writes a report that Ui.ReadNotepad
				// reads back below.
				Ui.Run(() => Ui.Get<RadCheckBox>(form, "chkOpenCoverageAnalysisInNotepad").Checked = true);
				Assert.Equal(new Dictionary<string, long> { { "1 2 3", 3 }, { "1 2 4", 3 }, { "1 5 6", 5 }, { "3 4 5", 5 } }, Analysis(form));
				Assert.Equal(new object[] { "3", "3", "5", "5" }, Column(form, "grdCoverageAnalysis", "Copre"));
				var report = Ui.ReadNotepad();
				// The match is exact: the block text, then 40 spaces, then " covers" and the
				// count.
				Assert.Contains("1 5 6" + new string(' ', 40) + " covers 5", report);

				// The row is found by its text rather than by a fixed position.
				var row = Column(form, "grdCoverageAnalysis", "InStringa").ToList().IndexOf("1 5 6");
				Ui.ClickCell(form, "grdCoverageAnalysis", row, "Lock");
				Ui.WaitFor(() => form.ColonneSistema.Single(b => b.InStringa == "1 5 6").Bloccata);
				// After the flag is cleared directly, a second Lock click on the same row is
				// expected to leave it false.
				Ui.Run(() => form.ColonneSistema.Single(b => b.InStringa == "1 5 6").Bloccata = false);
				Ui.ClickCell(form, "grdCoverageAnalysis", row, "Lock");
				Assert.False(Ui.Run(() => form.ColonneSistema.Single(b => b.InStringa == "1 5 6").Bloccata));

				// The text read from row 0 after the delete must no longer be in ColonneSistema.
				Ui.ClickCell(form, "grdCoverageAnalysis", 0, "Delete");
				Ui.WaitFor(() => form.ColonneSistema.Count == 3);
				Assert.DoesNotContain(Column(form, "grdCoverageAnalysis", "InStringa")[0], Ui.Run(() => form.ColonneSistema.Select(b => (object)b.InStringa).ToArray()));
			}
			finally
			{
				Ui.Close(form);
			}
		}

		[Fact]
		public void TheParallelAnd64BitBranchesAgree()
		{
			var form = Ui.StartWith(7, 3, 2, 3, System4);
			try
			{
				Ui.Page(form, "rpvCoverageAnalysis");
				// Global.UseParallel is a static flag, so it is set inside Ui.Run. The counts must
				// match the same values as before.
				Ui.Run(() => Global.UseParallel = true);
				Assert.Equal(new Dictionary<string, long> { { "1 2 3", 3 }, { "1 2 4", 3 }, { "1 5 6", 5 }, { "3 4 5", 5 } }, Analysis(form));
			}
			finally
			{
				Ui.Close(form);
			}
			// A second system whose numbers go up to 33. One expected dictionary is compared
			// before and after UseParallel is set.
			form = Ui.StartWith(33, 3, 2, 3, "1 2 33", "1 2 32", "5 6 33");
			try
			{
				Ui.Page(form, "rpvCoverageAnalysis");
				var expected = new Dictionary<string, long> { { "1 2 33", 54 }, { "1 2 32", 58 }, { "5 6 33", 87 } };
				Assert.Equal(expected, Analysis(form));
				Ui.Run(() => Global.UseParallel = true);
				Assert.Equal(expected, Analysis(form));

				Ui.Page(form, "rpvAdditionalTools");
				Ui.Click(form, "btnSearchMultiCoveredBlocks");
				var covered = Column(form, "grdMulticovered", "Coperta");
				// All 37 multi-covered rows must show a Coperta of "2".
				Assert.Equal(37, covered.Length);
				Assert.All(covered, c => Assert.Equal("2", c));
			}
			finally
			{
				Ui.Close(form);
			}
		}

		[Fact]
		public void SystemAnalysisReportsPointsInCommonWeightsAndDistribution()
		{
			var form = Ui.StartWith(7, 3, 2, 3, System4);
			try
			{
				Ui.Page(form, "rpvAdditionalTools");
				Ui.Click(form, "btnSystemAnalysis");
				var report = Ui.ReadNotepad().Replace("\r", "").Split('\n');
				// Lines are compared whole after the \r characters are stripped, so the spacing
				// and the digits must match exactly.
				Assert.Contains("1 2 3               2     1 - 52.044788219", report);
				Assert.Contains("1 5 6               3       - 18.849555922", report);
				Assert.Contains("01 - 3", report);
				Assert.Contains("07 - 0", report);
				// Takes the lines after the "Normalized system blocks" heading, drops the blank
				// ones, and expects one line for each of the four blocks.
				var normalized = report.SkipWhile(l => l != "Normalized system blocks").Skip(1).Where(l => l.Length > 0).ToArray();
				Assert.Equal(4, normalized.Length);
			}
			finally
			{
				Ui.Close(form);
			}
		}

		[Fact]
		public void WeightsAnalysisListsTheHeaviestFirst()
		{
			var form = Ui.StartWith(7, 3, 2, 3, System4);
			try
			{
				Ui.Page(form, "rpvAdditionalTools");
				Ui.Click(form, "btnWeightsAnalysis");
				// The weights are parsed with CurrentCulture to match the grid's text, then
				// rounded to three places. The expected order puts the heaviest first.
				var weights = Column(form, "grdWeightBlocks", "Peso").Select(p => double.Parse((string)p, System.Globalization.CultureInfo.CurrentCulture)).ToArray();
				Assert.Equal(new[] { 52.045, 52.045, 18.850, 18.850 }, weights.Select(w => System.Math.Round(w, 3)));
				// The first row's block is captured before the delete, so its removal can be
				// checked afterwards.
				var first = Column(form, "grdWeightBlocks", "InStringa")[0];
				Ui.ClickCell(form, "grdWeightBlocks", 0, "Delete");
				Ui.WaitFor(() => form.ColonneSistema.Count == 3);
				Assert.DoesNotContain(first, Ui.Run(() => form.ColonneSistema.Select(b => (object)b.InStringa).ToArray()));
			}
			finally
			{
				Ui.Close(form);
			}
		}

		[Fact]
		public void MultiCoveredBlocksShowTheirCoveringBlocks()
		{
			var form = Ui.StartWith(7, 3, 2, 3, System4);
			try
			{
				Ui.Page(form, "rpvAdditionalTools");
				Ui.Click(form, "btnSearchMultiCoveredBlocks");
				var covered = Column(form, "grdMulticovered", "Coperta");
				Assert.Equal(15, covered.Length);
				Assert.Equal(new object[] { "3", "3", "3", "3", "3", "3", "2" }, covered.Take(7).ToArray());
				var block = (string)Column(form, "grdMulticovered", "InStringa")[0];
				// The tooltip lists the covering blocks one per line. Three are expected, matching
				// this row's Coperta of "3".
				var covering = Ui.Run(() => Ui.Inner(form, "grdMulticovered").Rows[0].Cells["InStringa"].ToolTipText).Replace("\r", "").Trim().Split('\n');
				Assert.Equal(3, covering.Length);

				Ui.ClickCell(form, "grdMulticovered", 0, "ViewCoveringBlocks");
				var report = Ui.ReadNotepad().Replace("\r", "");
				// The report opens with the covered block, then the first covering block followed
				// by " - ".
				Assert.StartsWith("Covered block\n" + block + "\n\nCovering blocks\n" + covering[0] + " - ", report);

				// Delete on this row is expected to leave one block out of four, and covering[0]
				// must be among the removed blocks.
				Ui.ClickCell(form, "grdMulticovered", 0, "Delete");
				Ui.WaitFor(() => form.ColonneSistema.Count == 1);
				Assert.DoesNotContain(covering[0], Ui.Run(() => form.ColonneSistema.Select(b => b.InStringa).ToArray()));
			}
			finally
			{
				Ui.Close(form);
			}
		}

		[Fact]
		public void TheAnalysesStopOnAnEmptyOrInconsistentSystem()
		{
			// Ui.Start gives no blocks, so each analysis must show the message and re-enable
			// btnVerificaSistema before the next button is pressed.
			var form = Ui.Start(7, 3, 2, 3);
			try
			{
				Ui.Page(form, "rpvAdditionalTools");
				foreach (var button in new[] { "btnSystemAnalysis", "btnWeightsAnalysis", "btnSearchMultiCoveredBlocks" })
				{
					Ui.Press(form, button);
					Assert.Equal("No system blocks found.", Ui.WaitForMessage());
					Ui.WaitFor(() => Ui.Get<RadButton>(form, "btnVerificaSistema").Enabled);
				}
				// The typed block has three numbers and contains 7. Setting nudK to 4 makes it
				// inconsistent with k; setting nudK back to 3 and nudV to 6 makes it inconsistent
				// with v.
				Ui.Type(form, "grdColonneSistema", 0, "1 2 7");
				Ui.WaitFor(() => form.ColonneSistema.Count == 1);
				Ui.Run(() => Ui.Get<RadSpinEditor>(form, "nudK").Value = 4);
				Ui.Press(form, "btnWeightsAnalysis");
				Assert.Equal("Block 1 2 7 is inconsistent with k.", Ui.WaitForMessage());
				Ui.WaitFor(() => Ui.Get<RadButton>(form, "btnVerificaSistema").Enabled);
				Ui.Run(() => Ui.Get<RadSpinEditor>(form, "nudK").Value = 3);
				Ui.Run(() => Ui.Get<RadSpinEditor>(form, "nudV").Value = 6);
				Ui.Press(form, "btnSearchMultiCoveredBlocks");
				Assert.Equal("Block 1 2 7 is inconsistent with v.", Ui.WaitForMessage());
				Ui.WaitFor(() => Ui.Get<RadButton>(form, "btnVerificaSistema").Enabled);
				// After the failed check, the label reads "Cancelled...".
				Assert.Equal("Cancelled...", Ui.Text(form, "lblNrOfLeftToCheck"));
			}
			finally
			{
				Ui.Close(form);
			}
		}
	}
}

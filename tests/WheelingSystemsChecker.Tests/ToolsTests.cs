/*
 * Tests the Tools page. One search looks for coverage improvements, which replace one unlocked
 * system block with a better one; the other looks for best covering blocks to add. Checked starts
 * a form, runs the check and opens the page, because both searches need the uncovered blocks a
 * check leaves in memory and refuse to run without them. Blocks are compared as bit masks, one bit
 * per point.
 */
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace WheelingSystemsChecker.Tests
{
	public class ToolsTests
	{
		/// <summary>
		/// Three blocks of CheckTests.Fano, covering 9 of the 21 pairs and so leaving triples
		/// uncovered at t = 2.
		/// </summary>
		static readonly string[] Three = { "2 3 5", "3 4 6", "4 5 7" };

		static FormMain Checked(int v, int k, int t, int m, params string[] blocks)
		{
			var form = Ui.StartWith(v, k, t, m, blocks);
			Ui.Click(form, "btnVerificaSistema");
			Ui.Page(form, "rpvTools");
			return form;
		}

		static void Check(FormMain form, string control, bool value)
		{
			Ui.Run(() => Ui.Get<RadCheckBox>(form, control).Checked = value);
		}

		[Fact]
		public void CoverageImprovementsAreFoundAndReported()
		{
			// Fano without 1 2 4 has one uncovered triple. The search finds replacements reaching
			// zero, but without automatic replacement it only reports them and leaves the system
			// as it was.
			var form = Checked(7, 3, 2, 3, CheckTests.Fano.Skip(1).ToArray());
			try
			{
				Check(form, "chkOpenCoverageImprovementsInNotepad", true);
				Ui.Click(form, "btnSearchCoverageImprovements");
				Assert.Equal("0", Ui.Text(form, "lblNrOfBestUncovering"));
				Assert.NotEqual("0", Ui.Text(form, "lblNrOfImprovementsFound"));
				// The Notepad report opens with the best block to replace, its replacement and the
				// uncovered count after the swap.
				var report = Ui.ReadNotepad().Replace("\r", "").Split('\n');
				Assert.StartsWith("Best block to replace ", report[0]);
				Assert.StartsWith("Best replacing block ", report[1]);
				Assert.Equal("Uncovered blocks 0", report[2]);
				Assert.EndsWith(" uncovered blocks 0", report[4]);
				Assert.Equal(CheckTests.Fano.Skip(1).ToArray(), Ui.Blocks(form));
				Assert.Equal("1", Ui.Text(form, "lblNrOfUncoveredBlocks"));
			}
			finally
			{
				Ui.Close(form);
			}
		}

		[Fact]
		public void TheBestImprovementReplacesItsBlockAndSortsTheSystem()
		{
			var form = Checked(7, 3, 2, 3, CheckTests.Fano.Skip(1).ToArray());
			try
			{
				Check(form, "chkAutomaticBestBlockReplacement", true);
				Check(form, "chkSortSystemBlocksAfterBestBlockReplacement", true);
				// Index 3 sorts by descending bit mask, and the grid after its new-row line must
				// show the same order as ColonneSistema.
				Ui.Run(() => Ui.Get<RadDropDownList>(form, "ddlSystemBlocksSorting").SelectedIndex = 3);
				Ui.Click(form, "btnSearchCoverageImprovements");
				Ui.WaitFor(() => Ui.Text(form, "lblNrOfUncoveredBlocks") == "0");
				Assert.StartsWith("100", Ui.Text(form, "lblCoveragePercentage"));
				var blocks = Ui.Run(() => form.ColonneSistema.Select(c => c.Colonna).ToArray());
				Assert.Equal(6, blocks.Length);
				Assert.Equal(blocks.OrderByDescending(b => b), blocks);
				Assert.Equal(blocks.Select(b => Helper.BlockInString(b, false)), Ui.Run(() => Ui.Inner(form, "grdColonneSistema").Rows.Cast<DataGridViewRow>().Skip(1).Select(r => (string)r.Cells[0].Value).ToArray()));
				// After the replacement no uncovered blocks are kept for display.
				Assert.Empty(Ui.Run(() => form.UncoveredBlocksToSee.ToArray()));
			}
			finally
			{
				Ui.Close(form);
			}
		}

		[Fact]
		public void LoopOnRepeatsWhileItImproves()
		{
			// Two forms start the same way. One searches once; the other searches with Loop On and
			// must end with fewer uncovered blocks than a single replacement gives.
			var once = Checked(7, 3, 2, 3, Three);
			var looped = Checked(7, 3, 2, 3, Three);
			try
			{
				Check(once, "chkAutomaticBestBlockReplacement", true);
				Ui.Click(once, "btnSearchCoverageImprovements");
				Check(looped, "chkAutomaticBestBlockReplacement", true);
				Ui.Click(looped, "btnLoop");
				Assert.Equal("Loop On", Ui.Text(looped, "btnLoop"));
				Ui.Click(looped, "btnSearchCoverageImprovements");
				Assert.True(int.Parse(Ui.Text(looped, "lblNrOfUncoveredBlocks")) < int.Parse(Ui.Text(once, "lblNrOfUncoveredBlocks")));
				Ui.Click(looped, "btnLoop");
				Assert.Equal("Loop Off", Ui.Text(looped, "btnLoop"));
			}
			finally
			{
				Ui.Close(once);
				Ui.Close(looped);
			}
		}

		[Fact]
		public void CoverageImprovementsRefuseWhatTheyCannotSearch()
		{
			var form = Ui.StartWith(7, 3, 2, 3, Three);
			try
			{
				Ui.Page(form, "rpvTools");
				Ui.Press(form, "btnSearchCoverageImprovements");
				Assert.Equal("No uncovered blocks found in memory. Please check your system first.", Ui.WaitForMessage());
				Ui.Click(form, "btnVerificaSistema");
				// Only the last box starts checked, so clearing it leaves none, which the search
				// refuses.
				Ui.Run(() => Ui.Get<RadGroupBox>(form, "gbxPointsInCommonWithSystemBlocksForCoverageImprovements").Controls.OfType<CheckBox>().Last().Checked = false);
				Ui.Press(form, "btnSearchCoverageImprovements");
				Assert.Equal("Select at least one checkbox for the points in common with system blocks.", Ui.WaitForMessage());
				Ui.Run(() => Ui.Get<RadGroupBox>(form, "gbxPointsInCommonWithSystemBlocksForCoverageImprovements").Controls.OfType<CheckBox>().Last().Checked = true);
				// With every block locked nothing is left to replace.
				Ui.Menu(form, "rmiLockAll");
				Ui.WaitFor(() => form.ColonneSistema.All(c => c.Bloccata));
				Ui.Press(form, "btnSearchCoverageImprovements");
				Assert.Equal("No unlocked system blocks found to analyze.", Ui.WaitForMessage());
				Ui.WaitFor(() => Ui.Get<RadButton>(form, "btnVerificaSistema").Enabled);
			}
			finally
			{
				Ui.Close(form);
			}
		}

		[Fact]
		public void CoverageImprovementsWorkWithVAbove31()
		{
			// v = 33 with m = 2: of C(33,2) = 528 pairs, 1 2 3 and 1 2 4 cover five (12, 13, 23,
			// 14, 24), leaving 523. Replacing either block by one disjoint from the other covers
			// six, leaving 522.
			var form = Checked(33, 3, 2, 2, "1 2 3", "1 2 4");
			try
			{
				Assert.Equal("523", Ui.Text(form, "lblNrOfUncoveredBlocks"));
				Check(form, "chkAutomaticBestBlockReplacement", true);
				Ui.Click(form, "btnSearchCoverageImprovements");
				Assert.Equal("522", Ui.Text(form, "lblNrOfBestUncovering"));
				Assert.Equal("522", Ui.Text(form, "lblNrOfUncoveredBlocks"));
				Assert.Equal(522, Ui.Run(() => form.UncoveredBlocks64.Length));
				// Changing v drops the uncovered blocks in memory, so the next search is refused.
				Ui.Run(() => Ui.Get<RadSpinEditor>(form, "nudV").Value = 7);
				Ui.Press(form, "btnSearchCoverageImprovements");
				Assert.Equal("No uncovered blocks found in memory. Please check your system first.", Ui.WaitForMessage());
			}
			finally
			{
				Ui.Close(form);
			}
		}

		[Fact]
		public void BestCoveringBlocksAreListedAndAdded()
		{
			var form = Checked(7, 3, 2, 3, Three);
			try
			{
				Ui.Click(form, "btnSearchBestCoveringBlocks");
				// The top three candidates each cover 6; they are sorted by text here so the
				// comparison does not depend on the order among equal covers.
				var best = Ui.Run(() => form.BestCoveringBlocks.Take(3).Select(b => b.InStringa + ":" + b.Copre).OrderBy(s => s).ToArray());
				Assert.Equal(new[] { "1 2 6:6", "1 2 7:6", "1 6 7:6" }, best);
				Assert.Equal("6", Ui.Run(() => Ui.Inner(form, "grdBestCoveringBlocks").Rows[0].Cells["Copre"].Value));
				var first = Ui.Run(() => form.BestCoveringBlocks[0].InStringa);
				// An added best block goes to the top of the system.
				Ui.ClickCell(form, "grdBestCoveringBlocks", 0, "AddBlock");
				Ui.WaitFor(() => form.ColonneSistema.Count == 4);
				Assert.Equal(first, Ui.Run(() => form.ColonneSistema[0].InStringa));

				Ui.Run(() => Ui.Get<RadRadioButton>(form, "rdbWithinUncoveredBlocks").IsChecked = true);
				Ui.Click(form, "btnSearchBestCoveringBlocks");
				best = Ui.Run(() => form.BestCoveringBlocks.Take(3).Select(b => b.InStringa + ":" + b.Copre).OrderBy(s => s).ToArray());
				Assert.Equal(new[] { "1 2 6:6", "1 2 7:6", "1 6 7:6" }, best);

				Ui.Run(() => Ui.Get<RadRadioButton>(form, "rdbWithinKCombinations").IsChecked = true);
				// Back among all k-combinations with the first points-in-common box cleared, no
				// candidate may be disjoint from any system block, so its bitwise AND with each
				// must be non-zero.
				Ui.Run(() => Ui.Get<RadGroupBox>(form, "gbxPointsInCommonWithSystemBlocks").Controls.OfType<CheckBox>().First().Checked = false);
				Ui.Click(form, "btnSearchBestCoveringBlocks");
				var system = Ui.Run(() => form.ColonneSistema.Select(c => c.Colonna).ToArray());
				var found = Ui.Run(() => form.BestCoveringBlocks.Select(b => b.Colonna).ToArray());
				Assert.NotEmpty(found);
				Assert.All(found, b => Assert.All(system, s => Assert.NotEqual(0, b & s)));
			}
			finally
			{
				Ui.Close(form);
			}
		}

		[Fact]
		public void BestCoveringBlocksNeedACheckAndWorkWithVAbove31()
		{
			var form = Ui.StartWith(33, 3, 2, 2, "1 2 3", "1 2 4");
			try
			{
				Ui.Page(form, "rpvTools");
				// Before a check the within-uncovered option is disabled and the search is
				// refused.
				Assert.False(Ui.Run(() => Ui.Get<RadRadioButton>(form, "rdbWithinUncoveredBlocks").Enabled));
				Ui.Press(form, "btnSearchBestCoveringBlocks");
				Assert.Equal("No uncovered blocks found in memory. Please check your system first.", Ui.WaitForMessage());
				Ui.WaitFor(() => Ui.Get<RadButton>(form, "btnVerificaSistema").Enabled);
				Ui.Click(form, "btnVerificaSistema");
				Ui.Page(form, "rpvTools");
				Ui.Click(form, "btnSearchBestCoveringBlocks");
				// Here the best block covers 3 uncovered pairs, all three pairs of its own points.
				Assert.Equal(3, Ui.Run(() => form.BestCoveringBlocks[0].Copre));
				Ui.Run(() => Ui.Get<RadSpinEditor>(form, "nudV").Value = 7);
				Ui.Press(form, "btnSearchBestCoveringBlocks");
				Assert.Equal("No uncovered blocks found in memory. Please check your system first.", Ui.WaitForMessage());
			}
			finally
			{
				Ui.Close(form);
			}
		}
	}
}

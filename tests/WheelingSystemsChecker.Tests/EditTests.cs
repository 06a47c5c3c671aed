/*
 * Exercises editing of the system blocks in grdColonneSistema: typing, in-place edits, locks,
 * deletion, the clipboard and sorting. Grid row 0 is the new-row line, so grid row i shows
 * ColonneSistema[i - 1]. Any accepted edit clears SistemaSalvato. A refused block raises a
 * message, so those typings are posted and the message is read with WaitForMessage.
 */
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace WheelingSystemsChecker.Tests
{
	public class EditTests
	{

		[Fact]
		public void ATypedBlockGoesOnTopAndTheCountFollows()
		{
			var form = Ui.StartWith(10, 5, 3, 5, "1 2 3 4 5");
			try
			{
				// Typing into the new-row line puts the block at the top, not the bottom.
				Ui.Type(form, "grdColonneSistema", 0, "6 7 8 9 10");
				Ui.WaitFor(() => form.ColonneSistema.Count == 2);
				Assert.Equal(new[] { "6 7 8 9 10", "1 2 3 4 5" }, Ui.Blocks(form));
				Assert.Equal("2", Ui.Text(form, "lblNrOfBlocks"));
				Assert.False(form.SistemaSalvato);
			}
			finally
			{
				Ui.Close(form);
			}
		}

		[Fact]
		public void ANewBlockThatBreaksTheRulesIsRefused()
		{
			var form = Ui.StartWith(10, 5, 3, 5, "1 2 3 4 5");
			try
			{
				// Three points break k = 5 and point 11 breaks v = 10; both are refused with a
				// message which, unlike the check's messages, has no final period.
				Ui.Post(() => Ui.Type(form, "grdColonneSistema", 0, "1 2 3"));
				Assert.Equal("Block 1 2 3 is inconsistent with k", Ui.WaitForMessage());
				Ui.Post(() => Ui.Type(form, "grdColonneSistema", 0, "1 2 3 4 11"));
				Assert.Equal("Block 1 2 3 4 11 is inconsistent with v", Ui.WaitForMessage());

				// Values above 63 and non-numbers are refused through the new row's ErrorText
				// instead of a message; 63 is the top point accepted.
				var newRow = Ui.Run(() => Ui.Get<RadGridView>(form, "grdColonneSistema").MasterView.TableAddNewRow);
				Ui.Type(form, "grdColonneSistema", 0, "1 2 3 4 64");
				Assert.Equal("Only positive integer numbers are allowed (1 to 63)", Ui.Run(() => newRow.ErrorText));
				Ui.Type(form, "grdColonneSistema", 0, "1 2 x 4 5");
				Assert.NotEqual("", Ui.Run(() => newRow.ErrorText));
				// None of the refused typings reached the system.
				Assert.Equal(new[] { "1 2 3 4 5" }, Ui.Blocks(form));
			}
			finally
			{
				Ui.Close(form);
			}
		}

		[Fact]
		public void ABlockEditedInPlaceChangesOrIsRefused()
		{
			var form = Ui.StartWith(10, 5, 3, 5, "1 2 3 4 5");
			try
			{
				Ui.Run(() => form.SistemaSalvato = true);
				// An edit is stored with its points in ascending order, so 5 4 3 2 10 becomes 2 3
				// 4 5 10, and the system is marked unsaved again.
				Ui.Type(form, "grdColonneSistema", 1, "5 4 3 2 10");
				Ui.WaitFor(() => form.ColonneSistema[0].InStringa == "2 3 4 5 10");
				Assert.False(form.SistemaSalvato);

				Ui.Post(() => Ui.Type(form, "grdColonneSistema", 1, "1 2"));
				Assert.Equal("Block 1 2 is inconsistent with k", Ui.WaitForMessage());
				// DoEvents runs pending UI work first, so the comparison sees the grid's final
				// state.
				Ui.Run(() => Application.DoEvents());
				Assert.Equal(new[] { "2 3 4 5 10" }, Ui.Blocks(form));
			}
			finally
			{
				Ui.Close(form);
			}
		}

		[Fact]
		public void BlocksLockAndUnlockOneByOneOrFromTheEditMenu()
		{
			var form = Ui.StartWith(10, 5, 3, 5, "1 2 3 4 5", "2 3 4 5 6", "3 4 5 6 7");
			try
			{
				// Grid row 2 is ColonneSistema[1]; its BloccaSblocca cell toggles the lock, which
				// the Bloccata column also shows.
				Ui.ClickCell(form, "grdColonneSistema", 2, "BloccaSblocca");
				Ui.WaitFor(() => form.ColonneSistema[1].Bloccata);
				Assert.Equal(true, Ui.Run(() => Ui.Inner(form, "grdColonneSistema").Rows[2].Cells["Bloccata"].Value));
				Ui.ClickCell(form, "grdColonneSistema", 2, "BloccaSblocca");
				Ui.WaitFor(() => !form.ColonneSistema[1].Bloccata);

				Ui.Menu(form, "rmiLockAll");
				Ui.WaitFor(() => form.ColonneSistema.All(c => c.Bloccata));
				Ui.Menu(form, "rmiUnlockAll");
				Ui.WaitFor(() => form.ColonneSistema.All(c => !c.Bloccata));
				// Lock Selected and Unlock Selected touch only the selected rows; after both, only
				// the third block stays locked.
				Ui.Select(form, "grdColonneSistema", b => ((ColonnaSistemaInfo)b).InStringa != "2 3 4 5 6");
				Ui.Menu(form, "rmiLockSelected");
				Ui.WaitFor(() => form.ColonneSistema.Count(c => c.Bloccata) == 2 && !form.ColonneSistema[1].Bloccata);
				Ui.Select(form, "grdColonneSistema", b => ((ColonnaSistemaInfo)b).InStringa == "1 2 3 4 5");
				Ui.Menu(form, "rmiUnlockSelected");
				Ui.WaitFor(() => form.ColonneSistema.Count(c => c.Bloccata) == 1 && form.ColonneSistema[2].Bloccata);
			}
			finally
			{
				Ui.Close(form);
			}
		}

		[Fact]
		public void SelectedBlocksAreDeletedByTheKeyOrTheMenu()
		{
			var form = Ui.StartWith(10, 5, 3, 5, "1 2 3 4 5", "2 3 4 5 6", "3 4 5 6 7");
			try
			{
				Ui.Select(form, "grdColonneSistema", b => ((ColonnaSistemaInfo)b).InStringa == "2 3 4 5 6");
				Ui.Key(form, "grdColonneSistema", Keys.Delete);
				Ui.WaitFor(() => form.ColonneSistema.Count == 2);
				Assert.Equal(new[] { "1 2 3 4 5", "3 4 5 6 7" }, Ui.Blocks(form));

				Ui.Menu(form, "rmiSelectAll");
				Ui.WaitFor(() => Ui.Get<RadGridView>(form, "grdColonneSistema").SelectedRows.Count == 2);
				Ui.Menu(form, "rmiDeselectAll");
				Ui.WaitFor(() => Ui.Get<RadGridView>(form, "grdColonneSistema").SelectedRows.Count == 0);
				Ui.Menu(form, "rmiSelectAll");
				Ui.Menu(form, "rmiDelete");
				Ui.WaitFor(() => form.ColonneSistema.Count == 0);
				Assert.Equal("0", Ui.Text(form, "lblNrOfBlocks"));
			}
			finally
			{
				Ui.Close(form);
			}
		}

		[Fact]
		public void CopyCutAndPasteGoThroughTheClipboard()
		{
			var form = Ui.StartWith(10, 5, 3, 5, "1 2 3 4 5", "2 3 4 5 6");
			try
			{
				Ui.Select(form, "grdColonneSistema", b => ((ColonnaSistemaInfo)b).InStringa == "2 3 4 5 6");
				Ui.Menu(form, "rmiCopy");
				// The copied text may end in either line ending.
				Ui.WaitFor(() => Clipboard.GetText() == "2 3 4 5 6\r\n" || Clipboard.GetText() == "2 3 4 5 6\n");
				Ui.Select(form, "grdColonneSistema", b => ((ColonnaSistemaInfo)b).InStringa == "1 2 3 4 5");
				Ui.Menu(form, "rmiCut");
				Ui.WaitFor(() => form.ColonneSistema.Count == 1);
				Assert.StartsWith("1 2 3 4 5", Ui.Run(() => Clipboard.GetText()));

				// Two lines are pasted, but 2 3 4 5 6 is already present, so only 6 7 8 9 10 is
				// added, at the top, and the count goes from 1 to 2.
				Ui.Run(() => Clipboard.SetText("6 7 8 9 10\n2 3 4 5 6\n"));
				Ui.Menu(form, "rmiPaste");
				Ui.WaitFor(() => form.ColonneSistema.Count == 2);
				Assert.Equal(new[] { "6 7 8 9 10", "2 3 4 5 6" }, Ui.Blocks(form));
			}
			finally
			{
				Ui.Close(form);
			}
		}

		[Fact]
		public void TheSortButtonsSortAndDropDuplicates()
		{
			// Sort123 and Sort321 follow the numeric order of the blocks' bit masks, one bit per
			// point (1 2 3 4 5 = 31, 2 3 4 5 6 = 62, 1 2 3 4 10 = 527), and drop the repeated
			// block. SortAbc and SortZyx follow text order, where 1 2 3 4 10 comes before 1 2 3 4
			// 5.
			var form = Ui.StartWith(10, 5, 3, 5, "1 2 3 4 10", "2 3 4 5 6", "1 2 3 4 10", "1 2 3 4 5");
			try
			{
				Ui.Click(form, "btnSort123");
				Ui.WaitFor(() => form.ColonneSistema.Count == 3);
				Assert.Equal(new[] { "1 2 3 4 5", "2 3 4 5 6", "1 2 3 4 10" }, Ui.Blocks(form));
				Ui.Click(form, "btnSort321");
				Ui.WaitFor(() => form.ColonneSistema[0].InStringa == "1 2 3 4 10");
				Assert.Equal(new[] { "1 2 3 4 10", "2 3 4 5 6", "1 2 3 4 5" }, Ui.Blocks(form));
				Ui.Click(form, "btnSortAbc");
				Ui.WaitFor(() => form.ColonneSistema[0].InStringa == "1 2 3 4 10");
				Assert.Equal(new[] { "1 2 3 4 10", "1 2 3 4 5", "2 3 4 5 6" }, Ui.Blocks(form));
				Ui.Click(form, "btnSortZyx");
				Ui.WaitFor(() => form.ColonneSistema[0].InStringa == "2 3 4 5 6");
				Assert.Equal(new[] { "2 3 4 5 6", "1 2 3 4 5", "1 2 3 4 10" }, Ui.Blocks(form));
			}
			finally
			{
				Ui.Close(form);
			}
		}
	}
}

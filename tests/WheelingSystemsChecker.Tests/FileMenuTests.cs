/*
 * Covers the File menu: saving and reopening systems in the binary .wws format and as text,
 * loading columnar files, saving uncovered blocks, and the prompt for unsaved changes. Every file
 * gets a fresh name under Ui.Home, and dialogs are answered through Ui.AnswerFileDialog. Each load
 * is awaited until the check button is enabled again and SistemaSalvato is set.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace WheelingSystemsChecker.Tests
{
	public class FileMenuTests
	{
		static string NewFile(string extension)
		{
			return Path.Combine(Ui.Home, System.Guid.NewGuid().ToString("N") + extension);
		}

		static void Open(FormMain form, string menuItem, string file)
		{
			Ui.Menu(form, menuItem);
			Ui.AnswerFileDialog(Ui.Get<OpenFileDialog>(form, "ofdOpenSystem"), file);
			Ui.WaitFor(() => Ui.Get<RadButton>(form, "btnVerificaSistema").Enabled && form.SistemaSalvato);
		}

		[Fact]
		public void ASystemSavedAsWwsComesBackWithItsParametersAndLocks()
		{
			var form = Ui.StartWith(10, 5, 3, 5, "1 2 3 4 5", "2 3 4 5 6");
			var file = NewFile(".wws");
			try
			{
				// Grid row 2 is the second block, so only 2 3 4 5 6 is saved locked.
				Ui.ClickCell(form, "grdColonneSistema", 2, "BloccaSblocca");
				Ui.Menu(form, "rmiSalvaSistemaConNome");
				Ui.AnswerFileDialog(Ui.Get<SaveFileDialog>(form, "svfSaveSystem"), file);
				Ui.WaitFor(() => form.SistemaSalvato);
				// After a save the title ends with the file's path.
				Assert.EndsWith(" - " + file, Ui.Run(() => form.Text));

				Ui.Menu(form, "rmiNuovo");
				Ui.WaitFor(() => form.ColonneSistema.Count == 0);
				// v is changed before reopening so the 10 read back must come from the file, and
				// C(10,5) = 252 follows it.
				Ui.Run(() => Ui.Get<RadSpinEditor>(form, "nudV").Value = 20);
				Open(form, "rmiApriSistema", file);
				Assert.Equal(new[] { "1 2 3 4 5", "2 3 4 5 6" }, Ui.Blocks(form));
				Assert.Equal(new[] { false, true }, Ui.Run(() => form.ColonneSistema.Select(c => c.Bloccata).ToArray()));
				Assert.Equal(10, Ui.Run(() => Ui.Get<RadSpinEditor>(form, "nudV").Value));
				Assert.Equal("252", Ui.Text(form, "lblCombinazioniIntegraliK"));
			}
			finally
			{
				Ui.Close(form);
			}
		}

		[Fact]
		public void ASystemFileFromElsewhereOpensOnlyWithASystemInIt()
		{
			var form = Ui.Start(10, 5, 3, 5);
			var corrupt = NewFile(".wws");
			var foreign = NewFile(".wws");
			var system = NewFile(".wws");
			// A file that does not deserialize: after the error message, opening it with
			// FileShare.None succeeds only if the form no longer holds it open.
			File.WriteAllBytes(corrupt, new byte[] { 0, 1, 0, 0, 0, 255, 255, 255, 255, 1, 0, 0, 0, 0, 0, 0, 0, 12, 2 });
			using (var stream = File.Create(foreign))
				new BinaryFormatter().Serialize(stream, new ArrayList { "1 2 3 4 5" });
			// These blocks carry bit 63, the sign bit of a long. BlockInString must return within
			// ten seconds for such a value, and the blocks read back with point 64 beside points 1
			// and 2.
			var top = 1L << 63;
			using (var stream = File.Create(system))
				new BinaryFormatter().Serialize(stream, new SistemaInfo(new VktmInfo(63, 2, 2, 2), new BindingList<ColonnaSistemaInfo> { new ColonnaSistemaInfo(Guid.NewGuid(), 1 | top, false), new ColonnaSistemaInfo(Guid.NewGuid(), 2 | top, false) }));
			try
			{
				Ui.Menu(form, "rmiApriSistema");
				Ui.AnswerFileDialog(Ui.Get<OpenFileDialog>(form, "ofdOpenSystem"), corrupt);
				Ui.WaitForMessage();
				File.Open(corrupt, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();

				Ui.Menu(form, "rmiApriSistema");
				Ui.AnswerFileDialog(Ui.Get<OpenFileDialog>(form, "ofdOpenSystem"), foreign);
				Assert.Contains("System.Collections.ArrayList", Ui.WaitForMessage());
				Ui.WaitFor(() => Ui.Get<RadButton>(form, "btnVerificaSistema").Enabled);
				Assert.Empty(Ui.Blocks(form));

				Assert.True(Task.Run(() => Helper.BlockInString(top, false)).Wait(10000));
				Open(form, "rmiApriSistema", system);
				Assert.Equal(new[] { "1 64", "2 64" }, Ui.Blocks(form));
				Ui.Page(form, "rpvAdditionalTools");
				Ui.Click(form, "btnSystemAnalysis");
				// The system analysis report, opened in Notepad, also lists point 64.
				Assert.Contains("1 64 ", Ui.ReadNotepad());
			}
			finally
			{
				Ui.Close(form);
			}
		}

		[Fact]
		public void ATextSystemOpensWithoutItsJunkAndSavesToItsOwnFile()
		{
			var form = Ui.Start(10, 5, 3, 5);
			var file = NewFile(".txt");
			// The junk and empty lines are skipped on load; saving writes the blocks, the typed
			// one first, back to the same text file.
			File.WriteAllText(file, "1 2 3 4 5\nnot a block\n\n6 7 8 9 10\n");
			try
			{
				Open(form, "rmiApriSistema", file);
				Assert.Equal(new[] { "1 2 3 4 5", "6 7 8 9 10" }, Ui.Blocks(form));
				Ui.Type(form, "grdColonneSistema", 0, "2 3 4 5 6");
				Ui.Menu(form, "rmiSalvaSistema");
				Ui.WaitFor(() => form.SistemaSalvato);
				Assert.Equal(new[] { "2 3 4 5 6", "1 2 3 4 5", "6 7 8 9 10" }, File.ReadAllLines(file));
			}
			finally
			{
				Ui.Close(form);
			}
		}

		[Fact]
		public void UnsavedChangesAreOfferedForSavingBeforeNewOpenAndExit()
		{
			var form = Ui.StartWith(10, 5, 3, 5, "1 2 3 4 5");
			var file = NewFile(".txt");
			try
			{
				// Answering Yes to the save prompt opens the save dialog and writes the old system
				// before clearing it. Answering No before Open or Exit discards the typed block,
				// so the file keeps 1 2 3 4 5.
				Ui.Menu(form, "rmiNuovo");
				Assert.Equal("Do you want to save system changes?", Ui.WaitForMessage("Yes"));
				Ui.AnswerFileDialog(Ui.Get<SaveFileDialog>(form, "svfSaveSystem"), file);
				Ui.WaitFor(() => form.ColonneSistema.Count == 0 && form.SistemaSalvato);
				Assert.Equal(new[] { "1 2 3 4 5" }, File.ReadAllLines(file));

				Ui.Type(form, "grdColonneSistema", 0, "2 3 4 5 6");
				Ui.Menu(form, "rmiApriSistema");
				Assert.Equal("Do you want to save system changes?", Ui.WaitForMessage("No"));
				Ui.AnswerFileDialog(Ui.Get<OpenFileDialog>(form, "ofdOpenSystem"), file);
				Ui.WaitFor(() => form.ColonneSistema.Count == 1 && form.ColonneSistema[0].InStringa == "1 2 3 4 5");

				Ui.Type(form, "grdColonneSistema", 0, "2 3 4 5 6");
				Ui.Menu(form, "rmiEsci");
				Assert.Equal("Do you want to save system changes?", Ui.WaitForMessage("No"));
				Ui.WaitFor(() => !form.Visible);
				Assert.Equal(new[] { "1 2 3 4 5" }, File.ReadAllLines(file));
			}
			finally
			{
				Ui.Close(form);
			}
		}

		[Fact]
		public void ColumnarFilesLoadAndTakeTheUncoveredBlocks()
		{
			var form = Ui.Start(7, 3, 2, 3);
			var columnar = NewFile(".txt");
			var uncovered = NewFile(".txt");
			// Six of the seven blocks of CheckTests.Fano; the missing one is 1 3 7.
			File.WriteAllText(columnar, "1 2 4\n2 3 5\n3 4 6\n4 5 7\n1 5 6\n2 6 7\n");
			try
			{
				Ui.Menu(form, "rmiSalvaColonneScoperteSuFileColonnare");
				// Before any check there is nothing to save.
				Assert.Equal("No uncovered blocks found in memory. Please check your system first.", Ui.WaitForMessage());

				Open(form, "rmiCaricaFileColonnare", columnar);
				Assert.Equal(6, Ui.Run(() => form.ColonneSistema.Count));
				Ui.Click(form, "btnVerificaSistema");
				Ui.Menu(form, "rmiSalvaColonneScoperteSuFileColonnareConNome");
				Ui.AnswerFileDialog(Ui.Get<SaveFileDialog>(form, "svfSaveSystem"), uncovered);
				Ui.WaitFor(() => File.Exists(uncovered));
				var lines = File.ReadAllLines(uncovered);
				// One line per uncovered block, here the single triple 1 3 7, written with
				// zero-padded numbers.
				Assert.Equal(Ui.Text(form, "lblNrOfUncoveredBlocks"), lines.Length.ToString());
				Assert.Contains("01 03 07", lines);

				File.Delete(uncovered);
				// Save without As reuses the last path and rewrites the same lines.
				Ui.Menu(form, "rmiSalvaColonneScoperteSuFileColonnare");
				Ui.WaitFor(() => File.Exists(uncovered));
				Assert.Equal(lines, File.ReadAllLines(uncovered));
			}
			finally
			{
				Ui.Close(form);
			}
		}
	}
}

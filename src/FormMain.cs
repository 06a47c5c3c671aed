/*
 * Runs the main window of a covering-system checker. The user sets v, k, t and m, edits a list of
 * system blocks, and starts long jobs that test or improve how well those blocks cover the
 * m-number combinations. A block is a bit mask in which number y is bit y-1, as the numerical
 * distribution in SystemAnalysis shows. Each job follows the same pattern: a click handler
 * disables the form and starts a stopwatch, then awaits an async method whose work runs in
 * Task.Run. The workers share InPausa and _cts, and they report progress through Progress objects
 * created on the UI thread. Each algorithm has two copies, one using int masks when v is at most
 * 31 and one using long masks for larger v.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using CustomEnums;

namespace WheelingSystemsChecker
{
	public partial class FormMain : RadForm
	{
		/// <summary>
		/// Delegate signatures that match the public rebinding and list-editing methods further
		/// down, so that those methods can be passed to Control.Invoke from worker code.
		/// </summary>
		public delegate void GrdBestCoveringBlocksChangeDataSourceDelegate();
		public delegate void GrdColonneSistemaChangeDataSourceDelegate();
		public delegate void GrdMulticoveredChangeDataSourceDelegate();
		public delegate void GrdMulticoveredRowSelectionDelegate(int rowIndex, int blockIndex);
		public delegate void ColonneSistemaRemoveElementDelegate(ColonnaSistemaInfo systemBlock);
		public delegate void ColonneSistemaAddElementDelegate(ColonnaSistemaInfo systemBlock);

		/// <summary>
		/// This is the highest number a block may contain, and it equals the nudV maximum in the
		/// designer. The top number uses bit 62, so long masks never reach the sign bit. Normalize
		/// also uses this value as its default limit.
		/// </summary>
		const int MAX_ALLOWED_NUMBER = 63;

		/// <summary>
		/// The Filename setter raises this event. FormMain_Load subscribes FormMain_FilenameChanged
		/// to it so the window title follows the current file.
		/// </summary>
		public event Action FilenameChanged;
		public FormPreferences FrmPreferences { get; set; }
		public FormAbout FrmAbout { get; set; }
		/// <summary>
		/// While Loading is true, the spinner ValueChanged handlers skip InizializzaElementi and
		/// the checkbox rebuilds. This lets form load and .wws loading set all four spinners before
		/// recomputing once.
		/// </summary>
		public bool Loading { get; set; }
		/// <summary>
		/// Loop is toggled by btnLoop. CoverageImprovements reads it live at the end of every pass
		/// to decide whether to run another pass, so switching it off mid-run stops after the
		/// current pass.
		/// </summary>
		public bool Loop { get; set; }
		/// <summary>
		/// Vktm holds the working parameters. InizializzaElementi copies the spinner values into
		/// it, and loading a .wws file replaces it with the saved one.
		/// </summary>
		public VktmInfo Vktm { get; set; }
		/// <summary>
		/// Every worker loop polls InPausa and sleeps 500 ms while it is true, so a pause takes
		/// effect within one inner step plus up to half a second.
		/// </summary>
		public bool InPausa { get; set; }
		public TipoOrdinamentoEnum TipoOrdinamento { get; set; }
		/// <summary>
		/// These are the system blocks shown in grdColonneSistema. Several features replace the
		/// list with a new BindingList. Each replacement must be followed by BindSystemBlocks, or
		/// by the same three steps done inline, so that ListChanged is attached again and the grid
		/// rebinds.
		/// </summary>
		public BindingList<ColonnaSistemaInfo> ColonneSistema { get; set; }
		/// <summary>
		/// UncoveredBlocksToSee is only the subset of uncovered blocks shown in the grid. The full
		/// result stays in UncoveredBlocks32 or UncoveredBlocks64.
		/// </summary>
		public BindingList<ColonnaBaseInfo> UncoveredBlocksToSee { get; set; }
		public BindingList<ColonnaAnalisiInfo> AnalysisBlocks { get; set; }
		/// <summary>
		/// ColonneIntegraliM is C(v, m), the number of m-combinations. It is the denominator of the
		/// coverage percentage and the size a cached list must reach to count as complete. With the
		/// designer defaults v = 10 and m = 5 it is 252.
		/// </summary>
		public long ColonneIntegraliM { get; set; }
		/// <summary>
		/// ColonneIntegrali32 and ColonneIntegrali64 cache every m-combination so repeated checks
		/// skip regeneration. They are cleared whenever v, k or m changes. The streaming parallel
		/// check also uses them as a chunk buffer and empties them afterwards.
		/// </summary>
		public List<int> ColonneIntegrali32 { get; set; }
		public List<long> ColonneIntegrali64 { get; set; }
		/// <summary>
		/// These hold the complete uncovered set from the last check or the last automatic
		/// replacement. Only the array that matches v (32-bit for v up to 31) is meaningful.
		/// Coverage improvement, best-block search and saving uncovered blocks all refuse to run
		/// when it is empty.
		/// </summary>
		public int[] UncoveredBlocks32 { get; set; }
		public long[] UncoveredBlocks64 { get; set; }
        /// <summary>
        /// These are the data sources that GrdMulticoveredChangeDataSource and
        /// GrdBestCoveringBlocksChangeDataSource bind when called through Invoke.
        /// </summary>
        public List<ColonnaCopertaInfo> CoveredBlocks { get; set; }
        public List<ColonnaACoperturaInfo> BestCoveringBlocks { get; set; }

        /// <summary>
        /// This is the base of the per-block weight in SystemAnalysis and WeightsAnalysis. Each
        /// other block that shares y numbers adds WEIGHT to the power y. Higher overlaps therefore
        /// dominate: a share of 2 adds about 39.48, while a share of 0 adds 1.
        /// </summary>
        const double WEIGHT = 6.2831853072;
		const string PROGRAM_NAME = "Wheeling Systems Checker";
		const string PROGRAM_EXTENSION = ".wws";
		const string TEXT_EXTENSION = ".txt";
		/// <summary>
		/// InitializeMaxBlocksInMemory switches between these two strings of the same length so
		/// that the first-run message blinks.
		/// </summary>
		const string FIRST_RUN_MESSAGE = "  First run, please wait...  ";
		const string FIRST_RUN_ALT_MESSAGE = "                                       ";
		const string WORKING_ON_IT = "working on it...";
		const string PAUSED = "paused...";
		const string CANCELLED = "Cancelled...";
		/// <summary>
		/// The extension of the chosen file, not the filter, decides the format. LoadSystem and
		/// SalvaSistema both test for .wws and .txt.
		/// </summary>
		const string SYSTEM_FILTERS = "Wheeling Systems Checker file (*.txt,*.wws)|*.txt;*.wws|Wheeling Systems Checker text file (*.txt)|*.txt|Wheeling Systems Checker system file (*.wws)|*.wws|All files|*.*";
		const string TEXT_FILTER = "Wheeling Systems Checker text file (*.txt)|*.txt";
		const string SAVE_SYSTEM_QUESTION = "Do you want to save system changes?";
		/// <summary>
		/// The {0} placeholder receives the offending block's InStringa text.
		/// </summary>
		const string BLOCK_INCONSISTENT_WITH_K = "Block {0} is inconsistent with k.";
		const string BLOCK_INCONSISTENT_WITH_V = "Block {0} is inconsistent with v.";
        const string TOO_MANY_UNCOVERED_BLOCKS_TO_STORE = "Too many uncovered blocks to store.";
        const string TOO_MANY_BLOCKS_TO_STORE = "Too many blocks to store.";
        const string NO_UNCOVERED_BLOCKS_FOUND_IN_MEMORY = "No uncovered blocks found in memory. Please check your system first.";
		const string SELECT_CHECKBOX_FOR_COVERAGE_IMPROVEMENT = "Select at least one checkbox for the points in common with system blocks.";
        const string NO_UNLOCKED_SYSTEM_BLOCKS_FOUND = "No unlocked system blocks found to analyze.";
        const string MESSAGE_BOX_ERROR_CAPTION = "Error";
        const string MESSAGE_BOX_WARNING_CAPTION = "Warning";
		const string NO_SYSTEM_BLOCKS_FOUND = "No system blocks found.";
        const string TOO_MUCH_MEMORY_REQUIRED = "Sorry, this task requires too much memory to run properly.";

        /// <summary>
        /// _filename backs the Filename property. _uncoveredBlocksFilename remembers where
        /// uncovered blocks were last saved, so a plain save reuses that path without asking.
        /// </summary>
        string _filename;
        string _uncoveredBlocksFilename;
        /// <summary>
        /// _sistemaSalvato backs SistemaSalvato. It becomes false on any ColonneSistema list
        /// change, lock toggle or cell edit.
        /// </summary>
        bool _sistemaSalvato;
        /// <summary>
        /// Every job replaces _cts with a new source. The cancel and pause buttons act on whichever
        /// source is current.
        /// </summary>
        CancellationTokenSource _cts;
		/// <summary>
		/// _baseBlock32, _baseBlock64 and the two covered-block arrays are filled at the start of
		/// CoverageImprovements and reused for each system block in every pass.
		/// </summary>
		int _baseBlock32;
        int[] _blocksCoveredByBaseBlock32;
        long _baseBlock64;
        long[] _blocksCoveredByBaseBlock64;

        /// <summary>
        /// Filename holds the path of the current system file, or is empty for a new system.
        /// Setting it fires FilenameChanged, even when the value does not change.
        /// </summary>
        public string Filename
		{
			get { return _filename; }
			set
			{
				_filename = value;
				FilenameChanged?.Invoke();
			}
		}
		/// <summary>
		/// SistemaSalvato is the plain flag the close, New and Open handlers consult before asking
		/// whether to save.
		/// </summary>
		public bool SistemaSalvato
		{
			get { return _sistemaSalvato; }
			set { _sistemaSalvato = value; }
		}

		/// <summary>
		/// The constructor builds the designer controls, applies the theme saved in settings and
		/// prepares the bit-count tables.
		/// </summary>
		public FormMain()
		{
			InitializeComponent();

            string themeName;

            // Only the three theme names listed here change the application theme. Any other saved
            // value leaves the default.
            switch (Properties.Settings.Default.ThemeName)
            {
                case "Office2007Silver":
                    themeName = new Office2007SilverTheme().ThemeName;
                    ThemeResolutionService.ApplicationThemeName = themeName;
                    break;
                case "Office2007Black":
                    themeName = new Office2007BlackTheme().ThemeName;
                    ThemeResolutionService.ApplicationThemeName = themeName;
                    break;
                case "VistaAero":
                    ThemeResolutionService.ApplicationThemeName = "VistaAero";
                    break;
                default:
                    break;
            }

			this.Text = Application.ProductName;
			// InitializeBitCounts is called once here, before any job can call the Precomputed
			// bit-count methods.
			BitUtilities.InitializeBitCounts();
		}

		/// <summary>
		/// On load, the form copies settings into Global, creates the lists the spinner handlers
		/// touch, restores v, k, t and m, builds the dynamic checkboxes, and on first run measures
		/// how many blocks fit in memory.
		/// </summary>
		private void FormMain_Load(object sender, EventArgs e)
		{
			Global.ZeroPrefix = Properties.Settings.Default.ZeroPrefix;
            Global.CheckInconsistentBlocks = Properties.Settings.Default.CheckInconsistentBlocks;
            Global.UseParallel = Properties.Settings.Default.UseParallel;
            Global.MaxAllowedNumber = MAX_ALLOWED_NUMBER;
            Global.AzioneMenuFile = AzioneMenuFileEnum.NonDefinita;
            Global.MaxUncoveredBlocksToSee = Properties.Settings.Default.MaxUncoveredBlocksToSee;

            // The system list is created and bound before the spinners are set, because
            // InizializzaElementi and the checkbox builders run afterwards and expect the form
            // state to exist.
            ColonneSistema = new BindingList<ColonnaSistemaInfo>();
			BindSystemBlocks();
            UncoveredBlocksToSee = new BindingList<ColonnaBaseInfo>();
            grdUncoveredBlocks.DataSource = UncoveredBlocksToSee;
            // Both caches must exist before the spinner values are assigned. The V, K and M
            // ValueChanged handlers call Clear on them even while Loading is true.
            ColonneIntegrali64 = new List<long>();
            ColonneIntegrali32 = new List<int>();
            FilenameChanged += FormMain_FilenameChanged;
            FrmPreferences = new FormPreferences();
            FrmPreferences.Deactivate += new EventHandler(FrmPreferences_Deactivate);
            FrmAbout = new FormAbout();

			rmiNuovo.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.N));
			rmiApriSistema.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.O));
			rmiSalvaSistema.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.S));
            rmiCopy.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.C));
            rmiCut.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.X));
            rmiPaste.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.V));
            rmiCheckSystem.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.F5));

            // With Loading set, assigning the four saved values does not trigger a recomputation
            // for each one. The spinners clamp each value to their own minimum and maximum.
            Loading = true;
            nudV.Value = Properties.Settings.Default.V;
            nudK.Value = Properties.Settings.Default.K;
            nudT.Value = Properties.Settings.Default.T;
            nudM.Value = Properties.Settings.Default.M;
            // Vktm is built from the spinner values after assignment, so it reflects any clamping
            // the spinners applied.
            Vktm = new VktmInfo((int)nudV.Value, (int)nudK.Value, (int)nudT.Value, (int)nudM.Value);
            // These three calls do explicitly what the suppressed handlers skipped. They run after
            // Vktm exists, because all of them read Vktm.K or write Vktm.
            InizializzaElementi();
            InitializeGbxPointsInCommonWithSystemBlocks();
            InitializeGbxPointsInCommonWithSystemBlocksForCoverageImprovements();
            Loading = false;
            BindSystemBlocksSorting();
            
            // A zero in either saved limit means the memory probe has never finished. The probe is
            // started without awaiting it, so Load returns while the probe runs with the form
            // disabled.
            if (Properties.Settings.Default.MaxBlocksInMemory32Bit == 0 || Properties.Settings.Default.MaxBlocksInMemory64Bit == 0)
                InitializeMaxBlocksInMemory();
            else
            {
                Global.MaxBlocksInMemory32Bit = Properties.Settings.Default.MaxBlocksInMemory32Bit;
                Global.MaxBlocksInMemory64Bit = Properties.Settings.Default.MaxBlocksInMemory64Bit;
            }

			// This is set last because BindSystemBlocks raised a ListChanged reset, which marked
			// the empty system as unsaved.
			SistemaSalvato = true;
		}
		
		/// <summary>
		/// When the user chooses to save, the close is cancelled and the pending action is set to
		/// ChiudiProgramma. After saving, SalvaSistema calls rmiEsci_Click. That calls Close again,
		/// and this time SistemaSalvato is true, so the form closes.
		/// </summary>
		private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!SistemaSalvato && VuoleSalvareModifiche())
			{
				Global.AzioneMenuFile = AzioneMenuFileEnum.ChiudiProgramma;
				e.Cancel = true;
				rmiSalvaSistema_Click(null, null);
			}
		}
        /// <summary>
        /// The title becomes the product name, followed by " - " and the path when a file is set.
        /// </summary>
        void FormMain_FilenameChanged()
		{
			this.Text = Application.ProductName;
			if (!string.IsNullOrEmpty(Filename))
				this.Text += " - " + Filename;
		}
		/// <summary>
		/// The system grid is redrawn each time the preferences window loses focus.
		/// </summary>
		private void FrmPreferences_Deactivate(object sender, EventArgs e)
		{
			grdColonneSistema.MasterTemplate.Refresh();
		}
		/// <summary>
		/// ListChanged runs for every change to the bound system list, including the Reset raised
		/// by ResetBindings. The count label is updated through Invoke, which marshals to the
		/// label's thread whichever thread changed the list. Save stays enabled only while the list
		/// has blocks.
		/// </summary>
		private void ColonneSistema_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (lblNrOfBlocks!=null)
				lblNrOfBlocks.Invoke(new MethodInvoker(() => lblNrOfBlocks.Text = ColonneSistema.Count.ToString("N0")));

			rmiSalvaSistema.Enabled = ColonneSistema.Count > 0;
			rmiSalvaSistemaConNome.Enabled = ColonneSistema.Count > 0;
			SistemaSalvato = false;
		}
		/// <summary>
		/// Returns the first system block that Helper.IsBlockConsistentWithK rejects for the
		/// current k, or null if all pass. Callers show the block's text and abort.
		/// </summary>
		private ColonnaSistemaInfo GetSystemBlockInconsistentWithK()
		{
			foreach (var item in ColonneSistema)
			{
				if (!Helper.IsBlockConsistentWithK(item.Colonna, Vktm.K))
				{
					return item;
				}
			}
			return null;
		}
		/// <summary>
		/// Returns the first system block that Helper.IsBlockConsistentWithV rejects for the
		/// current v, or null.
		/// </summary>
		private ColonnaSistemaInfo GetSystemBlockInconsistentWithV()
		{
			foreach (var f in ColonneSistema)
			{
                if (!Helper.IsBlockConsistentWithV(f.Colonna, Vktm.V))
				{
					return f;
				}
			}
			return null;
		}	
		/// <summary>
		/// Shows and starts the waiting bar with the working text. SetPauseButton later swaps that
		/// text between working and paused.
		/// </summary>
		private void InitializeRadWaitingBar()
		{
			rwbMain.Visible = true;
			rwbMain.StartWaiting();
			rwbMain.Text = WORKING_ON_IT;
        }
		/// <summary>
		/// Stops the waiting bar, rewinds it and hides it again.
		/// </summary>
		private void ResetRadWaitingBar()
		{
			rwbMain.StopWaiting();
			rwbMain.ResetWaiting();
			rwbMain.Visible = false;
		}

        #region FirstRun
        /// <summary>
        /// First-run probe: the method adds generated blocks to plain lists until the generator
        /// runs out or an OutOfMemoryException is thrown. The count reached becomes the limit for
        /// caching combinations and storing uncovered blocks. It is measured once with int masks
        /// and once with long masks.
        /// </summary>
        private async void InitializeMaxBlocksInMemory()
        {
            DisableWholeForm();
            _cts = new CancellationTokenSource();
            // These generators cap the probe at their totals: C(40,10) = 847,660,528 long blocks
            // and C(31,15) = 300,540,195 int blocks.
            CombinationGenerator x64 = new CombinationGenerator(40, 10);
            CombinationGenerator x32 = new CombinationGenerator(31, 15);
            List<long> lof64 = new List<long>();
            List<int> lof32 = new List<int>();
            long ix = 0;
            int alt = 0;
            InitializeRadWaitingBar();
            txtMessage.Text = FIRST_RUN_MESSAGE;
            txtMessage.Visible = true;
            // The Progress object is created on the UI thread, so its callback updates txtMessage
            // there, even though Report is called from the worker.
            IProgress<string> progress = new Progress<string>(value => txtMessage.Text = value);
            await Task.Run(() =>
            {
                while (x32.HasMore())
                {
                    int block32 = x32.GetNextBlock32();
                    try
                    {
                        lof32.Add(block32);
                        // The message switches every 12,500,000 blocks, which makes it blink while
                        // the list grows.
                        if (++ix % 12500000 == 0)
                        {
                            if (++alt % 2 == 0)
                                progress.Report(FIRST_RUN_ALT_MESSAGE);
                            else
                                progress.Report(FIRST_RUN_MESSAGE);
                        }
                    }
                    catch (OutOfMemoryException)
                    {
                        // Running out of memory ends the probe rather than failing it. ix then
                        // holds the number of blocks that did fit.
                        break;
                    }
                }
                // The limit is saved to settings so later runs skip the probe, and it is copied to
                // Global for immediate use.
                Properties.Settings.Default.MaxBlocksInMemory32Bit = ix;
                Properties.Settings.Default.Save();
                Global.MaxBlocksInMemory32Bit = ix;
                // Dropping the only reference to the int list lets it be collected before the long
                // list starts filling the same memory.
                lof32 = null;

                ix = 0;
                while (x64.HasMore())
                {
                    long block64 = x64.GetNextBlock64();
                    try
                    {
                        lof64.Add(block64);
                        if (++ix % 12500000 == 0)
                        {
                            if (++alt % 2 == 0)
                                progress.Report(FIRST_RUN_ALT_MESSAGE);
                            else
                                progress.Report(FIRST_RUN_MESSAGE);
                        }
                    }
                    catch (OutOfMemoryException)
                    {
                        break;
                    }
                }
                Properties.Settings.Default.MaxBlocksInMemory64Bit = ix;
                Properties.Settings.Default.Save();
                Global.MaxBlocksInMemory64Bit = ix;
            });
            ResetRadWaitingBar();
            txtMessage.Visible = false;
            EnableForm();
        }
        /// <summary>
        /// Fills ColonneIntegrali32 with every m-combination of v numbers from the generator, in
        /// generator order. CheckSystem awaits it when the cache is incomplete and small enough.
        /// </summary>
        private async Task MemorizzaColonneIntegrali32()
        {
            int ix = 0;
            IProgress<int> progress = new Progress<int>(value => lblNrOfBlocksInMemory.Text = value.ToString("N0"));
            await Task.Run(() =>
            {
                // A fresh list replaces the old one, so a partial earlier fill cannot leave
                // duplicates.
                ColonneIntegrali32 = new List<int>();
                CombinationGenerator colonneIntegrali = new CombinationGenerator(Vktm.V, Vktm.M);
                while (colonneIntegrali.HasMore())
                {
                    ColonneIntegrali32.Add(colonneIntegrali.GetNextBlock32());
                    if (++ix % 100000 == 0)
                        progress.Report(ix);
                }
            });
            // The loop reports only at multiples of 100,000. This final report runs after the
            // await, on the UI thread, and shows the exact total, for example 252 for v = 10 and m
            // = 5.
            progress.Report(ix);
        }
        /// <summary>
        /// This is the long-mask twin of MemorizzaColonneIntegrali32 and fills ColonneIntegrali64
        /// in the same way.
        /// </summary>
        private async Task MemorizzaColonneIntegrali64()
        {
            long ix = 0;
            IProgress<long> progress = new Progress<long>(value => lblNrOfBlocksInMemory.Text = value.ToString("N0"));
            await Task.Run(() =>
            {
                ColonneIntegrali64 = new List<long>();
                CombinationGenerator colonneIntegrali = new CombinationGenerator(Vktm.V, Vktm.M);
                while (colonneIntegrali.HasMore())
                {
                    ColonneIntegrali64.Add(colonneIntegrali.GetNextBlock64());
                    if (++ix % 100000 == 0)
                        progress.Report(ix);
                }
            });
            progress.Report(ix);
        }
        #endregion

        #region CheckSystem
        /// <summary>
        /// Check-system handler: it locks the form except pause and cancel, clears the result
        /// labels, times CheckSystem and restores the form.
        /// </summary>
        private async void btnVerificaSistema_Click(object sender, EventArgs e)
        {
            DisableFormForWorking();
            ResetElapsedTimeLabel();
            lblNrOfUncoveredBlocks.Text = "--";
            lblCoveragePercentage.Text = "--";
            InitializeRadWaitingBar();
            Stopwatch sw = new Stopwatch();
            sw.Start();
            await CheckSystem();
            sw.Stop();
            lblElapsedTime.Text = sw.Elapsed.ToString();
            ResetRadWaitingBar();
            EnableForm();
        }
        /// <summary>
        /// For every m-combination, CheckSystem tests whether some system block shares at least t
        /// numbers with it. Those with no such block are collected as uncovered. The results go to
        /// the labels, UncoveredBlocks32 or UncoveredBlocks64, and the uncovered grid.
        /// </summary>
        private async Task CheckSystem()
		{
            #region memorizzazione colonne integrali se non già memorizzate
            // The cache is rebuilt only when it is not already complete and C(v,m) fits under the
            // probed limit. With v = 10 and m = 5, 252 blocks are cached on the first check and
            // reused on later ones.
            if (Vktm.V <= 31)
            {
                if (ColonneIntegrali32.Count != ColonneIntegraliM && ColonneIntegraliM <= Global.MaxBlocksInMemory32Bit)
                    await MemorizzaColonneIntegrali32();
            }
            else
            {
                if (ColonneIntegrali64.Count != ColonneIntegraliM && ColonneIntegraliM <= Global.MaxBlocksInMemory64Bit)
                    await MemorizzaColonneIntegrali64();
            }
            #endregion

            #region inizializzazioni
            // Consistency with k is always enforced. Consistency with v is enforced only when the
            // CheckInconsistentBlocks preference is on.
            var sblock = GetSystemBlockInconsistentWithK();
			if (sblock != null)
			{
				MessageBox.Show(string.Format(BLOCK_INCONSISTENT_WITH_K, sblock.InStringa), MESSAGE_BOX_ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				lblNrOfLeftToCheck.Text = CANCELLED;
				return;
			}
            if (Global.CheckInconsistentBlocks)
            {
                sblock = GetSystemBlockInconsistentWithV();
                if (sblock != null)
                {
                    MessageBox.Show(string.Format(BLOCK_INCONSISTENT_WITH_V, sblock.InStringa), MESSAGE_BOX_ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    lblNrOfLeftToCheck.Text = CANCELLED;
                    return;
                }
            }

            int v = Vktm.V;
            int k = Vktm.K; // block length
            int t = Vktm.T; // min match
            int m = Vktm.M;
			long[] systemBlocks;
            bool useParallel;
            BlockingCollection<int> colScop32;
            long ix;
            bool clearColInt64 = false;
            bool clearColInt32 = false;
            bool showTooManyBlocksErrorMessage = false;
            BlockingCollection<long> colScop64;
            IProgress<long> progress;

            // Each check gets its own token, so cancelling an earlier job does not affect this
            // one.
            _cts = new CancellationTokenSource();
            CancellationToken token = _cts.Token;
            progress = new Progress<long>(value => lblNrOfLeftToCheck.Text = value.ToString("N0"));
			// This is a snapshot of the block values. Edits to the grid during the run do not
			// change what is tested.
			systemBlocks = ColonneSistema.Select(f => f.Colonna).ToArray();
            colScop32 = new BlockingCollection<int>();
            colScop64 = new BlockingCollection<long>();
			useParallel = false;
            // Parallel work is used only when combinations times system blocks exceeds
            // 10,000,000,000. For example, C(40,10) = 847,660,528 with 20 system blocks gives
            // about 1.7e10, so that run goes parallel.
            if (Global.UseParallel)
                useParallel = ColonneIntegraliM * systemBlocks.Length > 10000000000;
			ix = 0;
			// The counter starts at the full total and counts down through progress reports of M -
			// ix.
			lblNrOfLeftToCheck.Text = ColonneIntegraliM.ToString("N0");
            #endregion

            #region elaborazione
            try
            {
                #region block32
                // There are three routes: a cached int list, a cached long list, or else
                // generating combinations on the fly. The cached branches run only when the cache
                // for the current v was filled.
                if (ColonneIntegrali32.Count > 0)
                {
                    await Task.Run(() =>
                    {
                        if (useParallel)
                        {

                            ParallelOptions po = new ParallelOptions();
                            po.CancellationToken = token;
                            po.MaxDegreeOfParallelism = Environment.ProcessorCount;

                            // The cache is copied to an array so that Parallel.For can index it
                            // directly.
                            int[] colIntegrali32 = ColonneIntegrali32.ToArray();
                            Parallel.For(0, colIntegrali32.Length, po, (index) =>
                                {
                                    // Each combination first waits out a pause and then checks for
                                    // cancellation, which ends the whole Parallel.For with
                                    // OperationCanceledException.
                                    while (InPausa)
                                        Thread.Sleep(500);
                                    po.CancellationToken.ThrowIfCancellationRequested();
                                    bool forcato = false;
                                    int colInt32 = colIntegrali32[index];
                                    // A combination counts as covered (forcato) as soon as one
                                    // system block shares at least t numbers with it, and the scan
                                    // of remaining blocks stops there.
                                    foreach (long sBlock in systemBlocks)
                                    {
                                        // Truncating to int keeps the low 32 bits. With v at most
                                        // 31, every number of a consistent block is in those bits.
                                        int sb32 = (int)sBlock; // block32
                                        if (BitUtilities.PrecomputedBitCount32(colInt32 & sb32) >= t)
                                        {
                                            forcato = true;
                                            break;
                                        }
                                    }
                                    // BlockingCollection accepts Add calls from many threads at
                                    // once, so parallel iterations can collect uncovered blocks
                                    // without a lock.
                                    if (!forcato)
                                        colScop32.Add(colInt32);
                                    // Interlocked.Increment keeps the shared counter exact across
                                    // threads. The remaining count is reported every 100,000
                                    // combinations.
                                    Interlocked.Increment(ref ix);
                                    if (ix % 100000 == 0)
                                        progress.Report(ColonneIntegraliM - ix);
                                });
							// This code still runs on the worker, so labels and the grid are
							// updated through Invoke.
							lblNrOfUncoveredBlocks.Invoke(new MethodInvoker(() => lblNrOfUncoveredBlocks.Text = colScop32.Count.ToString("N0")));
							lblCoveragePercentage.Invoke(new MethodInvoker(() =>
                                {
                                    // Coverage is (M - uncovered) / M, shown with 15 decimals. For
                                    // example, 12 uncovered out of 252 gives 240/252, about 95.24
                                    // %, and lblCoveragePercentage_TextChanged colours it red.
                                    lblCoveragePercentage.Text = string.Format("{0:P15}", ((double)(ColonneIntegraliM - colScop32.Count) / ColonneIntegraliM));
                                    UncoveredBlocks32 = colScop32.ToArray();
                                    // The full uncovered set is stored in UncoveredBlocks32, but
                                    // the grid receives only the first MaxUncoveredBlocksToSee,
                                    // widened to long.
                                    BindUncoveredBlocks( colScop32.Select(i => (long)i).Take(Global.MaxUncoveredBlocksToSee).ToList());
                                })
							);
                        }
                        else
                        {
                            // The sequential path does the same test without threads.
                            foreach (int colInt32 in ColonneIntegrali32)
                            {
                                while (InPausa)
                                    Thread.Sleep(500);
                                token.ThrowIfCancellationRequested();
                                bool forcato = false;
                                foreach (long sBlock in systemBlocks)
                                {
                                    int sb32 = (int)sBlock; // block32
                                    if (BitUtilities.PrecomputedBitCount32(colInt32 & sb32) >= t)
                                    {
                                        forcato = true;
                                        break;
                                    }
                                }
                                if (!forcato)
                                    colScop32.Add(colInt32);
                                if (++ix % 100000 == 0)
                                    progress.Report(ColonneIntegraliM - ix);
                            }
							lblNrOfUncoveredBlocks.Invoke(new MethodInvoker(() => lblNrOfUncoveredBlocks.Text = colScop32.Count.ToString("N0")));
							lblCoveragePercentage.Invoke(new MethodInvoker(() =>
                                {
                                    lblCoveragePercentage.Text = string.Format("{0:P15}", ((double)(ColonneIntegraliM - colScop32.Count) / ColonneIntegraliM));
                                    UncoveredBlocks32 = colScop32.ToArray();
                                    BindUncoveredBlocks(colScop32.Select(i => (long)i).Take(Global.MaxUncoveredBlocksToSee).ToList());
                                })
							);
                        }
						// Reporting 0 sets the left-to-check label to zero once the pass
						// completes.
						progress.Report(0);
                    });
                }
                #endregion

                #region block64
                else if (ColonneIntegrali64.Count > 0)
                {
                    await Task.Run(() =>
                    {
                        if (useParallel)
                        {
                            ParallelOptions po = new ParallelOptions();
                            po.CancellationToken = token;
                            po.MaxDegreeOfParallelism = Environment.ProcessorCount;

                            long[] colIntegrali64 = ColonneIntegrali64.ToArray();
                            Parallel.For(0, colIntegrali64.Length, po, (index) =>
                                {
                                    while (InPausa)
                                        Thread.Sleep(500);
                                    po.CancellationToken.ThrowIfCancellationRequested();
                                    bool forcato = false;
                                    long colInt64 = colIntegrali64[index];
                                    foreach (long sBlock in systemBlocks)
                                    {
                                        if (BitUtilities.PrecomputedBitCount64(colInt64 & sBlock) >= t)
                                        {
                                            forcato = true;
                                            break;
                                        }
                                    }
                                    if (!forcato)
                                        colScop64.Add(colInt64);
                                    Interlocked.Increment(ref ix);
                                    if (ix % 100000 == 0)
                                        progress.Report(ColonneIntegraliM - ix);
                                });
							lblNrOfUncoveredBlocks.Invoke(new MethodInvoker(() => lblNrOfUncoveredBlocks.Text = colScop64.Count.ToString("N0")));
							lblCoveragePercentage.Invoke(new MethodInvoker(() =>
                                {
                                    lblCoveragePercentage.Text = string.Format("{0:P15}", ((double)(ColonneIntegraliM - colScop64.Count) / ColonneIntegraliM));
                                    UncoveredBlocks64 = colScop64.ToArray();

                                    BindUncoveredBlocks(colScop64.Take(Global.MaxUncoveredBlocksToSee).ToList());
                                })
							);
                        }
                        else
                        {
                            foreach (long colInt64 in ColonneIntegrali64)
                            {
                                while (InPausa)
                                    Thread.Sleep(500);
                                token.ThrowIfCancellationRequested();
                                bool forcato = false;
                                foreach (long sBlock64 in systemBlocks)
                                {
                                    if (BitUtilities.PrecomputedBitCount64(colInt64 & sBlock64) >= t)
                                    {
                                        forcato = true;
                                        break;
                                    }
                                }
                                if (!forcato)
                                    colScop64.Add(colInt64);
                                if (++ix % 100000 == 0)
                                    progress.Report(ColonneIntegraliM - ix);
                            }
							lblNrOfUncoveredBlocks.Invoke(new MethodInvoker(() => lblNrOfUncoveredBlocks.Text = colScop64.Count.ToString("N0")));
							lblCoveragePercentage.Invoke(new MethodInvoker(() =>
                                {
                                    lblCoveragePercentage.Text = string.Format("{0:P15}", ((double)(ColonneIntegraliM - colScop64.Count) / ColonneIntegraliM));
                                    UncoveredBlocks64 = colScop64.ToArray();

                                    BindUncoveredBlocks(colScop64.Take(Global.MaxUncoveredBlocksToSee).ToList());
                                })
							);
                        }
						progress.Report(0);
                    });
                }
                #endregion

                #region calcolo colonne integrali
                else
                {
                    // No complete cache exists, so combinations are generated and tested in the
                    // same pass. Nothing beyond the uncovered blocks needs to be held in memory.
                    if (v <= 31)
                    {
                        await Task.Run(() =>
                        {
                            // This limit caps how many uncovered blocks may be stored before the
                            // run is cancelled.
                            long maxBlocksInMemory32Bit = Global.MaxBlocksInMemory32Bit;
                            CombinationGenerator int32List = new CombinationGenerator(v, m);
                            if (useParallel)
                            {
                                // The streaming parallel path borrows ColonneIntegrali32 as a
                                // chunk buffer. The flag makes the finally block empty it even
                                // after a cancellation mid-chunk, so a later check cannot mistake
                                // partial chunk contents for a full cache.
                                clearColInt32 = true;
                                ParallelOptions po = new ParallelOptions();
                                po.CancellationToken = token;
                                po.MaxDegreeOfParallelism = Environment.ProcessorCount;

                                // Combinations are buffered in chunks of 100,000,000 and tested
                                // with Parallel.For when a chunk fills or the last combination
                                // arrives. For C(40,10) that means eight full chunks and a final
                                // chunk of 47,660,528.
                                long countStep = 100000000;
                                long total = int32List.GetTotal();
                                long i = 0;
                                while (int32List.HasMore())
                                {
                                    i++;
                                    while (InPausa)
                                        Thread.Sleep(500);
                                    token.ThrowIfCancellationRequested();
                                    ColonneIntegrali32.Add(int32List.GetNextBlock32());
                                    if (i % countStep == 0 || i == total)
                                    {
                                        int[] colIntegrali32 = ColonneIntegrali32.ToArray();
                                        Parallel.For(0, colIntegrali32.Length, po, (index) =>
                                            {
                                                while (InPausa)
                                                    Thread.Sleep(500);
                                                po.CancellationToken.ThrowIfCancellationRequested();
                                                bool forcato = false;
                                                int colInt32 = colIntegrali32[index];
                                                foreach (long sBlock in systemBlocks)
                                                {
                                                    int sb32 = (int)sBlock; // block32
                                                    if (BitUtilities.PrecomputedBitCount32(colInt32 & sb32) >= t)
                                                    {
                                                        forcato = true;
                                                        break;
                                                    }
                                                }
                                                if (!forcato)
                                                {
                                                    // When the uncovered store passes the probed limit,
                                                    // the run is cancelled through the shared source.
                                                    // The flag lets the catch show the too-many-blocks
                                                    // message instead of a plain cancellation.
                                                    if (colScop32.Count > maxBlocksInMemory32Bit)
                                                    {
                                                        showTooManyBlocksErrorMessage = true;
														_cts.Cancel(true);
                                                    }
                                                    colScop32.Add(colInt32);
                                                }
                                                Interlocked.Increment(ref ix);
                                                if (ix % 100000 == 0)
                                                    progress.Report(ColonneIntegraliM - ix);
                                            });
                                        // Emptying the buffer after each chunk keeps memory
                                        // bounded to one chunk.
                                        ColonneIntegrali32.Clear();
                                    }
                                }
								lblNrOfUncoveredBlocks.Invoke(new MethodInvoker(() => lblNrOfUncoveredBlocks.Text = colScop32.Count.ToString("N0")));
								lblCoveragePercentage.Invoke(new MethodInvoker(() =>
                                    {
                                        lblCoveragePercentage.Text = string.Format("{0:P15}", ((double)(ColonneIntegraliM - colScop32.Count) / ColonneIntegraliM));
                                        UncoveredBlocks32 = colScop32.ToArray();
                                        BindUncoveredBlocks(colScop32.Select(block => (long)block).Take(Global.MaxUncoveredBlocksToSee).ToList());
                                    })
								);
                            }
                            else
                            {
                                // The sequential streaming path tests each generated combination
                                // as it is produced and applies the same storage cap.
                                while (int32List.HasMore())
                                {
                                    while (InPausa)
                                        Thread.Sleep(500);
                                    token.ThrowIfCancellationRequested();
                                    int colInt32 = int32List.GetNextBlock32();
                                    bool forcato = false;
                                    foreach (long sBlock in systemBlocks)
                                    {
                                        int sb32 = (int)sBlock; // block32
                                        
                                        if (BitUtilities.PrecomputedBitCount32(colInt32 & sb32) >= t)
                                        {
                                            forcato = true;
                                            break;
                                        }
                                    }
                                    if (!forcato)
                                    {
                                        if (colScop32.Count > maxBlocksInMemory32Bit)
                                        {
                                            showTooManyBlocksErrorMessage = true;
										    _cts.Cancel(true);
                                        }
                                        colScop32.Add(colInt32);
                                    }
                                    if (++ix % 100000 == 0)
                                        progress.Report(ColonneIntegraliM - ix);
                                }
								lblNrOfUncoveredBlocks.Invoke(new MethodInvoker(() => lblNrOfUncoveredBlocks.Text = colScop32.Count.ToString("N0")));
								lblCoveragePercentage.Invoke(new MethodInvoker(() =>
                                    {
                                        lblCoveragePercentage.Text = string.Format("{0:P15}", ((double)(ColonneIntegraliM - colScop32.Count) / ColonneIntegraliM));
                                        UncoveredBlocks32 = colScop32.ToArray();
                                        BindUncoveredBlocks(colScop32.Select(i => (long)i).Take(Global.MaxUncoveredBlocksToSee).ToList());
                                    })
								);
                            }
							progress.Report(0);
                        });
                    }
                    else
                    {
                        // This is the long-mask streaming route for v above 31, structured like
                        // the int route above.
                        await Task.Run(() =>
                        {
                            long maxBlocksInMemory64Bit = Global.MaxBlocksInMemory64Bit;
                            CombinationGenerator int64List = new CombinationGenerator(v, m);
                            if (useParallel)
                            {
                                clearColInt64 = true;
                                ParallelOptions po = new ParallelOptions();
                                po.CancellationToken = token;
                                po.MaxDegreeOfParallelism = Environment.ProcessorCount;

                                long countStep = 100000000;
                                long total = int64List.GetTotal();
                                long i = 0;
                                while (int64List.HasMore())
                                {
                                    i++;
                                    while (InPausa)
                                        Thread.Sleep(500);
                                    token.ThrowIfCancellationRequested();
                                    ColonneIntegrali64.Add(int64List.GetNextBlock64());
                                    if (i % countStep == 0 || i == total)
                                    {
										long[] colIntegrali64 = ColonneIntegrali64.ToArray();
										Parallel.For(0, colIntegrali64.Length, po, (index) =>
										{
                                            while (InPausa)
                                                Thread.Sleep(500);
											po.CancellationToken.ThrowIfCancellationRequested();
											bool forcato = false;
											long colInt64 = colIntegrali64[index];
											foreach (long sBlock in systemBlocks)
											{
												if (BitUtilities.PrecomputedBitCount64(colInt64 & sBlock) >= t)
												{
													forcato = true;
													break;
												}
											}
											if (!forcato)
											{
                                                if (colScop64.Count > maxBlocksInMemory64Bit)
                                                {
                                                    showTooManyBlocksErrorMessage = true;
													_cts.Cancel(true);
                                                }
												colScop64.Add(colInt64);
											}
											Interlocked.Increment(ref ix);
											if (ix % 100000 == 0)
												progress.Report(ColonneIntegraliM - ix);
										});
										
                                        ColonneIntegrali64.Clear();
                                    }
                                }
								lblNrOfUncoveredBlocks.Invoke(new MethodInvoker(() => lblNrOfUncoveredBlocks.Text = colScop64.Count.ToString("N0")));
								lblCoveragePercentage.Invoke(new MethodInvoker(() =>
                                    {
                                        lblCoveragePercentage.Text = string.Format("{0:P15}", ((double)(ColonneIntegraliM - colScop64.Count) / ColonneIntegraliM));
                                        UncoveredBlocks64 = colScop64.ToArray();

                                        BindUncoveredBlocks(colScop64.Take(Global.MaxUncoveredBlocksToSee).ToList());
                                    })
								);
                            }
                            else
                            {
                                while (int64List.HasMore())
                                {
                                    while (InPausa)
                                        Thread.Sleep(500);
                                    token.ThrowIfCancellationRequested();
                                    long colInt64 = int64List.GetNextBlock64();
                                    bool forcato = false;
                                    foreach (long sBlock64 in systemBlocks)
                                    {

                                        if (BitUtilities.PrecomputedBitCount64(colInt64 & sBlock64) >= t)
                                        {
                                            forcato = true;
                                            break;
                                        }
                                    }
                                    if (!forcato)
                                    {
                                        if (colScop64.Count > maxBlocksInMemory64Bit)
                                        {
                                            showTooManyBlocksErrorMessage = true;
										    _cts.Cancel(true);
                                        }
                                        colScop64.Add(colInt64);
                                    }
                                    if (++ix % 100000 == 0)
                                        progress.Report(ColonneIntegraliM - ix);
                                }
								lblNrOfUncoveredBlocks.Invoke(new MethodInvoker(() => lblNrOfUncoveredBlocks.Text = colScop64.Count.ToString("N0")));
								lblCoveragePercentage.Invoke(new MethodInvoker(() =>
                                    {
                                        lblCoveragePercentage.Text = string.Format("{0:P15}", ((double)(ColonneIntegraliM - colScop64.Count) / ColonneIntegraliM));
                                        UncoveredBlocks64 = colScop64.ToArray();

                                        BindUncoveredBlocks(colScop64.Take(Global.MaxUncoveredBlocksToSee).ToList());
                                    })
								);
                            }
							progress.Report(0);
                        });
                    }
                }
                #endregion
            }
            catch (OutOfMemoryException)
            {
                // When memory runs out, the user is told and the source is cancelled, so any
                // lingering parallel work stops.
                MessageBox.Show(TOO_MUCH_MEMORY_REQUIRED, MESSAGE_BOX_ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                _cts.Cancel();
            }
            catch(OperationCanceledException)
            {
                // The catch covers both a user cancel and the storage cap. Only the cap, marked by
                // showTooManyBlocksErrorMessage, adds the error box.
                lblNrOfLeftToCheck.Text = CANCELLED;
				if (showTooManyBlocksErrorMessage)
					MessageBox.Show(TOO_MANY_UNCOVERED_BLOCKS_TO_STORE, MESSAGE_BOX_ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
                // Only buffers borrowed for chunking are cleared. A genuine cache filled by the
                // Memorizza methods is kept for the next check.
                if (clearColInt64)
                    ColonneIntegrali64.Clear();
                if(clearColInt32)
                    ColonneIntegrali32.Clear();
                // Both collections are disposed whichever route ran, and a forced collection
                // returns the memory of large runs at once.
                colScop32.Dispose();
				colScop64.Dispose();
                GC.Collect();
            }
            #endregion
        }
        #endregion

        #region CoverageAnalysis
        /// <summary>
        /// Coverage-analysis handler, using the same disable, time, await and restore pattern as
        /// the check.
        /// </summary>
        private async void btnCoverageAnalysis_Click(object sender, EventArgs e)
        {
            DisableFormForWorking();
            ResetElapsedTimeLabel();
            InitializeRadWaitingBar();
            Stopwatch sw = new Stopwatch();
            sw.Start();
            await CoverageAnalysis();
            sw.Stop();
            lblElapsedTime.Text = sw.Elapsed.ToString();
            ResetRadWaitingBar();
            EnableForm();
        }

        /// <summary>
        /// For each system block, CoverageAnalysis counts how many m-combinations it covers that no
        /// other system block covers. It computes coverage only for one base block and maps each
        /// system block onto that base by swapping bits, so one precomputed list serves every
        /// block.
        /// </summary>
        async Task CoverageAnalysis()
		{
			int v = Vktm.V;
			int k = Vktm.K;
			int t = Vktm.T;
			int m = Vktm.M;
			_cts = new CancellationTokenSource();
			CancellationToken token = _cts.Token;
			long[] systemBlocks = ColonneSistema.Select(f => f.Colonna).ToArray();
			IProgress<long> prgBlocksToAnalyze = new Progress<long>(values => lblNrOfBlocksToAnalyze.Text = values.ToString("N0"));
			// The previous result list is emptied before the new one is built.
			if (AnalysisBlocks != null)
				AnalysisBlocks.Clear();
			int toAnalyze = ColonneSistema.Count;
			prgBlocksToAnalyze.Report(toAnalyze);
			List<ColonnaAnalisiInfo> lofAnalysisBlocks = new List<ColonnaAnalisiInfo>();
			// Parallel iterations write their results into these dictionaries keyed by block. The
			// finally block moves them into the result list.
			ConcurrentDictionary<int, int> cd32 = new ConcurrentDictionary<int, int>();
			ConcurrentDictionary<long, int> cd64 = new ConcurrentDictionary<long, int>();
			try
			{
				if (v <= 31)
				{
					await Task.Run(() =>
					{
						// ConvertAll truncates the long system masks to int for the v up to 31
						// path.
						int[] sysBlocks = Array.ConvertAll(systemBlocks, i => (int)i);
						CombinationGenerator colonneIntegrali = new CombinationGenerator(v, k);
						// The base block is the first k-combination the generator yields.
						// BlocksCoveredByBlock then lists the m-combinations it covers. A
						// non-empty Item2 is treated as a failure and aborts the analysis with the
						// memory message.
						int baseBlock = colonneIntegrali.GetNextBlock32();
						Tuple<List<long>, string> blocksCovered = Helper.BlocksCoveredByBlock(baseBlock, v, k, t, m);
						if (!string.IsNullOrEmpty(blocksCovered.Item2))
						{
							MessageBox.Show(TOO_MUCH_MEMORY_REQUIRED, MESSAGE_BOX_ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
						int[] blocksCoveredByBaseBlock = Array.ConvertAll(blocksCovered.Item1.ToArray(), i => (int)i);
						if (Global.UseParallel)
						{
							ParallelOptions po = new ParallelOptions();
							po.CancellationToken = token;
							po.MaxDegreeOfParallelism = Environment.ProcessorCount;
							Parallel.For(0, sysBlocks.Length, po, (index) =>
							{
								// Each iteration allocates its own mapped copy of the system,
								// because iterations run in parallel.
								int[] newSet = new int[sysBlocks.Length];
								int newBlock = sysBlocks[index];
								// SwapArray32 applies the bit swaps that turn baseBlock into
								// newBlock to every system block. Those swaps also turn newBlock
								// into baseBlock, so newSet is the system seen from newBlock's
								// position, and the base's covered list now stands for newBlock's
								// covered combinations.
								SwapArray32(baseBlock, sysBlocks, newBlock, newSet);
								int covered = 0;
								foreach (int item in blocksCoveredByBaseBlock)
								{
									// A combination counts for this block only if no other mapped
									// system block shares t or more numbers with it.
									bool indipendentCoverage = false;
									while (InPausa)
										Thread.Sleep(500);
									po.CancellationToken.ThrowIfCancellationRequested();
									foreach (int j in newSet)
									{
										if (BitUtilities.PrecomputedBitCount32(j & item) >= t)
										{
											// newBlock is mapped to baseBlock, so excluding
											// baseBlock skips the block under analysis itself. A
											// duplicate of newBlock also maps to baseBlock and is
											// skipped the same way.
											if (j != baseBlock)
											{
												indipendentCoverage = true;
												break;
											}
										}
									}
									if (!indipendentCoverage)
									{
										covered++;
									}
								}
								// The shared countdown is decremented with Interlocked and
								// reported after every block.
								Interlocked.Decrement(ref toAnalyze);
								prgBlocksToAnalyze.Report(toAnalyze);
								// TryAdd keys by block value, so if the system holds the same
								// block twice, only the first result is kept.
								cd32.TryAdd(newBlock, covered);
							});
						}
						else
						{
							// The sequential path appends results straight to the list in system
							// order.
							foreach (int newBlock in sysBlocks)
							{
								int[] newSet = new int[sysBlocks.Length];
								SwapArray32(baseBlock, sysBlocks, newBlock, newSet);
								int covered = 0;
								foreach (int item in blocksCoveredByBaseBlock)
								{
									bool indipendentCoverage = false;
									while (InPausa)
										Thread.Sleep(500);
									token.ThrowIfCancellationRequested();
									foreach (int j in newSet)
									{
										if (BitUtilities.PrecomputedBitCount32(j & item) >= t)
										{
											if (j != baseBlock)
											{
												indipendentCoverage = true;
												break;
											}
										}
									}
									if (!indipendentCoverage)
									{
										covered++;
									}
								}
								prgBlocksToAnalyze.Report(--toAnalyze);
								// An empty message marks a normal result.
								lofAnalysisBlocks.Add(new ColonnaAnalisiInfo(newBlock, covered, string.Empty));
							}
						}
					});
				}
				else
				{
					// This is the long-mask twin of the analysis above, for v above 31.
					await Task.Run(() =>
					{
						CombinationGenerator colonneIntegrali = new CombinationGenerator(v, k);
						long baseBlock = colonneIntegrali.GetNextBlock64();
						Tuple<List<long>, string> blocksCovered = Helper.BlocksCoveredByBlock(baseBlock, v, k, t, m);
						if (!string.IsNullOrEmpty(blocksCovered.Item2))
						{
							MessageBox.Show(TOO_MUCH_MEMORY_REQUIRED, MESSAGE_BOX_ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
						long[] blocksCoveredByBaseBlock = blocksCovered.Item1.ToArray();
						if (Global.UseParallel)
						{
							ParallelOptions po = new ParallelOptions();
							po.CancellationToken = token;
							po.MaxDegreeOfParallelism = Environment.ProcessorCount;
							Parallel.For(0, systemBlocks.Length, po, (index) =>
							{
								long newBlock = systemBlocks[index];
								long[] newSet = new long[systemBlocks.Length];
								SwapArray64(baseBlock, systemBlocks, newBlock, newSet);
								int covered = 0;
								foreach (long item in blocksCoveredByBaseBlock)
								{
									bool indipendentCoverage = false;
									while (InPausa)
										Thread.Sleep(500);
									po.CancellationToken.ThrowIfCancellationRequested();
									foreach (long j in newSet)
									{
										if (BitUtilities.PrecomputedBitCount64(j & item) >= t)
										{
											if (j != baseBlock)
											{
												indipendentCoverage = true;
												break;
											}
										}
									}
									if (!indipendentCoverage)
									{
										covered++;
									}
								}
								Interlocked.Decrement(ref toAnalyze);
								prgBlocksToAnalyze.Report(toAnalyze);
								cd64.TryAdd(newBlock, covered);
							});
						}
						else
						{
							foreach (long newBlock in systemBlocks)
							{
								long[] newSet = new long[systemBlocks.Length];
								SwapArray64(baseBlock, systemBlocks, newBlock, newSet);
								long covered = 0;
								foreach (long item in blocksCoveredByBaseBlock)
								{
									bool indipendentCoverage = false;
									while (InPausa)
										Thread.Sleep(500);
									token.ThrowIfCancellationRequested();
									foreach (long j in newSet)
									{
										if (BitUtilities.PrecomputedBitCount64(j & item) >= t)
										{
											if (j != baseBlock)
											{
												indipendentCoverage = true;
												break;
											}
										}
									}
									if (!indipendentCoverage)
									{
										covered++;
									}
								}
								prgBlocksToAnalyze.Report(--toAnalyze);
								lofAnalysisBlocks.Add(new ColonnaAnalisiInfo(newBlock, covered, string.Empty));
							}
						}
					});
				}
			}
			catch(OperationCanceledException)
			{
				// On cancel the label shows the cancelled text. The finally block still publishes
				// whatever blocks were completed.
				lblNrOfBlocksToAnalyze.Text = CANCELLED;
			}
			finally
			{
				// Parallel results are merged here. Only one of the two dictionaries can hold
				// data, depending on which route ran.
				if (cd32.Count > 0)
				{
                    foreach (var item in cd32)
						lofAnalysisBlocks.Add(new ColonnaAnalisiInfo(item.Key, item.Value, string.Empty));
					cd32.Clear();
				}
				else if (cd64.Count > 0)
				{
					foreach (var item in cd64)
						lofAnalysisBlocks.Add(new ColonnaAnalisiInfo(item.Key, item.Value, string.Empty));
				}
				// Results are ordered by ColonnaAnalisiInfo.CompareByCopre before being bound to
				// the analysis grid.
				lofAnalysisBlocks.Sort(ColonnaAnalisiInfo.CompareByCopre());
				AnalysisBlocks = new BindingList<ColonnaAnalisiInfo>(lofAnalysisBlocks);
				grdCoverageAnalysis.DataSource = AnalysisBlocks;
				if (chkOpenCoverageAnalysisInNotepad.Checked)
                {
					// For the optional Notepad report, each block's text is padded to column 45
					// before its covers count. For example, a 20-character block gets 25 spaces.
					var sb = new StringBuilder();
					foreach (var s in AnalysisBlocks)
					{
						sb.Append(s.InStringa);
						sb.Append(' ', 45-s.InStringa.Length);
						sb.Append(" covers " + s.Copre.ToString("N0") + " " + s.ErrorMessage + "\r\n");
					}
					OpenReportInNotepad(sb);
					
				}
			}
		}
        #endregion

        //***********************************************

        #region CoverageImprovements
        private async void btnSearchCoverageImprovements_Click(object sender, EventArgs e)
        {
            // Coverage-improvement handler. It also clears the analysis labels, since this job
            // reports improvements and the best uncovered count.
            DisableFormForWorking();
            ResetAnalysisLabels();
            ResetElapsedTimeLabel();
            InitializeRadWaitingBar();
            Stopwatch sw = new Stopwatch();
            sw.Start();
            await CoverageImprovements();
            sw.Stop();
            lblElapsedTime.Text = sw.Elapsed.ToString();
            ResetRadWaitingBar();
            EnableForm();
        }

        /// <summary>
        /// CoverageImprovements tries replacing each unlocked system block with candidates that
        /// keep some of its numbers and take others from outside. It scores each candidate by how
        /// many blocks would remain uncovered and records every candidate that beats the current
        /// uncovered count. It can then replace the best block automatically and repeat in Loop
        /// mode.
        /// </summary>
        async Task CoverageImprovements()
        {
            // pic has one bit per ticked checkbox in the improvement group. With none ticked, no
            // replacement size would be tried, so the method stops early.
            int pic = GetPointsInCommonWithSystemBlocksForCoverageImprovements();
            if (pic == 0)
            {
                MessageBox.Show(SELECT_CHECKBOX_FOR_COVERAGE_IMPROVEMENT, MESSAGE_BOX_WARNING_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The method works from the uncovered set of a previous check, so it refuses to run
            // until one exists for the current v.
            if (Vktm.V <= 31 ? (UncoveredBlocks32 == null || UncoveredBlocks32.Length == 0) : (UncoveredBlocks64 == null || UncoveredBlocks64.Length == 0))
            {
                MessageBox.Show(NO_UNCOVERED_BLOCKS_FOUND_IN_MEMORY, MESSAGE_BOX_WARNING_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only unlocked blocks may be replaced. Locked ones still count toward coverage
            // through allSystemBlocks.
            long[] unlockedSystemBlocks = ColonneSistema.Where(f => f.Bloccata == false).Select(f => f.Colonna).ToArray();
            long[] allSystemBlocks = null;
            if (unlockedSystemBlocks.Length == 0)
            {
                MessageBox.Show(NO_UNLOCKED_SYSTEM_BLOCKS_FOUND, MESSAGE_BOX_WARNING_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
			else
				allSystemBlocks = ColonneSistema.Select(f => f.Colonna).ToArray();
            int v = Vktm.V;
            int k = Vktm.K;
            int t = Vktm.T;
            int m = Vktm.M;

            // The shared base-coverage arrays are reset before the worker fills them.
            _blocksCoveredByBaseBlock32 = new int[0];
            _blocksCoveredByBaseBlock64 = new long[0];

            _cts = new CancellationTokenSource();
			CancellationToken token = _cts.Token;
            // One reporter per label. They are created here on the UI thread so the worker can
            // report safely.
            IProgress<long> prgBlocksToAnalyze = new Progress<long>(value => lblNrOfBlocksToAnalyze.Text = value.ToString("N0"));
			IProgress<long> prgImprovements = new Progress<long>(value => lblNrOfImprovementsFound.Text = value.ToString("N0"));
			IProgress<long> prgBestUncovering = new Progress<long>(value => lblNrOfBestUncovering.Text = value.ToString("N0"));
			IProgress<long> prgUncoveredBlocks = new Progress<long>(value => lblNrOfUncoveredBlocks.Text = value.ToString("N0"));
			IProgress<double> prgCoveragePercentage = new Progress<double>(value => lblCoveragePercentage.Text = string.Format("{0:P15}", value));
			// All options are read once on the UI thread. Changing the controls during the run has
			// no effect, except Loop, which is read live.
			int maxImprovements = Convert.ToInt32(nudMaxNumberOfImprovements.Value);
            bool autoReplaceBestBlock = chkAutomaticBestBlockReplacement.Checked;
            bool sortSystemBlocks = chkSortSystemBlocksAfterBestBlockReplacement.Checked;
            bool coverageImprovementsInNotepad = chkOpenCoverageImprovementsInNotepad.Checked;
            // cycle fixes the Loop state at the start and governs Notepad reporting. The live Loop
            // property decides whether another pass runs.
            bool cycle = Loop;
            StringBuilder sb = new StringBuilder();
            // SelectedValue is the Key integer from BindSystemBlocksSorting, and Enum.Parse
            // accepts its digits. For example, "2" yields the member whose value is 2.
            TipoOrdinamentoEnum orderBy = (TipoOrdinamentoEnum)Enum.Parse(typeof(TipoOrdinamentoEnum), ddlSystemBlocksSorting.SelectedValue.ToString());
            int toAnalyze;
            CombinationGenerator colonneIntegrali;
            toAnalyze = ColonneSistema.Count;
            colonneIntegrali = new CombinationGenerator(v, k);

            if (v <= 31)
            {
                try
                {
                    await Task.Run(() =>
                    {
                        int bestBlockToReplace;

                        // The first k-combination becomes the base block whose covered
                        // combinations are computed once. Reset rewinds the generator afterwards.
                        _baseBlock32 = colonneIntegrali.GetNextBlock32();
                        colonneIntegrali.Reset();
                        Tuple<List<long>, string> bbc32Info = Helper.BlocksCoveredByBlock(_baseBlock32, v, k, t, m);
                        if (!string.IsNullOrEmpty(bbc32Info.Item2))
                        {
                            MessageBox.Show(TOO_MUCH_MEMORY_REQUIRED, MESSAGE_BOX_ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        _blocksCoveredByBaseBlock32 = Array.ConvertAll(bbc32Info.Item1.ToArray(), i => (int)i);

                        // allSystemBlocks32 includes locked blocks. It is refreshed after an
                        // automatic replacement.
                        int[] allSystemBlocks32 = ColonneSistema.Select(f => (int)f.Colonna).ToArray();
                        do
                        {
                            // The unlocked list is rebuilt each pass, because the previous pass
                            // may have replaced one of its blocks.
                            unlockedSystemBlocks = ColonneSistema.Where(f => f.Bloccata == false).Select(f => f.Colonna).ToArray();
                            toAnalyze = unlockedSystemBlocks.Length;
                            prgBlocksToAnalyze.Report(toAnalyze);
                            int minptsc = Int32.MaxValue;
                            int improvements = 0;
							prgImprovements.Report(improvements);

							// A copy of the current uncovered set forms the base of every
							// notCoveredBlocks array in this pass.
							int[] uncoveredBlocks = UncoveredBlocks32.ToArray();
							int uncoveredCount = uncoveredBlocks.Length;
							// minptsc starts at the current uncovered count, so only candidates
							// that leave strictly fewer uncovered blocks become the best.
							minptsc = uncoveredCount;
                            bestBlockToReplace = 0;
                            int bestReplacingBlock = 0;
                            int[] bestNotCoveredBlocks = new int[0];
                            bool stopSearch = false;

                            foreach (long sblock in unlockedSystemBlocks)
                            {
                                int newSblock = (int)sblock;
                                int[] newBcbb = new int[_blocksCoveredByBaseBlock32.Length];
                                // Mapping the base block's covered list onto newSblock yields the
                                // combinations newSblock itself covers. The same swap trick is
                                // used in CoverageAnalysis.
                                SwapArray32(_baseBlock32, _blocksCoveredByBaseBlock32, newSblock, newBcbb);

                                // The combinations returned here are appended to the current
                                // uncovered blocks, giving notCoveredBlocks: the set a replacement
                                // for newSblock is scored against.
                                var cblocks = Helper.BlocksNotCoveredByBlocks(allSystemBlocks32, newBcbb, newSblock, t);
                                int[] coveredBlocks = cblocks.ToArray();
                                int[] notCoveredBlocks = ConcatArrays32(uncoveredBlocks, coveredBlocks);

                                // Item1 supplies the numbers to keep from and Item2 the numbers to
                                // draw from when building replacement candidates for newSblock.
                                Tuple<int[], int[]> aep32 = Helper.GetElementsArrays(newSblock, v);
                                int[] elements = aep32.Item1;
                                int[] remainingElements = aep32.Item2;

                                // replaceElements is how many numbers are swapped in, so k -
                                // replaceElements numbers of the original are kept. That kept
                                // count is checkbox k - replaceElements, stored at position k -
                                // replaceElements + 1 of pic. For example, with k = 5 and only
                                // checkbox 3 ticked, just replaceElements = 2 runs.
                                for (int replaceElements = 1; replaceElements <= k; replaceElements++)
                                {
                                    if (((BitUtilities.GetBit32(pic, k - replaceElements + 1)) == 1) && (k - replaceElements <= elements.Length) && (replaceElements <= remainingElements.Length))
                                    {
                                        #region
                                        // replaceElements <+> k -> es. w <+> k -> replaceElements 1,2,3 k 5
                                        // replaceElements == k -> 1
                                        // replaceElements == 1 -> k
                                        // replaceElements == 2 -> k-1
                                        // replaceElements == 3 -> k-2
                                        // replaceElements == 4 -> k-3
                                        // .... k == replaceElements -> 1
                                        #endregion

                                        #region
                                        // v = 32, k = 10, t = 6, m = 10
                                        // replaceElements = 3 -> k - 3 = 7
                                        // v = 31, k = 10, t = 6, m = 10
                                        // replaceElements = 3 -> k - 3 = 7
                                        #endregion
                                        CombinationGenerator cgElements = new CombinationGenerator(elements.Length, k - replaceElements);
                                        // For each subset of kept numbers, every subset of outside
                                        // numbers of size replaceElements is tried.
                                        while (cgElements.HasMore())
                                        {
                                            // BlockFromElements turns the generator's chosen
                                            // positions into a mask over the given numbers.
                                            long elementi = Helper.BlockFromElements(elements, cgElements.GetNext());
                                            CombinationGenerator cgRemainingElements = new CombinationGenerator(remainingElements.Length, replaceElements);
                                            while (cgRemainingElements.HasMore())
                                            {
                                                while (InPausa)
                                                    Thread.Sleep(500);
                                                token.ThrowIfCancellationRequested();
                                                // The candidate is the OR of kept and added numbers,
                                                // so it has exactly k numbers when the two sets do
                                                // not overlap.
                                                int replacingBlock = (int)(elementi | Helper.BlockFromElements(remainingElements, cgRemainingElements.GetNext()));
                                                int coverage = 0;
                                                // A candidate covers a combination when they share
                                                // at least t numbers.
                                                foreach (int item in notCoveredBlocks)
                                                {
                                                    if (BitUtilities.PrecomputedBitCount32(replacingBlock & item) >= t)
                                                        coverage++;
                                                }
                                                // ptsc is the uncovered count if this candidate
                                                // replaced newSblock. For example, with 12
                                                // uncovered, 5 more exposed by removing newSblock
                                                // (17 in all), and 9 covered by the candidate, ptsc
                                                // is 8.
                                                int ptsc = notCoveredBlocks.Length - coverage; // uncovered blocks

                                                // Only candidates that beat the current uncovered
                                                // count count as improvements. An equal count is
                                                // ignored.
                                                if (ptsc < uncoveredCount)
                                                {
                                                    // Every improvement is logged for the report, but
                                                    // only in single-pass mode, so looping does not grow
                                                    // the report without end.
                                                    if (!cycle && coverageImprovementsInNotepad)
                                                    {
                                                        sb.AppendLine(Helper.BlockInString(replacingBlock, Global.ZeroPrefix) + " in place of " + Helper.BlockInString(newSblock, Global.ZeroPrefix) + " uncovered blocks " + ptsc.ToString("N0"));
                                                    }

                                                    improvements++;
                                                    // A new best stores a copy of notCoveredBlocks,
                                                    // because that array is rebuilt for the next system
                                                    // block and is needed later to compute the uncovered
                                                    // set after replacement.
                                                    if (ptsc < minptsc)
                                                    {
                                                        minptsc = ptsc;
                                                        bestBlockToReplace = newSblock;
                                                        bestReplacingBlock = replacingBlock;
                                                        bestNotCoveredBlocks = Helper.CloneArray32(notCoveredBlocks);
                                                        prgImprovements.Report(improvements);
                                                        prgBestUncovering.Report(minptsc);
                                                    }
                                                    // The search ends at a perfect candidate, or when
                                                    // the improvement count reaches the maximum, where 0
                                                    // means no limit.
                                                    if (ptsc == 0)
                                                        stopSearch = true;
                                                    if (maxImprovements > 0)
                                                    {
                                                        if (improvements >= maxImprovements)
                                                            stopSearch = true;
                                                    }
                                                    // break leaves only the innermost loop, so
                                                    // stopSearch is checked again at each enclosing
                                                    // level to unwind all four loops.
                                                    if (stopSearch)
                                                        break;
                                                }
                                            }
                                            if (stopSearch)
                                                break;
                                        }
                                    }
                                    if (stopSearch)
                                        break;
                                }
                                if (stopSearch)
                                    break;
                                // The countdown drops only for blocks whose candidates were fully
                                // scanned.
                                toAnalyze--;
                                prgBlocksToAnalyze.Report(toAnalyze);
                            }

                            prgImprovements.Report(improvements);
                            // The best result is placed at the top of the report, above the
                            // individual improvement lines.
                            if (!cycle && coverageImprovementsInNotepad && improvements > 0)
                            {
                                sb.Insert(0, "Best block to replace " + Helper.BlockInString(bestBlockToReplace, Global.ZeroPrefix) + "\r\nBest replacing block " + Helper.BlockInString(bestReplacingBlock, Global.ZeroPrefix) + "\r\nUncovered blocks " + minptsc.ToString("N0") + "\r\n\r\n");
                            }
                            // With automatic replacement, the best block is overwritten in place
                            // and the uncovered set is recomputed without a full check.
                            if (autoReplaceBestBlock)
                            {
                                if (improvements > 0)
                                {
                                    // The block is found by value, so with duplicates the first
                                    // match is the one replaced.
                                    ColonnaSistemaInfo systemBlock = ColonneSistema.Where(f => f.Colonna == bestBlockToReplace).FirstOrDefault();
                                    systemBlock.Colonna = bestReplacingBlock;
                                    // Sorting creates a new BindingList. ListChanged must be
                                    // attached again and the grid rebound through Invoke, because
                                    // this code runs on the worker.
                                    if (sortSystemBlocks)
                                    {
                                        List<ColonnaSistemaInfo> clist = new List<ColonnaSistemaInfo>(ColonneSistema.ToList());
                                        SortListOfColonnaSistemaInfo(ref clist, orderBy);
                                        ColonneSistema = new BindingList<ColonnaSistemaInfo>(clist);
										ColonneSistema.RaiseListChangedEvents = true;
										ColonneSistema.ListChanged += ColonneSistema_ListChanged;
                                        grdColonneSistema.Invoke(new GrdColonneSistemaChangeDataSourceDelegate(GrdColonneSistemaChangeDataSource));
                                    }
                                    allSystemBlocks32 = ColonneSistema.Select(f => (int)f.Colonna).ToArray();
                                    // The new uncovered set is the best candidate's
                                    // notCoveredBlocks minus those the replacing block now reaches
                                    // with t or more shared numbers.
                                    List<int> bloccatiRimasti = new List<int>();
                                    foreach (int b32 in bestNotCoveredBlocks)
                                    {
                                        if (BitUtilities.PrecomputedBitCount32(b32 & bestReplacingBlock) < t)
                                        {
                                            bloccatiRimasti.Add(b32);
                                        }
                                    }
                                    UncoveredBlocks32 = bloccatiRimasti.ToArray();
                                    prgUncoveredBlocks.Report(UncoveredBlocks32.Length);
                                    // Coverage is recomputed against C(v, m) the same way
                                    // CheckSystem does.
                                    prgCoveragePercentage.Report((double)(ColonneIntegraliM - UncoveredBlocks32.Length)/ColonneIntegraliM);
                                }
                            }
                            // Another pass runs only while Loop is on, the pass found an
                            // improvement, and some blocks remain uncovered.
                            if (!(Loop && (improvements > 0 && minptsc > 0)))
                                break;
                            colonneIntegrali.Reset();
                        } while (true);
                    });
                }
                catch (OperationCanceledException)
                {
                    // On cancel the label shows the cancelled text. The finally block still writes
                    // the report and rebinds.
                    lblNrOfBlocksToAnalyze.Text = CANCELLED;
                }
                finally
                {
                    // The report opens only in single-pass mode when something was written.
                    if (!cycle && coverageImprovementsInNotepad && sb.Length > 0)
                        OpenReportInNotepad(sb);
					// The grid is rebound from UncoveredBlocks32, whether or not a replacement
					// changed it.
					BindUncoveredBlocks(UncoveredBlocks32.Select(i => (long)i).Take(Global.MaxUncoveredBlocksToSee).ToList());
				}

            }
            else
            {
                // This is the long-mask version for v above 31. It differs only in using
                // allSystemBlocks directly instead of an int copy.
                try
                {
                    await Task.Run(() =>
                    {
                        long bestBlockToReplace;

                        _baseBlock64 = colonneIntegrali.GetNextBlock64();
                        colonneIntegrali.Reset();
                        Tuple<List<long>, string> bbc64Info = Helper.BlocksCoveredByBlock(_baseBlock64, v, k, t, m);
                        if (!string.IsNullOrEmpty(bbc64Info.Item2))
                        {
                            MessageBox.Show(TOO_MUCH_MEMORY_REQUIRED, MESSAGE_BOX_ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        _blocksCoveredByBaseBlock64 = bbc64Info.Item1.ToArray();

                        do
                        {
                            unlockedSystemBlocks = ColonneSistema.Where(f => f.Bloccata == false).Select(f => f.Colonna).ToArray();
                            toAnalyze = unlockedSystemBlocks.Length;
                            prgBlocksToAnalyze.Report(toAnalyze);
                            long minptsc = long.MaxValue;
                            int improvements = 0;
                            prgImprovements.Report(improvements);

                            long[] uncoveredBlocks = UncoveredBlocks64.ToArray();
                            long uncoveredCount = uncoveredBlocks.Length;
                            minptsc = uncoveredCount;
                            bestBlockToReplace = 0;
                            long bestReplacingBlock = 0;
                            long[] bestNotCoveredBlocks = new long[0];
                            bool stopSearch = false;

                            foreach (long newSblock in unlockedSystemBlocks)
                            {
                                long[] newBcbb = new long[_blocksCoveredByBaseBlock64.Length];
                                SwapArray64(_baseBlock64, _blocksCoveredByBaseBlock64, newSblock, newBcbb);

                                // allSystemBlocks includes locked blocks and is refreshed after
                                // each automatic replacement.
                                var cblocks = Helper.BlocksNotCoveredByBlocks(allSystemBlocks, newBcbb, newSblock, t);
                                long[] coveredBlocks = cblocks.ToArray();
                                long[] notCoveredBlocks = ConcatArrays64(uncoveredBlocks, coveredBlocks);

                                Tuple<int[], int[]> aep64 = Helper.GetElementsArrays(newSblock, v);
                                int[] elements = aep64.Item1;
                                int[] remainingElements = aep64.Item2;

                                for (int replaceElements = 1; replaceElements <= k; replaceElements++)
                                {
                                    // The kept count maps to pic exactly as in the int version.
                                    if (((BitUtilities.GetBit32(pic, k - replaceElements + 1)) == 1) && (k - replaceElements <= elements.Length) && (replaceElements <= remainingElements.Length))
                                    {
                                        #region
                                        // replaceElements <+> k -> es. w <+> k -> replaceElements 1,2,3 k 5
                                        // replaceElements == k -> 1
                                        // replaceElements == 1 -> k
                                        // replaceElements == 2 -> k-1
                                        // replaceElements == 3 -> k-2
                                        // replaceElements == 4 -> k-3
                                        // .... k == replaceElements -> 1
                                        #endregion

                                        #region
                                        // v = 32, k = 10, t = 6, m = 10
                                        // replaceElements = 3 -> k - 3 = 7
                                        // v = 31, k = 10, t = 6, m = 10
                                        // replaceElements = 3 -> k - 3 = 7
                                        #endregion
                                        CombinationGenerator cgElements = new CombinationGenerator(elements.Length, k - replaceElements);
                                        while (cgElements.HasMore())
                                        {
                                            long elementi = Helper.BlockFromElements(elements, cgElements.GetNext());
                                            CombinationGenerator cgRemainingElements = new CombinationGenerator(remainingElements.Length, replaceElements);
                                            while (cgRemainingElements.HasMore())
                                            {
                                                while (InPausa)
                                                    Thread.Sleep(500);
                                                token.ThrowIfCancellationRequested();
                                                long replacingBlock = elementi | Helper.BlockFromElements(remainingElements, cgRemainingElements.GetNext());
                                                long coverage = 0;
                                                foreach (long item in notCoveredBlocks)
                                                {
                                                    if (BitUtilities.PrecomputedBitCount64(replacingBlock & item) >= t)
                                                        coverage++;
                                                }
                                                long ptsc = notCoveredBlocks.Length - coverage; // uncovered blocks

                                                if (ptsc < uncoveredCount)
                                                {
                                                    if (!cycle && coverageImprovementsInNotepad)
                                                    {
                                                        sb.AppendLine(Helper.BlockInString(replacingBlock, Global.ZeroPrefix) + " in place of " + Helper.BlockInString(newSblock, Global.ZeroPrefix) + " uncovered blocks " + ptsc.ToString("N0"));
                                                    }

                                                    improvements++;
                                                    if (ptsc < minptsc)
                                                    {
                                                        minptsc = ptsc;
                                                        bestBlockToReplace = newSblock;
                                                        bestReplacingBlock = replacingBlock;
                                                        bestNotCoveredBlocks = Helper.CloneArray64(notCoveredBlocks);
                                                        prgImprovements.Report(improvements);
                                                        prgBestUncovering.Report(minptsc);
                                                    }
                                                    if (ptsc == 0)
                                                        stopSearch = true;
                                                    if (maxImprovements > 0)
                                                    {
                                                        if (improvements >= maxImprovements)
                                                            stopSearch = true;
                                                    }
                                                    if (stopSearch)
                                                        break;
                                                }
                                            }
                                            if (stopSearch)
                                                break;
                                        }
                                    }
                                    if (stopSearch)
                                        break;
                                }
                                if (stopSearch)
                                    break;
                                toAnalyze--;
                                prgBlocksToAnalyze.Report(toAnalyze);
                            }
                            prgImprovements.Report(improvements);
                            if (!cycle && coverageImprovementsInNotepad && improvements > 0)
                            {
                                sb.Insert(0, "Best block to replace " + Helper.BlockInString(bestBlockToReplace, Global.ZeroPrefix) + "\r\nBest replacing block " + Helper.BlockInString(bestReplacingBlock, Global.ZeroPrefix) + "\r\nUncovered blocks " + minptsc.ToString("N0") + "\r\n\r\n");
                            }
                            if (autoReplaceBestBlock)
                            {
                                if (improvements > 0)
                                {
                                    // This in-place replacement mirrors the int version.
                                    ColonnaSistemaInfo systemBlock = ColonneSistema.Where(f => f.Colonna == bestBlockToReplace).FirstOrDefault();
                                    systemBlock.Colonna = bestReplacingBlock;
                                    if (sortSystemBlocks)
                                    {
                                        List<ColonnaSistemaInfo> clist = new List<ColonnaSistemaInfo>(ColonneSistema.ToList());
                                        SortListOfColonnaSistemaInfo(ref clist, orderBy);
                                        ColonneSistema = new BindingList<ColonnaSistemaInfo>(clist);
                                        ColonneSistema.RaiseListChangedEvents = true;
                                        ColonneSistema.ListChanged += ColonneSistema_ListChanged;
                                        grdColonneSistema.Invoke(new GrdColonneSistemaChangeDataSourceDelegate(GrdColonneSistemaChangeDataSource));
                                    }
                                    allSystemBlocks = ColonneSistema.Select(f => f.Colonna).ToArray();
                                    List<long> bloccatiRimasti = new List<long>();
                                    foreach (long b64 in bestNotCoveredBlocks)
                                    {
                                        if (BitUtilities.PrecomputedBitCount64(b64 & bestReplacingBlock) < t)
                                        {
                                            bloccatiRimasti.Add(b64);
                                        }
                                    }
                                    UncoveredBlocks64 = bloccatiRimasti.ToArray();
                                    prgUncoveredBlocks.Report(UncoveredBlocks64.Length);
                                    prgCoveragePercentage.Report((double)(ColonneIntegraliM - UncoveredBlocks64.Length)/ColonneIntegraliM);
                                }
                            }
                            // The continuation rule matches the int version.
                            if (!(Loop && (improvements > 0 && minptsc > 0)))
                                break;
                            colonneIntegrali.Reset();
                        } while (true);
                    });
                }
                catch (OperationCanceledException)
                {
                    lblNrOfBlocksToAnalyze.Text = CANCELLED;
                }
                finally
				{
					if (!cycle && coverageImprovementsInNotepad && sb.Length > 0)
						OpenReportInNotepad(sb);
					BindUncoveredBlocks(UncoveredBlocks64.Take(Global.MaxUncoveredBlocksToSee).ToList());
				}

            }
        }
        /// <summary>
        /// Assigns ColonneSistema to the system grid, hopping to the grid's thread when called from
        /// a worker.
        /// </summary>
        public void GrdColonneSistemaChangeDataSource()
        {
            if (grdColonneSistema.InvokeRequired)
            {
                grdColonneSistema.Invoke(new MethodInvoker(() => { grdColonneSistema.DataSource = ColonneSistema; }));
            }
            else
            {
                grdColonneSistema.DataSource = ColonneSistema;
            }
        }
        /// <summary>
        /// Binds CoveredBlocks to the multicovered grid on the grid's thread.
        /// </summary>
        public void GrdMulticoveredChangeDataSource()
        {
            if (grdMulticovered.InvokeRequired)
            {
                grdMulticovered.Invoke(new MethodInvoker(() => { grdMulticovered.DataSource = CoveredBlocks; }));
            }
            else
            {
                grdMulticovered.DataSource = CoveredBlocks;
            }
        }
        /// <summary>
        /// Binds BestCoveringBlocks to the best-block grid on the grid's thread.
        /// </summary>
        public void GrdBestCoveringBlocksChangeDataSource()
        {
            if (grdBestCoveringBlocks.InvokeRequired)
            {
                grdBestCoveringBlocks.Invoke(new MethodInvoker(() => { grdBestCoveringBlocks.DataSource = BestCoveringBlocks; }));
            }
            else
            {
                grdBestCoveringBlocks.DataSource = BestCoveringBlocks;
            }
        }
		public void ColonneSistemaRemoveElement(ColonnaSistemaInfo systemBlock)
		{
			ColonneSistema.Remove(systemBlock);
		}
		public void ColonneSistemaAddElement(ColonnaSistemaInfo systemBlock)
		{
			ColonneSistema.Add(systemBlock);
		}
		/// <summary>
		/// Fills the EmptyCell column of the given row with blockIndex asterisks; for example,
		/// blockIndex 3 gives "***".
		/// </summary>
		public void GrdMulticoveredRowSelection(int rowIndex, int blockIndex)
		{
			string emptyCell = "";
			for (int i = 0; i < blockIndex; i++)
			{
				emptyCell += "*";
			}
			grdMulticovered.Rows[rowIndex].Cells["EmptyCell"].Value = emptyCell;
		}
        /// <summary>
        /// Sorts by block text or by block value. The zyx and 321 orders reverse the ascending
        /// sort. Any other value falls back to abc.
        /// </summary>
        private void SortListOfColonnaSistemaInfo(ref List<ColonnaSistemaInfo> lofColonnaSistemaInfo, TipoOrdinamentoEnum orderBy)
        {
            switch (orderBy)
            {
                case TipoOrdinamentoEnum.Ord_abc:
                    lofColonnaSistemaInfo.Sort(ColonnaBaseInfo.CompareByColonnaInStringa());
                    break;
                case TipoOrdinamentoEnum.Ord_zyx:
                    lofColonnaSistemaInfo.Sort(ColonnaBaseInfo.CompareByColonnaInStringa());
                    lofColonnaSistemaInfo.Reverse();
                    break;
                case TipoOrdinamentoEnum.Ord_123:
                    lofColonnaSistemaInfo.Sort(ColonnaSistemaInfo.CompareByColonna());
                    break;
                case TipoOrdinamentoEnum.Ord_321:
                    lofColonnaSistemaInfo.Sort(ColonnaSistemaInfo.CompareByColonna());
                    lofColonnaSistemaInfo.Reverse();
                    break;
                default:
                    lofColonnaSistemaInfo.Sort(ColonnaBaseInfo.CompareByColonnaInStringa());
                    break;
            }
        }

        /// <summary>
        /// Builds the mask from the improvement checkboxes. The number after the underscore in each
        /// name is its index. For example, "chkSbPicFci_3" sets position 4, the position
        /// CoverageImprovements tests for a kept count of 3.
        /// </summary>
        private int GetPointsInCommonWithSystemBlocksForCoverageImprovements()
        {
            int result = 0;
            foreach (var chk in gbxPointsInCommonWithSystemBlocksForCoverageImprovements.Controls.OfType<CheckBox>())
            {
                if (chk.Checked)
                {
                    int checkIndex = int.Parse(chk.Name.Split('_')[1]);
                    result = BitUtilities.SetBit32(result, checkIndex + 1);
                }
            }
            return result;
        }
        #endregion

        //***********************************************

        #region SearchBestCoveringBlocks
        private async void btnSearchBestCoveringBlocks_Click(object sender, EventArgs e)
        {
            // Best-covering-blocks handler, using the same pattern as the other jobs.
            DisableFormForWorking();
            ResetAnalysisLabels();
            ResetElapsedTimeLabel();
            InitializeRadWaitingBar();
            Stopwatch sw = new Stopwatch();
            sw.Start();
            await SearchBestCoveringBlocks();
            sw.Stop();
            lblElapsedTime.Text = sw.Elapsed.ToString();
            ResetRadWaitingBar();
            EnableForm();
        }

        /// <summary>
        /// SearchBestCoveringBlocks ranks candidate blocks by how many uncovered blocks each
        /// reaches with at least t shared numbers. Candidates are either all k-combinations or the
        /// uncovered blocks themselves. They can be filtered to those whose shared count with every
        /// system block is a ticked value.
        /// </summary>
        private async Task SearchBestCoveringBlocks()
        {
            int pic = GetPointsInCommonWithSystemBlocksForBestCoveringBlocksSearch();
            if (Vktm.V <= 31 ? (UncoveredBlocks32 == null || UncoveredBlocks32.Length == 0) : (UncoveredBlocks64 == null || UncoveredBlocks64.Length == 0))
            {
                MessageBox.Show(NO_UNCOVERED_BLOCKS_FOUND_IN_MEMORY, MESSAGE_BOX_WARNING_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            int v = Vktm.V;
            int k = Vktm.K;
            int t = Vktm.T;
            int m = Vktm.M;

            // fullBin sets positions 1 to k; with k = 5 that is positions 1 through 5. When all k
            // checkboxes are ticked, the filter would pass everything, so it is skipped.
            int fullBin = 0;
            for (int i = 0; i < k; i++)
                fullBin = BitUtilities.SetBit32(fullBin, i + 1);
            bool fullSearch = (fullBin & pic) == fullBin;

            long[] allSystemBlocks = ColonneSistema.Select(f => f.Colonna).ToArray();

			_cts = new CancellationTokenSource();
			CancellationToken token = _cts.Token;
			IProgress<long> prgBlocksToAnalyze = new Progress<long>(value => lblNrOfBlocksToAnalyze.Text = value.ToString("N0"));
			CombinationGenerator colonneIntegrali = new CombinationGenerator(v, k);
            long toAnalyze = 0;
            long coverage = 0;
            // The running best starts at 1, so candidates that cover nothing are never stored.
            long bestCoverage = 1;
            List<ColonnaACoperturaInfo> bestCoveringBlocks = new List<ColonnaACoperturaInfo>();
            bool useParallel = false;
            ConcurrentDictionary<int, int> cdBestCov32 = new ConcurrentDictionary<int, int>();
            ConcurrentDictionary<long, long> cdBestCov64 = new ConcurrentDictionary<long, long>();
            bool showWarning = false;
            if (v <= 31)
            {
                try
                {
                    // The worker reads a private copy, so later changes to UncoveredBlocks32
                    // cannot alter the search.
                    int[] uncoveredBlocks32 = Helper.CloneArray32(UncoveredBlocks32);
                    await Task.Run(() =>
                    {
                        if (rdbWithinKCombinations.IsChecked)
                        {
                            // The k-combination search goes parallel above one billion
                            // candidate-versus-uncovered tests. For example, 252 candidates
                            // against 12 uncovered stays sequential.
                            if (Global.UseParallel)
                                useParallel = colonneIntegrali.GetTotal() * uncoveredBlocks32.Length > 1000000000;
                            toAnalyze = colonneIntegrali.GetTotal();
                            prgBlocksToAnalyze.Report(toAnalyze);
                            if (useParallel)
                            {
                                ParallelOptions po = new ParallelOptions();
                                po.CancellationToken = token;
                                po.MaxDegreeOfParallelism = Environment.ProcessorCount;

                                // Candidates that pass the filter are buffered in chunks of
                                // 100,000,000 and scored with Parallel.For when a chunk fills or
                                // the last combination arrives.
                                long blocksAccumulated = 100000000;
                                long total = colonneIntegrali.GetTotal();
                                long i = 0;
                                long accumulated = 0;
                                var integrali = new List<int>();
                                int bestCov = 1;
                                while (colonneIntegrali.HasMore())
                                {
                                    int block32 = colonneIntegrali.GetNextBlock32();

                                    i++;
                                    accumulated++;
                                    while (InPausa)
                                        Thread.Sleep(500);
                                    token.ThrowIfCancellationRequested();

                                    // The filter rejects a candidate when its shared count with
                                    // any system block, plus one, is an unticked position. For
                                    // example, with checkboxes 0, 1 and 2 ticked, sharing 3
                                    // numbers with any system block rejects it.
                                    if (!fullSearch)
                                    {
                                        bool okint = true;
                                        foreach (long stemp in allSystemBlocks)
                                        {
                                            int sblock = (int)stemp;
                                            if (BitUtilities.GetBit(pic, (BitUtilities.PrecomputedBitCount32(block32 & sblock) + 1)) == 0L)
                                            {
                                                // Rejected candidates never reach Parallel.For, so
                                                // their share of the countdown is removed here.
                                                toAnalyze--;
                                                okint = false;
                                                break;
                                            }
                                        }
                                        if (okint)
                                            integrali.Add(block32);
                                    }
                                    else
                                    {
                                        integrali.Add(block32);
                                    }

                                    if (accumulated % blocksAccumulated == 0 || i == total)
                                    {
                                        Parallel.For(0, integrali.Count, po, (index) =>
                                         {
                                             int blockCoverage = 0;
                                             int block = integrali[index];
                                             foreach (int item in uncoveredBlocks32)
                                             {
                                                 while (InPausa)
                                                     Thread.Sleep(500);
                                                 po.CancellationToken.ThrowIfCancellationRequested();
                                                 if (BitUtilities.PrecomputedBitCount32(block & item) >= t)
                                                 {
                                                     blockCoverage++;
                                                 }
                                             }
                                             // The CompareExchange loop raises bestCov to
                                             // blockCoverage without a lock. It retries if another
                                             // thread changed bestCov meanwhile and stops once
                                             // bestCov is at least blockCoverage.
                                             if (blockCoverage >= bestCov)
                                             {
                                                 for (int seen = bestCov; seen < blockCoverage; seen = bestCov)
                                                     Interlocked.CompareExchange(ref bestCov, blockCoverage, seen);
                                                 // Duplicate candidates keep their first score. At
                                                 // 20,000 stored blocks the run is cancelled, and the
                                                 // finally block shows the warning.
                                                 cdBestCov32.TryAdd(block, blockCoverage);
                                                 if (cdBestCov32.Count >= 20000)
                                                 {
                                                     showWarning = true;
                                                     _cts.Cancel(true);
                                                 }
                                             }
                                             Interlocked.Decrement(ref toAnalyze);
                                             if (toAnalyze % 10000 == 0)
                                                 prgBlocksToAnalyze.Report(toAnalyze);
                                         });
                                        // A new buffer starts the next chunk.
                                        integrali = new List<int>();
                                    }
                                }
                            }
                            else
                            {
                                while (colonneIntegrali.HasMore())
                                {
                                    int block32 = colonneIntegrali.GetNextBlock32();
                                    bool okint = true;
                                    if (!fullSearch)
                                    {
                                        foreach (var stemp in allSystemBlocks)
                                        {
                                            int sblock = (int)stemp;
                                            if (BitUtilities.GetBit(pic, (BitUtilities.PrecomputedBitCount32(block32 & sblock) + 1)) == 0L)
                                            {
                                                okint = false;
                                                break;
                                            }
                                        }
                                    }
                                    if (okint)
                                    {
                                        coverage = 0;
                                        foreach (int item in uncoveredBlocks32)
                                        {
                                            while (InPausa)
                                                Thread.Sleep(500);
                                            token.ThrowIfCancellationRequested();
                                            if (BitUtilities.PrecomputedBitCount32(block32 & item) >= t)
                                            {
                                                coverage++;
                                            }
                                        }
                                        // The list keeps every candidate that equalled or beat the
                                        // running best when it was scored. Earlier, weaker entries
                                        // stay in the list, and the final descending sort pushes
                                        // them down.
                                        if (coverage >= bestCoverage)
                                        {
                                            bestCoverage = coverage;
                                            bestCoveringBlocks.Add(new ColonnaACoperturaInfo(block32, coverage));
                                            if (bestCoveringBlocks.Count >= 20000)
                                            {
                                                showWarning = true;
                                                _cts.Cancel(true);
                                            }
                                        }
                                    }
                                    toAnalyze--;
                                    if (toAnalyze % 10000 == 0)
                                        prgBlocksToAnalyze.Report(toAnalyze);
                                }
                            }
                        }
                        else
                        {
                            // When searching within uncovered blocks, each is scored against all
                            // the others, so parallel work starts above 15,000 squared, which is
                            // 225,000,000 pairs.
                            if (Global.UseParallel)
                                useParallel = (long)uncoveredBlocks32.Length * (long)uncoveredBlocks32.Length > 15000L * 15000L;
                            toAnalyze = uncoveredBlocks32.Length;
                            prgBlocksToAnalyze.Report(toAnalyze);
                            if (useParallel)
                            {
                                ParallelOptions po = new ParallelOptions();
                                po.CancellationToken = token;
                                po.MaxDegreeOfParallelism = Environment.ProcessorCount;
                                int bestCov = 1;
                                Parallel.For(0, uncoveredBlocks32.Length, po, (index) =>
                                {
                                    int block32 = uncoveredBlocks32[index];
                                    bool okint = true;
                                    if (!fullSearch)
                                    {
                                        foreach (long stemp in allSystemBlocks)
                                        {
                                            int sblock = (int)stemp;
                                            if (BitUtilities.GetBit(pic, (BitUtilities.PrecomputedBitCount32(block32 & sblock) + 1)) == 0L)
                                            {
                                                okint = false;
                                                break;
                                            }
                                        }
                                    }
                                    if (okint)
                                    {
                                        int blockCoverage = 0;
                                        foreach (int item in uncoveredBlocks32)
                                        {
                                            while (InPausa)
                                                Thread.Sleep(500);
                                            po.CancellationToken.ThrowIfCancellationRequested();
                                            if (BitUtilities.PrecomputedBitCount32(block32 & item) >= t)
                                            {
                                                blockCoverage++;
                                            }
                                        }
                                        if (blockCoverage >= bestCov)
                                        {
                                            for (int seen = bestCov; seen < blockCoverage; seen = bestCov)
                                                Interlocked.CompareExchange(ref bestCov, blockCoverage, seen);
                                            cdBestCov32.TryAdd(block32, blockCoverage);
                                            if (cdBestCov32.Count >= 20000)
                                            {
                                                showWarning = true;
                                                _cts.Cancel(true);
                                            }
                                        }
                                    }
                                    Interlocked.Decrement(ref toAnalyze);
                                    if (toAnalyze % 10000 == 0)
                                        prgBlocksToAnalyze.Report(toAnalyze);

                                });
                            }
                            else
                            {
                                foreach (int block32 in uncoveredBlocks32)
                                {
                                    bool okint = true;
                                    if (!fullSearch)
                                    {
                                        foreach (var stemp in allSystemBlocks)
                                        {
                                            int sblock = (int)stemp;
                                            if (BitUtilities.GetBit(pic, (BitUtilities.PrecomputedBitCount32(block32 & sblock) + 1)) == 0L)
                                            {
                                                okint = false;
                                                break;
                                            }
                                        }
                                    }
                                    if (okint)
                                    {
                                        coverage = 0;
                                        foreach (int item in uncoveredBlocks32)
                                        {
                                            while (InPausa)
                                                Thread.Sleep(500);
                                            token.ThrowIfCancellationRequested();
                                            if (BitUtilities.PrecomputedBitCount32(block32 & item) >= t)
                                            {
                                                coverage++;
                                            }
                                        }
                                        if (coverage >= bestCoverage)
                                        {
                                            bestCoverage = coverage;
                                            bestCoveringBlocks.Add(new ColonnaACoperturaInfo(block32, coverage));
                                            if (bestCoveringBlocks.Count >= 20000)
                                            {
                                                showWarning = true;
                                                _cts.Cancel(true);
                                            }
                                        }
                                    }
                                    toAnalyze--;
                                    if (toAnalyze % 10000 == 0)
                                        prgBlocksToAnalyze.Report(toAnalyze);
                                }
                            }
                        }
                        prgBlocksToAnalyze.Report(0);
                    });
                }
                catch (OperationCanceledException)
                {
                    lblNrOfBlocksToAnalyze.Text = CANCELLED;
                }
                finally
                {
                    // After success or cancellation, the warning is shown if the cap was hit.
                    // Parallel results are merged, sorted descending by coverage and bound through
                    // Invoke.
                    if (showWarning)
                        MessageBox.Show(TOO_MANY_BLOCKS_TO_STORE, MESSAGE_BOX_WARNING_CAPTION, MessageBoxButtons.OK);
                    if (cdBestCov32.Count > 0)
                    {
                        foreach (var item in cdBestCov32)
                            bestCoveringBlocks.Add(new ColonnaACoperturaInfo(item.Key, item.Value));
                        cdBestCov32.Clear();
                    }
                    bestCoveringBlocks.Sort(ColonnaACoperturaInfo.CompareByCopre());
                    bestCoveringBlocks.Reverse();
                    BestCoveringBlocks = bestCoveringBlocks;
                    grdBestCoveringBlocks.Invoke(new GrdBestCoveringBlocksChangeDataSourceDelegate(GrdBestCoveringBlocksChangeDataSource));
                }
            }
            else
            {
              
                // This is the long-mask twin of the search above, for v above 31.
                try
                {
                    long[] uncoveredBlocks64 = Helper.CloneArray64(UncoveredBlocks64);
                    await Task.Run(() =>
                    {
                        if (rdbWithinKCombinations.IsChecked)
                        {
                            if (Global.UseParallel)
                                useParallel = colonneIntegrali.GetTotal() * uncoveredBlocks64.Length > 1000000000;
                            toAnalyze = colonneIntegrali.GetTotal();
                            prgBlocksToAnalyze.Report(toAnalyze);
                            if (useParallel)
                            {
                                ParallelOptions po = new ParallelOptions();
                                po.CancellationToken = token;
                                po.MaxDegreeOfParallelism = Environment.ProcessorCount;
                                
                                long blocksAccumulated = 100000000;
                                long total = colonneIntegrali.GetTotal();
                                long i = 0;
                                long accumulated = 0;
                                var integrali = new List<long>();
                                int bestCov = 1;
                                while (colonneIntegrali.HasMore())
                                {
									long block64 = colonneIntegrali.GetNextBlock64();
									i++;
									accumulated++;
									while (InPausa)
										Thread.Sleep(500);
									token.ThrowIfCancellationRequested();
									if (!fullSearch)
									{
										bool okint = true;
										foreach (long sblock in allSystemBlocks)
										{
											if (BitUtilities.GetBit(pic, (BitUtilities.PrecomputedBitCount64(block64 & sblock) + 1)) == 0L)
											{
												toAnalyze--;
												okint = false;
												break;
											}
										}
										if (okint)
											integrali.Add(block64);
									}
									else
									{
										integrali.Add(block64);
									}

									if (accumulated % blocksAccumulated == 0 || i == total)
									{
										Parallel.For(0, integrali.Count, po, (index) =>
										{
											int blockCoverage = 0;
                                            long block = integrali[index];
											foreach (long item in uncoveredBlocks64)
											{
                                                while (InPausa)
                                                    Thread.Sleep(500);
                                                po.CancellationToken.ThrowIfCancellationRequested();
												if (BitUtilities.PrecomputedBitCount64(block & item) >= t)
												{
													blockCoverage++;
												}
											}
											if (blockCoverage >= bestCov)
											{
												for (int seen = bestCov; seen < blockCoverage; seen = bestCov)
													Interlocked.CompareExchange(ref bestCov, blockCoverage, seen);
												cdBestCov64.TryAdd(block, blockCoverage);
												if (cdBestCov64.Count >= 20000)
												{
													showWarning = true;
													_cts.Cancel(true);
												}
											}
											Interlocked.Decrement(ref toAnalyze);
											if (toAnalyze % 10000 == 0)
												prgBlocksToAnalyze.Report(toAnalyze);
										});
										integrali = new List<long>();
									}
								}
                            }
                            else
							{
                                while (colonneIntegrali.HasMore())
                                {
                                    long block64 = colonneIntegrali.GetNextBlock64();
                                    bool okint = true;
                                    if (!fullSearch)
                                    {
                                        foreach (long sblock64 in allSystemBlocks)
                                        {
                                            if (BitUtilities.GetBit(pic, (BitUtilities.PrecomputedBitCount64(block64 & sblock64) + 1)) == 0L)
                                            {
                                                okint = false;
                                                break;
                                            }
                                        }
                                    }
                                    if (okint)
                                    {
                                        coverage = 0;
                                        foreach (long item in uncoveredBlocks64)
                                        {
                                            while (InPausa)
                                                Thread.Sleep(500);
                                            token.ThrowIfCancellationRequested();
                                            if (BitUtilities.PrecomputedBitCount64(block64 & item) >= t)
                                            {
                                                coverage++;
                                            }
                                        }
                                        if (coverage >= bestCoverage)
                                        {
                                            bestCoverage = coverage;
                                            bestCoveringBlocks.Add(new ColonnaACoperturaInfo(block64, coverage));
                                            if (bestCoveringBlocks.Count >= 20000)
                                            {
                                                showWarning = true;
                                                _cts.Cancel(true);
                                            }
                                        }
                                    }
                                    toAnalyze--;
                                    if (toAnalyze % 10000 == 0)
                                        prgBlocksToAnalyze.Report(toAnalyze);
                                }
                            }
                        }
                        else
                        {
                            if (Global.UseParallel)
                                useParallel = (long)uncoveredBlocks64.Length * (long)uncoveredBlocks64.Length > 15000L * 15000L;
                            toAnalyze = uncoveredBlocks64.Length;
                            prgBlocksToAnalyze.Report(toAnalyze);
                            if (useParallel)
                            {
                                ParallelOptions po = new ParallelOptions();
                                po.CancellationToken = token;
                                po.MaxDegreeOfParallelism = Environment.ProcessorCount;
                                int bestCov = 1;
                                Parallel.For(0, uncoveredBlocks64.Length, po, (index) =>
                                {
                                    long block64 = uncoveredBlocks64[index];
                                    bool okint = true;
                                    if (!fullSearch)
                                    {
                                        foreach (long sblock64 in allSystemBlocks)
                                        {
                                            if (BitUtilities.GetBit(pic, (BitUtilities.PrecomputedBitCount64(block64 & sblock64) + 1)) == 0L)
                                            {
                                                okint = false;
                                                break;
                                            }
                                        }
                                    }
                                    if (okint)
                                    {
                                        int blockCoverage = 0;
                                        foreach (long item in uncoveredBlocks64)
                                        {
                                            while (InPausa)
                                                Thread.Sleep(500);
                                            po.CancellationToken.ThrowIfCancellationRequested();
                                            if (BitUtilities.PrecomputedBitCount64(block64 & item) >= t)
                                            {
                                                blockCoverage++;
                                            }
                                        }
                                        if (blockCoverage >= bestCov)
                                        {
                                            for (int seen = bestCov; seen < blockCoverage; seen = bestCov)
                                                Interlocked.CompareExchange(ref bestCov, blockCoverage, seen);
                                            cdBestCov64.TryAdd(block64, blockCoverage);
                                            if (cdBestCov64.Count >= 20000)
                                            {
                                                showWarning = true;
                                                _cts.Cancel(true);
                                            }
                                        }
                                    }
                                    Interlocked.Decrement(ref toAnalyze);
                                    if (toAnalyze % 10000 == 0)
                                        prgBlocksToAnalyze.Report(toAnalyze);

                                });
                            }
                            else
                            {
                                foreach (long block64 in uncoveredBlocks64)
                                {
                                    bool okint = true;
                                    if (!fullSearch)
                                    {
                                        foreach (long sblock64 in allSystemBlocks)
                                        {
                                            if (BitUtilities.GetBit(pic, (BitUtilities.PrecomputedBitCount64(block64 & sblock64) + 1)) == 0L)
                                            {
                                                okint = false;
                                                break;
                                            }
                                        }
                                    }
                                    if (okint)
                                    {
                                        coverage = 0;
                                        foreach (long item in uncoveredBlocks64)
                                        {
                                            while (InPausa)
                                                Thread.Sleep(500);
                                            token.ThrowIfCancellationRequested();
                                            if (BitUtilities.PrecomputedBitCount64(block64 & item) >= t)
                                            {
                                                coverage++;
                                            }
                                        }
                                        if (coverage >= bestCoverage)
                                        {
                                            bestCoverage = coverage;
                                            bestCoveringBlocks.Add(new ColonnaACoperturaInfo(block64, coverage));
                                            if (bestCoveringBlocks.Count >= 20000)
                                            {
                                                showWarning = true;
                                                _cts.Cancel(true);
                                            }
                                        }
                                    }
                                    toAnalyze--;
                                    if (toAnalyze % 10000 == 0)
                                        prgBlocksToAnalyze.Report(toAnalyze);
                                }
                            }
                        }
                        prgBlocksToAnalyze.Report(0);
                    });
                }
                catch (OperationCanceledException)
                {
                    lblNrOfBlocksToAnalyze.Text = CANCELLED;
                }
                finally
                {
                    // The results are published the same way as in the int version.
                    if (showWarning)
                        MessageBox.Show(TOO_MANY_BLOCKS_TO_STORE, MESSAGE_BOX_WARNING_CAPTION, MessageBoxButtons.OK);
                    if (cdBestCov64.Count > 0)
                    {
                        foreach (var item in cdBestCov64)
                            bestCoveringBlocks.Add(new ColonnaACoperturaInfo(item.Key, item.Value));
                        cdBestCov64.Clear();
                    }
                    bestCoveringBlocks.Sort(ColonnaACoperturaInfo.CompareByCopre());
                    bestCoveringBlocks.Reverse();
                    BestCoveringBlocks = bestCoveringBlocks;
                    grdBestCoveringBlocks.Invoke(new GrdBestCoveringBlocksChangeDataSourceDelegate(GrdBestCoveringBlocksChangeDataSource));
                }
            }
        }

        /// <summary>
        /// Builds the mask from the best-search checkboxes named "chkSbPic_i". Index i sets
        /// position i + 1, which is the position tested with a shared count of i.
        /// </summary>
        private int GetPointsInCommonWithSystemBlocksForBestCoveringBlocksSearch()
        {
            int result = 0;
            foreach (var chk in gbxPointsInCommonWithSystemBlocks.Controls.OfType<CheckBox>())
            {
                if (chk.Checked)
                {
                    int checkIndex = int.Parse(chk.Name.Split('_')[1]);
                    result = BitUtilities.SetBit32(result, checkIndex + 1);
                }
            }
            return result;
        }


        #endregion

        //***********************************************

        #region SystemAnalysis
        private async void btnSystemAnalysis_Click(object sender, EventArgs e)
        {
            // System-analysis handler, using the same pattern as the other jobs.
            DisableFormForWorking();
            ResetElapsedTimeLabel();
            InitializeRadWaitingBar();
            Stopwatch sw = new Stopwatch();
            sw.Start();
            await SystemAnalysis();
            sw.Stop();
            lblElapsedTime.Text = sw.Elapsed.ToString();
            ResetRadWaitingBar();
            EnableForm();
        }
        /// <summary>
        /// SystemAnalysis writes a text report opened in Notepad. For each block it gives a
        /// histogram of how many numbers it shares with every other block, plus a weight. Then come
        /// how often each number appears and the normalized system.
        /// </summary>
        private async Task SystemAnalysis()
		{
			if (ColonneSistema.Count == 0)
			{
				MessageBox.Show(NO_SYSTEM_BLOCKS_FOUND, MESSAGE_BOX_ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				lblNrOfLeftToCheck.Text = CANCELLED;
				return;
			}

			ColonnaSistemaInfo sblock = GetSystemBlockInconsistentWithK();
			if (sblock != null)
			{
				MessageBox.Show(string.Format(BLOCK_INCONSISTENT_WITH_K, sblock.InStringa), MESSAGE_BOX_ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				lblNrOfLeftToCheck.Text = CANCELLED;
				return;
			}

			sblock = GetSystemBlockInconsistentWithV();
			if (sblock != null)
			{
				MessageBox.Show(string.Format(BLOCK_INCONSISTENT_WITH_V, sblock.InStringa), MESSAGE_BOX_ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				lblNrOfLeftToCheck.Text = CANCELLED;
				return;
			}

			var k = Vktm.K;
			int v = Vktm.V;
			var sb = new StringBuilder();
			// The header indents by 3k spaces and prints the share counts 0 to k-1 in columns 6
			// wide. For k = 5 that is 15 spaces, then the numbers 0 to 4.
			sb.Append(' ', 3 * k);
			for (int i = 0; i < k; i++)
			{
				sb.Append(i.ToString().PadLeft(6));
			}
			sb.AppendLine();
			sb.AppendLine();
			_cts = new CancellationTokenSource();
			CancellationToken token = _cts.Token;
			IProgress<long> prgBlocksToAnalyze = new Progress<long>(value => lblNrOfBlocksToAnalyze.Text = value.ToString("N0"));
			int toAnalyze = ColonneSistema.Count;
			prgBlocksToAnalyze.Report(toAnalyze);

			try
			{
				await Task.Run(() =>
				{
					var blocks = ColonneSistema.Select(f => f.Colonna).ToArray();
					// Two distinct blocks with k numbers each share at most k-1 numbers, so
					// indices 0 to k-1 are enough once the k check above has passed.
					var pics = new int[k];
					foreach (long item in blocks)
					{
						Array.Clear(pics, 0, pics.Length);
						foreach (long item2 in blocks)
						{
							while (InPausa)
								Thread.Sleep(500);
							token.ThrowIfCancellationRequested();
							// Identical values are skipped, so a block is not compared with itself
							// or with a copy of itself.
							if (item != item2)
							{
								int pic = BitUtilities.PrecomputedBitCount64(item & item2);
								pics[pic]++;
							}
						}
						string res = string.Empty;
						double weight = 0;
						int y;
						// Empty cells keep the columns aligned, and each non-zero count adds count
						// times WEIGHT to the power of the share.
						for (y = 0; y < k; y++)
						{
							if (pics[y] > 0)
							{
								res += pics[y].ToString().PadLeft(6);
								weight += (Math.Pow(WEIGHT, y) * pics[y]);
							}
							else
								res += "".PadLeft(6);
						}
						// Each row is the block text padded to 3k-1 characters, the histogram and
						// the weight with nine decimals.
						sb.AppendLine(Helper.BlockInString(item, Global.ZeroPrefix).PadRight(3 * k - 1) + " " + res + " - " + weight.ToString("N9"));
						if (--toAnalyze % 100 == 0)
							prgBlocksToAnalyze.Report(toAnalyze);
					}
					prgBlocksToAnalyze.Report(0);
					sb.Append('-', 100);
					sb.AppendLine();
					sb.AppendLine("Numerical distribution");
					// Number y is bit y-1, so the mask 1L shifted left by y-1 counts how many
					// blocks contain y. The row for y = 1 reads like "01 - 7".
					for (int y = 1; y <= v; y++)
					{
						long pic = 1L << (y - 1);
						int ct = 0;
						foreach (long item2 in blocks)
						{
							while (InPausa)
								Thread.Sleep(500);
							token.ThrowIfCancellationRequested();
							ct += BitUtilities.PrecomputedBitCount64(item2 & pic);
						}
						sb.AppendLine(y.ToString().PadLeft(2, '0') + " - " + ct.ToString());
					}

					sb.Append('-', 100);
					sb.AppendLine();
					sb.AppendLine("Normalized system blocks");
					// Normalize permutes bits in place, so it runs after the sections that need
					// the original values.
					Normalize(blocks, MAX_ALLOWED_NUMBER);
					SortSystemBlocks(ref blocks);
					foreach (var block in blocks)
						sb.AppendLine(Helper.BlockInString(block, Global.ZeroPrefix));
				});
			}
			catch (OperationCanceledException)
			{
				lblNrOfBlocksToAnalyze.Text = CANCELLED;
			}
			finally
			{
				// The report opens even after a cancel, holding whatever rows were written.
				OpenReportInNotepad(sb);
			}
		}
		#endregion

		//***********************************************

		#region WeightsAnalysis
		private async void btnWeightsAnalysis_Click(object sender, EventArgs e)
        {
            // Weights-analysis handler, using the same pattern as the other jobs.
            DisableFormForWorking();
            ResetElapsedTimeLabel();
            InitializeRadWaitingBar();
            Stopwatch sw = new Stopwatch();
            sw.Start();
            await WeightsAnalysis();
            sw.Stop();
            lblElapsedTime.Text = sw.Elapsed.ToString();
            ResetRadWaitingBar();
            EnableForm();
        }

        /// <summary>
        /// WeightsAnalysis computes the same per-block weight as SystemAnalysis and shows the
        /// blocks in a grid, heaviest first.
        /// </summary>
        private async Task WeightsAnalysis()
		{
			#region inizializzazioni
			if (ColonneSistema.Count == 0)
			{
				MessageBox.Show(NO_SYSTEM_BLOCKS_FOUND, MESSAGE_BOX_ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				lblNrOfLeftToCheck.Text = CANCELLED;
				return;
			}

			ColonnaSistemaInfo sblock = GetSystemBlockInconsistentWithK();
			if (sblock != null)
			{
				MessageBox.Show(string.Format(BLOCK_INCONSISTENT_WITH_K, sblock.InStringa), MESSAGE_BOX_ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				lblNrOfLeftToCheck.Text = CANCELLED;
				return;
			}

			sblock = GetSystemBlockInconsistentWithV();
			if (sblock != null)
			{
				MessageBox.Show(string.Format(BLOCK_INCONSISTENT_WITH_V, sblock.InStringa), MESSAGE_BOX_ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				lblNrOfLeftToCheck.Text = CANCELLED;
				return;
			}

			_cts = new CancellationTokenSource();
			CancellationToken token = _cts.Token;
			IProgress<long> prgBlocksToAnalyze = new Progress<long>(value => lblNrOfBlocksToAnalyze.Text = value.ToString("N0"));
			int toAnalyze = ColonneSistema.Count;
			
			prgBlocksToAnalyze.Report(toAnalyze);
			var k = Vktm.K;
			List<ColonnaAPesoInfo> weightedBlocks = new List<ColonnaAPesoInfo>();
			long[] systemBlocks = ColonneSistema.Select(f => f.Colonna).ToArray();
			// The histogram array is shared across blocks and cleared before each one. Its size k
			// relies on the k check above.
			var pics = new int[k];

			#endregion
			try
			{
				await Task.Run(() =>
				{
					foreach (long s1 in systemBlocks)
					{
						Array.Clear(pics, 0, pics.Length);
						foreach (long s2 in systemBlocks)
						{
							while (InPausa)
								Thread.Sleep(500);
							token.ThrowIfCancellationRequested();
							if (s1 != s2)
							{
								int pic = BitUtilities.PrecomputedBitCount64(s1 & s2);
								pics[pic]++;
							}
						}
						double weight = 0;
						int y;
						for (y = 0; y < k; y++)
						{
							if (pics[y] > 0)
							{
								weight += (Math.Pow(WEIGHT, y) * pics[y]);
							}
						}
						weightedBlocks.Add(new ColonnaAPesoInfo(s1, weight));
						if (--toAnalyze % 100 == 0)
							prgBlocksToAnalyze.Report(toAnalyze);
					}
					prgBlocksToAnalyze.Report(0);
				});

			}
			catch (OperationCanceledException)
			{
				lblNrOfBlocksToAnalyze.Text = CANCELLED;
			}
			finally
			{
				// Partial results are still sorted and shown after a cancel.
				weightedBlocks.Sort(ColonnaAPesoInfo.CompareByPeso());
				weightedBlocks.Reverse();
				grdWeightBlocks.DataSource = weightedBlocks;
			}
		}
		#endregion

		//***********************************************

		#region SearchMulticoveredBlocks
		private async void btnSearchMultiCoveredBlocks_Click(object sender, EventArgs e)
        {
            // Multi-covered search handler, using the same pattern as the other jobs.
            DisableFormForWorking();
            ResetElapsedTimeLabel();
            InitializeRadWaitingBar();
            Stopwatch sw = new Stopwatch();
            sw.Start();
            await SearchMulticoveredBlocks();
            sw.Stop();
            lblElapsedTime.Text = sw.Elapsed.ToString();
            ResetRadWaitingBar();
            EnableForm();
        }

        /// <summary>
        /// SearchMulticoveredBlocks lists m-combinations that two or more system blocks each reach
        /// with at least t shared numbers, together with those covering blocks, ordered by how many
        /// cover them.
        /// </summary>
        private async Task SearchMulticoveredBlocks()
		{
			#region inizializzazioni e check
			if (ColonneSistema.Count == 0)
			{
				MessageBox.Show(NO_SYSTEM_BLOCKS_FOUND, MESSAGE_BOX_ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				lblNrOfLeftToCheck.Text = CANCELLED;
				return;
			}

			ColonnaSistemaInfo sblock = GetSystemBlockInconsistentWithK();
			if (sblock != null)
			{
				MessageBox.Show(string.Format(BLOCK_INCONSISTENT_WITH_K, sblock.InStringa), MESSAGE_BOX_ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				lblNrOfLeftToCheck.Text = CANCELLED;
				return;
			}

			sblock = GetSystemBlockInconsistentWithV();
			if (sblock != null)
			{
				MessageBox.Show(string.Format(BLOCK_INCONSISTENT_WITH_V, sblock.InStringa), MESSAGE_BOX_ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				lblNrOfLeftToCheck.Text = CANCELLED;
				return;
			}

			var v = Vktm.V;
			var k = Vktm.K;
			var t = Vktm.T;
			var m = Vktm.M;

			_cts = new CancellationTokenSource();
			CancellationToken token = _cts.Token;
			long[] systemBlocks = ColonneSistema.Select(f => f.Colonna).ToArray();
			List<ColonnaCopertaInfo> coveredBlocks = new List<ColonnaCopertaInfo>();
			CombinationGenerator colonneIntegrali = new CombinationGenerator(v, m);
			IProgress<long> prgBlocksToAnalyze = new Progress<long>(value => lblNrOfBlocksToAnalyze.Text = value.ToString("N0"));
			// The countdown starts at C(v, m), since every m-combination is examined.
			long toAnalyze = ColonneIntegraliM;
			prgBlocksToAnalyze.Report(toAnalyze);
            #endregion

            #region elaborazione
            if (v <= 31)
            {
                try
                {
                    await Task.Run(() =>
                    {
                        while (colonneIntegrali.HasMore())
                        {
                            int covered = 0;
                            List<long> cols = new List<long>();
                            int block32 = colonneIntegrali.GetNextBlock32();
                            foreach (long item in systemBlocks)
                            {
                                int sblock32 = (int)item;
                                while (InPausa)
                                    Thread.Sleep(500);
                                token.ThrowIfCancellationRequested();
                                if (BitUtilities.PrecomputedBitCount32(block32 & sblock32) >= t)
                                {
                                    covered++;
                                    cols.Add(sblock32);
                                }
                            }
                            // Only combinations with more than one covering block are kept.
                            if (covered > 1)
                                coveredBlocks.Add(new ColonnaCopertaInfo(block32, covered, cols.ToArray()));
                            // Once more than 10,000 entries pile up, only the top 5,000 by
                            // covering count are kept. This bounds memory, at the cost of dropping
                            // lower entries early.
                            if (coveredBlocks.Count > 10000)
                            {
                                coveredBlocks.Sort(ColonnaCopertaInfo.CompareByCoperta());
                                coveredBlocks.Reverse();
                                coveredBlocks = coveredBlocks.Take(5000).ToList();
                            }
                            if (--toAnalyze % 100 == 0)
                                prgBlocksToAnalyze.Report(toAnalyze);
                        }
                        prgBlocksToAnalyze.Report(0);
                    });
                }
                catch (OperationCanceledException)
                {
                    lblNrOfBlocksToAnalyze.Text = CANCELLED;
                }
                finally
				{
					// The final list is sorted descending and bound, even after a cancel.
					coveredBlocks.Sort(ColonnaCopertaInfo.CompareByCoperta());
					coveredBlocks.Reverse();
					grdMulticovered.DataSource = coveredBlocks;
				}
            }
			else
			{
				try
				{
					await Task.Run(() =>
					{
						while (colonneIntegrali.HasMore())
						{
							var covered = 0;
							List<long> cols = new List<long>();
							long block64 = colonneIntegrali.GetNextBlock64();
							foreach (long sblock64 in systemBlocks)
							{
								while (InPausa)
									Thread.Sleep(500);
								token.ThrowIfCancellationRequested();
								if (BitUtilities.PrecomputedBitCount64(block64 & sblock64) >= t)
								{
									covered++;
									cols.Add(sblock64);
								}
							}
							if (covered > 1)
								coveredBlocks.Add(new ColonnaCopertaInfo(block64, covered, cols.ToArray()));
							if (coveredBlocks.Count > 10000)
							{
								coveredBlocks.Sort(ColonnaCopertaInfo.CompareByCoperta());
								coveredBlocks.Reverse();
								coveredBlocks = coveredBlocks.Take(5000).ToList();
							}
							if (--toAnalyze % 100 == 0)
								prgBlocksToAnalyze.Report(toAnalyze);
						}
						prgBlocksToAnalyze.Report(0);
					});
				}
				catch (OperationCanceledException)
				{
					lblNrOfBlocksToAnalyze.Text = CANCELLED;
				}
				finally
				{
					coveredBlocks.Sort(ColonnaCopertaInfo.CompareByCoperta());
					coveredBlocks.Reverse();
					grdMulticovered.DataSource = coveredBlocks;
				}
			}
			#endregion
		}

		#endregion

		//***********************************************

		#region LoadSystem
		private async Task LoadSystem()
		{
            // LoadSystem asks for a file and clears the current system and results. It then reads
            // either a binary .wws file, which restores v, k, t and m, or a text file with one
            // block per line.
            _cts = new CancellationTokenSource();
            CancellationToken token = _cts.Token;
			try
			{
				// The dialog opens on the current path, with the combined system filters.
				ofdOpenSystem.FileName = Filename;
				ofdOpenSystem.Filter = SYSTEM_FILTERS;
				if (ofdOpenSystem.ShowDialog() == DialogResult.OK)
				{
					Filename = ofdOpenSystem.FileName;
					// ResetSystem runs before reading, so results from the old system never sit
					// beside the new blocks.
					ResetSystem();
					SistemaSalvato = true;

					if (Filename.ToLower().EndsWith(PROGRAM_EXTENSION))
					{
                        await Task.Run(() =>
                        {
                            token.ThrowIfCancellationRequested();
                            SistemaInfo sistemaCaricato;
                            using (FileStream inFile = new FileStream(ofdOpenSystem.FileName, FileMode.Open))
                            {
                                // The saved SistemaInfo is read back with BinaryFormatter, through
                                // SistemaBinder.
                                BinaryFormatter bf = new BinaryFormatter();
                                bf.Binder = new SistemaBinder();
                                sistemaCaricato = bf.Deserialize(inFile) as SistemaInfo;
                            }
                            // The list and parameters are replaced on the worker, but binding
                            // happens after the await, on the UI thread.
                            ColonneSistema = new BindingList<ColonnaSistemaInfo>(sistemaCaricato.ColonneSistema);
                            Vktm = sistemaCaricato.Vktm;
                        });
						// Loading suppresses the spinner handlers while all four values are
						// restored. One InizializzaElementi call then clamps them and recomputes
						// the counts.
						Loading = true;
                        // nudT's range is set back to 2 to 15 before the saved t is assigned.
                        nudT.Minimum = 2;
                        nudT.Maximum = 15;
                        nudV.Value = Vktm.V;
                        nudK.Value = Vktm.K;
                        nudM.Value = Vktm.M;
						nudT.Value = Vktm.T;
						InizializzaElementi();
						Loading = false;
						// Binding raises a Reset change that marks the system unsaved. The
						// assignment after the if clears that again.
						BindSystemBlocks();
					}
					else if (Filename.ToLower().EndsWith(TEXT_EXTENSION))
					{
						List<ColonnaSistemaInfo> cols = new List<ColonnaSistemaInfo>();
						await Task.Run(() =>
						{
							using (StreamReader sr = File.OpenText(Filename))
							{
								string ss = string.Empty;
								// Blank lines are skipped. Lines that Helper.BlockFromString
								// cannot parse are dropped without a message.
								while ((ss = sr.ReadLine()) != null)
								{
                                    token.ThrowIfCancellationRequested();
                                    if (!string.IsNullOrEmpty(ss))
									{
										try
										{
											var block = Helper.BlockFromString(ss);
											cols.Add(new ColonnaSistemaInfo(Guid.NewGuid(), block, false));
										}
										catch (Exception)
										{

										}
									}
								}
							}
						});
						ColonneSistema = new BindingList<ColonnaSistemaInfo>(cols);
						BindSystemBlocks();
					}
					SistemaSalvato = true;
				}
			}
            catch (OperationCanceledException)
            {
                lblNrOfBlocksToAnalyze.Text = CANCELLED;
            }
            catch (Exception ex)
            {
                // Any other failure is shown as a message. The system stays in the state
                // ResetSystem left it.
                MessageBox.Show(ex.Message, MESSAGE_BOX_ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
		#endregion

		//***********************************************

		#region PauseAndCancel
		private void btnAnnullaElaborazione_Click(object sender, EventArgs e)
        {
            // Cancel first clears the pause, so paused workers leave their sleep loop and reach
            // the token check.
            InPausa = false;
	        SetPauseButton();
            if (_cts != null)
                _cts.Cancel();
        }

		private void btnPausa_Click(object sender, EventArgs e)
		{
            // Pause toggles only after some job has created a token source.
            if (_cts != null)
            {
                InPausa = !InPausa;
                SetPauseButton();
            }
		}
		/// <summary>
		/// The button shows "&gt;&gt;" while paused and "| |" while running. The waiting bar text
		/// follows the same state.
		/// </summary>
		private void SetPauseButton()
		{
			if (InPausa)
			{
				btnPausa.Text = ">>";
				rwbMain.Text = PAUSED;
			}
			else
			{
				btnPausa.Text = "| |";
				rwbMain.Text = WORKING_ON_IT;
			}
		}
		#endregion

		//***********************************************

		#region Settings
		private void nudV_ValueChanged(object sender, EventArgs e)
		{
			// A new v invalidates both combination caches. Only the improvement checkboxes are
			// rebuilt, because their enabled state depends on v.
			ColonneIntegrali32.Clear();
			ColonneIntegrali64.Clear();
			lblNrOfBlocksInMemory.Text = "0";
			if (!Loading)
				InizializzaElementi();
			if (!Loading)
				InitializeGbxPointsInCommonWithSystemBlocksForCoverageImprovements();
		}
		private void nudK_ValueChanged(object sender, EventArgs e)
		{
			// A new k invalidates both caches and changes how many checkboxes both groups need.
			ColonneIntegrali32.Clear();
			ColonneIntegrali64.Clear();
			lblNrOfBlocksInMemory.Text = "0";
			if (!Loading)
				InizializzaElementi();
			if (!Loading)
				InitializeGbxPointsInCommonWithSystemBlocks();
			if (!Loading)
				InitializeGbxPointsInCommonWithSystemBlocksForCoverageImprovements();
		}
		/// <summary>
		/// Rebuilds the best-search checkboxes: one per share count 0 to k-1, all ticked by
		/// default, which makes the default search a full search.
		/// </summary>
		private void InitializeGbxPointsInCommonWithSystemBlocks()
		{
			int tindex = 370;
			foreach (Control chk in gbxPointsInCommonWithSystemBlocks.Controls.Cast<Control>().ToList())
			{
				// The old checkboxes and their font are disposed before the group is cleared. All
				// checkboxes of a build share one Font.
				chk.Font.Dispose();
				chk.Dispose();
			}
			gbxPointsInCommonWithSystemBlocks.Controls.Clear();
			Font fnt = new Font("Segoe UI", 7F);
			for (int i = 0; i< Vktm.K; i++)
			{
				CheckBox chk = new CheckBox();
				// The index after the underscore is what
				// GetPointsInCommonWithSystemBlocksForBestCoveringBlocksSearch parses back.
				chk.Name = "chkSbPic_" + i.ToString();
				chk.TabIndex = tindex;
				tindex++;
				chk.Font = fnt;
				chk.Size = new Size(24, 30);
				chk.CheckAlign = ContentAlignment.BottomCenter;
				chk.TextAlign = ContentAlignment.TopCenter;
				chk.Text = i.ToString();
				chk.Top = 20;
				chk.Left = 10 + (i * 24);
				chk.Checked = true;
				this.gbxPointsInCommonWithSystemBlocks.Controls.Add(chk);
			}
		}
		/// <summary>
		/// Rebuilds the improvement checkboxes, one per kept count 0 to k-1, and disables counts
		/// that cannot form a block.
		/// </summary>
		private void InitializeGbxPointsInCommonWithSystemBlocksForCoverageImprovements()
		{
			int tindex = 320;
			foreach (Control chk in gbxPointsInCommonWithSystemBlocksForCoverageImprovements.Controls.Cast<Control>().ToList())
			{
				chk.Font.Dispose();
				chk.Dispose();
			}
			gbxPointsInCommonWithSystemBlocksForCoverageImprovements.Controls.Clear();
			Font fnt = new Font("Segoe UI", 7F);
			for (int i = 0; i < Vktm.K; i++)
			{
				CheckBox chk = new CheckBox();
				chk.Name = "chkSbPicFci_" + i.ToString();
				chk.TabIndex = tindex;
				tindex++;
				chk.Font = fnt;
				chk.Size = new Size(24, 30);
				chk.CheckAlign = ContentAlignment.BottomCenter;
				chk.TextAlign = ContentAlignment.TopCenter;
				chk.Text = i.ToString();
				chk.Top = 20;
				chk.Left = 10 + (i * 24);
                chk.Checked = i == (Vktm.K-1); // solo l'ultimo checked
                // The checkbox is disabled exactly when k-i exceeds v-k: keeping i numbers needs
                // k-i replacements drawn from the v-k numbers outside the block. For example, with
                // v = 8 and k = 5, i = 0 and 1 are disabled.
                if ((Vktm.V - Vktm.K + i) < Vktm.K) // -> non ci sono blocchi!!! il valore è insensato!!!!
                    chk.Enabled = false; 
				this.gbxPointsInCommonWithSystemBlocksForCoverageImprovements.Controls.Add(chk);
			}
		}
		/// <summary>
		/// t does not affect the combinations, so the caches are kept.
		/// </summary>
		private void nudT_ValueChanged(object sender, EventArgs e)
		{
			if (!Loading)
				InizializzaElementi();
		}
		/// <summary>
		/// A new m changes which combinations exist, so both caches are cleared.
		/// </summary>
		private void nudM_ValueChanged(object sender, EventArgs e)
		{
			ColonneIntegrali32.Clear();
			ColonneIntegrali64.Clear();
			lblNrOfBlocksInMemory.Text = "0";
			if (!Loading)
				InizializzaElementi();
		}
		/// <summary>
		/// Forces k &lt; v, t &lt;= k, m &lt; v and m &gt;= t, in that order, then copies the
		/// values into Vktm and recomputes the counts. Each clamp writes a spinner, which re-enters
		/// its ValueChanged handler unless Loading is set.
		/// </summary>
		private void InizializzaElementi()
		{
            // For example, v = 10 with k = 10 lowers k to 9. With m = 10, m also drops to 9.
            if (nudV.Value <= nudK.Value)
                nudK.Value = nudV.Value - 1;
            if (nudT.Value > nudK.Value)
                nudT.Value = nudK.Value;
            if (nudM.Value >= nudV.Value)
                nudM.Value = nudV.Value - 1;
            if (nudM.Value < nudT.Value)
                nudM.Value = nudT.Value;
            Vktm.V = Convert.ToInt32(nudV.Value);
			Vktm.K = Convert.ToInt32(nudK.Value);
			Vktm.T = Convert.ToInt32(nudT.Value);
            Vktm.M = Convert.ToInt32(nudM.Value);
            // Both count labels, and the blocks covered by a single block, are recomputed from the
            // new Vktm.
            CalcolaColonneIntegrali();
			CalcolaColonneCoperteDaSingolaColonna();
            // The clamped values are saved so the next start restores them.
            Properties.Settings.Default.V = (int)nudV.Value;
            Properties.Settings.Default.K = (int)nudK.Value;
            Properties.Settings.Default.T = (int)nudT.Value;
            Properties.Settings.Default.M = (int)nudM.Value;
            Properties.Settings.Default.Save();
            // The within-uncovered-blocks search uses uncovered m-number blocks as candidates, so
            // it is offered only when k equals m.
            if (Vktm.K != Vktm.M)
            {
                rdbWithinKCombinations.IsChecked = true;
                rdbWithinUncoveredBlocks.IsChecked = false;
                rdbWithinUncoveredBlocks.Enabled = false;
            }
            else
            {
                rdbWithinUncoveredBlocks.Enabled = true;
            }
        }
		//Calcola Fattoriale
		private static BigInteger Fattoriale(int num)
		{
			// Computes num! exactly with BigInteger. A negative num, or one above 301, shows a
			// message and returns 0. 0! returns 1.
			BigInteger bigF = BigInteger.One;
			try
			{
				if (num < 0 || num > 301)
				{
					throw new OverflowException();
				}
				else if (num == 0)
				{
					return BigInteger.One;
				}
				else
				{
					for (int i = 2; i <= num; i++)
					{
						bigF *= i;
					}
					return bigF;
				}
			}
			catch (OverflowException)
			{
				MessageBox.Show("il fattoriale di " + num.ToString() + " non è calcolabile", "Fattoriale", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return 0;
			}
			catch (System.Exception e)
			{
				MessageBox.Show(e.Message, "Fattoriale", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return 0;
			}
		}
		// Calcola N Combinazioni di v - m
		private long NumeroCombinazioni(int v, int m)
		{
			// C(v, m) = v! / (m! (v-m)!). For example, C(10,5) = 3628800 / (120 × 120) = 252. The
			// spinners keep v at 63 or less, and C(63,31) is about 9.2e17, which fits in a long.
			BigInteger bigV = Fattoriale(v);
			BigInteger bigM = Fattoriale(m);
			BigInteger bigVM = Fattoriale(v - m);
			return (long)(bigV / (bigM * bigVM));
		}
		// Calcola N Combinazioni Integrali V, K e M
		private void CalcolaColonneIntegrali()
		{
			// The k and m counts are shown formatted, and C(v, m) is also stored for the check and
			// coverage math.
			lblCombinazioniIntegraliK.Text = NumeroCombinazioni(Vktm.V, Vktm.K).ToString("N0");
			lblCombinazioniIntegraliM.Text = NumeroCombinazioni(Vktm.V, Vktm.M).ToString("N0");
			ColonneIntegraliM = NumeroCombinazioni(Vktm.V, Vktm.M);
		}
        private void CalcolaColonneCoperteDaSingolaColonna()
        {

            // Counts the m-combinations one block covers: the sum over shared counts from t to
            // min(k, m) of C(k, shared) × C(v-k, m-shared), skipping terms whose outside part
            // exceeds v-k. For v = 10, k = 5, t = 3, m = 5 this is 100 + 25 + 1 = 126.
            double temp = 0;
            int endI = Vktm.M < Vktm.K ? Vktm.M : Vktm.K;
            for (int t = Vktm.T; t <= endI; t++)
            {
                if (Vktm.M - t <= Vktm.V - Vktm.K)
                {
                    double temp1 = NumeroCombinazioni(Vktm.K, t);
                    double temp2 = NumeroCombinazioni(Vktm.V - Vktm.K, Vktm.M - t);
                    temp += temp1 * temp2;
                }
            }
            lblOneCovers.Text = temp.ToString("N0");
        }
		#endregion
        
		//***********************************************

		#region Menu
		private void rmiNuovo_Click(object sender, EventArgs e)
		{
			// If unsaved changes are kept, the pending action NuovoSistema makes SalvaSistema call
			// this handler again after saving. By then SistemaSalvato is true, so the reset branch
			// runs.
			if (!SistemaSalvato && VuoleSalvareModifiche())
			{
				Global.AzioneMenuFile = AzioneMenuFileEnum.NuovoSistema;
				rmiSalvaSistema_Click(null, null);
			}
			else
			{
				ResetSystem();
                Filename = string.Empty;
                SistemaSalvato = true;
			}
		}
		/// <summary>
		/// Like New, Open can defer to a save first and then re-enter through the pending action.
		/// </summary>
		private async void rmiApriSistema_Click(object sender, EventArgs e)
		{
			if (!SistemaSalvato && VuoleSalvareModifiche())
			{
				Global.AzioneMenuFile = AzioneMenuFileEnum.ApriSistema;
				rmiSalvaSistema_Click(null, null);
			}
			else
			{
				DisableFormForWorking();
				InitializeRadWaitingBar();
				await LoadSystem();
				ResetRadWaitingBar();
				EnableForm();
                // Calling the k handler rebuilds both checkbox groups for the k just loaded, since
                // Loading suppressed that rebuild.
                nudK_ValueChanged(null, null);
            }
		}

		/// <summary>
		/// Clears every label, list and grid that depends on the current system.
		/// </summary>
		private void ResetSystem()
		{
			ResetSystemCheckLabels();
			ResetAnalysisLabels();
			ResetElapsedTimeLabel();
			ResetSystemBlocks();
			ResetUncoveredBlocks();
			ResetAnalysisBlocks();
            ResetBestCoveringBlocksGrid();
            ResetWeightsGrid();
            ResetMulticoveredGrid();
        }

        private void ResetSystemBlocks()
        {
            // A new list must be bound so that it gets its ListChanged handler and appears in the
            // grid.
            ColonneSistema = new BindingList<ColonnaSistemaInfo>();
            BindSystemBlocks();
        }
		private void ResetUncoveredBlocks()
		{
            // Both uncovered arrays become empty rather than null, which the guards elsewhere
            // treat as "no check yet".
            if(UncoveredBlocksToSee!=null)
			    UncoveredBlocksToSee.Clear();
            UncoveredBlocks32 = new int[0];
			UncoveredBlocks64 = new long[0];
        }
		private void ResetAnalysisBlocks()
		{
			if (AnalysisBlocks != null)
				AnalysisBlocks.Clear();
		}
        private void ResetBestCoveringBlocksGrid()
        {
            grdBestCoveringBlocks.DataSource = null;
        }
        private void ResetWeightsGrid()
        {
            grdWeightBlocks.DataSource = null;
        }
		private void ResetMulticoveredGrid()
		{
			grdMulticovered.DataSource = null;
		}

		private void rmiPreferences_Click(object sender, EventArgs e)
		{
            FrmPreferences.ShowDialog();
            // Mono leaves this window disabled when a modal window is hidden instead of closed.
            this.Enabled = true;
		}
		private void rmiSalvaSistema_Click(object sender, EventArgs e)
		{
			// With no Filename, SalvaSistema falls back to Save As.
			SalvaSistema(Filename);
		}
		private void rmiSalvaSistemaConNome_Click(object sender, EventArgs e)
		{
			// Filename is updated before saving, so the title changes even if writing then fails.
			svfSaveSystem.FileName = Filename;
			svfSaveSystem.Filter = SYSTEM_FILTERS;
			if (svfSaveSystem.ShowDialog() == DialogResult.OK)
			{
				Filename = svfSaveSystem.FileName;
				SalvaSistema(svfSaveSystem.FileName);
			}
		}
		private void rmiSalvaColonneScoperteSuFileColonnare_Click(object sender, EventArgs e)
		{
			// The first save asks for a path. Later saves reuse the remembered one.
			SalvaColonneScoperte(_uncoveredBlocksFilename);
		}
		private void rmiSalvaColonneScoperteSuFileColonnareConNome_Click(object sender, EventArgs e)
		{
			SalvaColonneScoperte(null);
		}
		private void SalvaColonneScoperte(string filename)
		{
			// Int results are widened to long, so one writer handles both mask sizes.
			long[] uncoveredBlocks = Vktm.V <= 31 ? UncoveredBlocks32?.Select(i => (long)i).ToArray() : UncoveredBlocks64;
			if (uncoveredBlocks == null || uncoveredBlocks.Length == 0)
			{
				MessageBox.Show(NO_UNCOVERED_BLOCKS_FOUND_IN_MEMORY, MESSAGE_BOX_WARNING_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// When no path is given, the user picks a .txt file, and the choice is remembered for
			// the plain save command.
			if (string.IsNullOrEmpty(filename))
			{
				svfSaveSystem.FileName = _uncoveredBlocksFilename;
				svfSaveSystem.Filter = TEXT_FILTER;
				if (svfSaveSystem.ShowDialog() != DialogResult.OK)
					return;
				filename = _uncoveredBlocksFilename = svfSaveSystem.FileName;
			}
			// The file holds Helper.BlocksInString of the full uncovered set, not just the rows
			// shown in the grid.
			File.WriteAllText(filename, Helper.BlocksInString(uncoveredBlocks).ToString());
		}
        /// <summary>
        /// SalvaSistema writes the system and then finishes any deferred menu action.
        /// </summary>
        private void SalvaSistema(string filename)
        {
            if (!string.IsNullOrEmpty(filename))
            {
                if (filename.ToLower().EndsWith(TEXT_EXTENSION))
                {
                    // The text branch writes to Filename. Both callers have set it to the same
                    // path as the filename parameter before calling.
                    using (StreamWriter sw = new StreamWriter(Filename))
                    {
                        foreach (var item in ColonneSistema)
                            sw.WriteLine(item.InStringa);
                    }
                }
                else
                {
                    // The binary branch saves the parameters and blocks together, so opening the
                    // file restores v, k, t and m.
                    SistemaInfo sistemaDaSalvare = new SistemaInfo(this.Vktm, this.ColonneSistema);
                    StreamingContext acontext = new StreamingContext(StreamingContextStates.File);
                    FileStream outFile = new FileStream(filename, FileMode.Create);
                    BinaryFormatter bf = new BinaryFormatter(null, acontext);
                    bf.Serialize(outFile, sistemaDaSalvare);
                    outFile.Close();
                }

                SistemaSalvato = true;

                // After a plain save there is nothing to resume. Otherwise the deferred New, Open
                // or Exit runs now, and the action is cleared.
                if (Global.AzioneMenuFile == AzioneMenuFileEnum.NonDefinita)
                { return; }
                if (Global.AzioneMenuFile == AzioneMenuFileEnum.NuovoSistema)
                    rmiNuovo_Click(null, null);
                else if (Global.AzioneMenuFile == AzioneMenuFileEnum.ApriSistema)
                    rmiApriSistema_Click(null, null);
                else if (Global.AzioneMenuFile == AzioneMenuFileEnum.ChiudiProgramma)
                    rmiEsci_Click(null, null);
                Global.AzioneMenuFile = AzioneMenuFileEnum.NonDefinita;
            }
            else
            {
                rmiSalvaSistemaConNome_Click(null, null);
            }
        }
        /// <summary>
        /// Returns true only for Yes. Any other answer counts as not saving.
        /// </summary>
        private bool VuoleSalvareModifiche()
        {
            switch (MessageBox.Show(SAVE_SYSTEM_QUESTION, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1))
            {
                case DialogResult.Yes:
                    return true;

                case DialogResult.No:
                    return false;
            }
            return false;
        }
        /// <summary>
        /// Closing goes through FormMain_FormClosing, which may ask to save first.
        /// </summary>
        private void rmiEsci_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		#endregion

		//***********************************************

		#region ColonneSistema
		private void grdColonneSistema_CellClick(object sender, GridViewCellEventArgs e)
		{
			// Se cliccato il lucchetto allora blocca/sblocca la linea
			if ((e.Column.FieldName == "ColGuid") && e.Value != null)
				if (!string.IsNullOrEmpty(e.Value.ToString()))
				{
					// The lock column is bound to ColGuid, so the clicked cell's value is the Guid
					// that identifies which system block to toggle.
					ColonnaSistemaInfo sblock = ColonneSistema.Where(f => f.ColGuid == Guid.Parse(e.Value.ToString())).FirstOrDefault();
					grdColonneSistema.BeginUpdate();
					if (sblock != null)
					{
						sblock.Bloccata = !sblock.Bloccata;
						SistemaSalvato = false;
					}
					grdColonneSistema.EndUpdate(true);
				}
		}
		private void grdColonneSistema_UserAddingRow(object sender, GridViewRowCancelEventArgs e)
		{
			try
			{
				// The typed text is parsed and inserted at the top of the list, and the grid's own
				// row add is cancelled. A parse failure cancels silently.
				ColonneSistema.Insert(0, new ColonnaSistemaInfo(Guid.NewGuid(), Helper.BlockFromString(e.Rows[0].Cells[0].Value.ToString()), false));
				e.Cancel = true;
			}
			catch (Exception)
			{
				e.Cancel = true;
			}
		}
		private void grdColonneSistema_CellValidating(object sender, CellValidatingEventArgs e)
		{
			// Edits to block text are parsed, and, when the preference is on, rejected if
			// inconsistent with k or v. The error is shown and the edit rolled back.
			var gvd = e.Column as GridViewDataColumn;
			if (e.Row is GridViewDataRowInfo && gvd != null && gvd.FieldName == "InStringa")
			 {
				var row = e.Row as GridViewDataRowInfo;
				row.ErrorText = string.Empty;
				try
				{
					long newBlock = Helper.BlockFromString(e.Value.ToString());
					if (Global.CheckInconsistentBlocks)
					{
						if (!Helper.IsBlockConsistentWithK(newBlock, Vktm.K))
						{
							e.Cancel = true;
							MessageBox.Show("Block " + Helper.BlockInString(newBlock, Global.ZeroPrefix) + " is inconsistent with k", MESSAGE_BOX_ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
							grdColonneSistema.CancelEdit();
						}
						else if (!Helper.IsBlockConsistentWithV(newBlock, Vktm.V))
						{
							e.Cancel = true;
							MessageBox.Show("Block " + Helper.BlockInString(newBlock, Global.ZeroPrefix) + " is inconsistent with v", MESSAGE_BOX_ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
							grdColonneSistema.CancelEdit();
						}
					}
				}
				catch (InvalidCastException ex)
				{
					e.Cancel = true;
					row.ErrorText = ex.Message;
					grdColonneSistema.CancelEdit();
				}
				catch (Exception ex)
				{
					e.Cancel = true;
					row.ErrorText = ex.Message;
					grdColonneSistema.CancelEdit();
				}
			}
		}	
		private void grdColonneSistema_RowValidating(object sender, RowValidatingEventArgs e)
		{
			try
			{
				// Validates the new-row entry the same way, also cancelling the pending new row on
				// rejection.
				e.Row.ErrorText = string.Empty;
				if (e.Row is GridViewNewRowInfo)
				{
					if (e.Row.Cells[0].Value != null)
					{
						long newBlock = Helper.BlockFromString(e.Row.Cells[0].Value.ToString());
						if (Global.CheckInconsistentBlocks)
						{
							if (!Helper.IsBlockConsistentWithK(newBlock, Vktm.K))
							{
								e.Cancel = true;
								MessageBox.Show("Block " + Helper.BlockInString(newBlock, Global.ZeroPrefix) + " is inconsistent with k", MESSAGE_BOX_ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
								grdColonneSistema.CancelEdit();
								grdColonneSistema.MasterView.TableAddNewRow.CancelAddNewRow();
							}
							else if (!Helper.IsBlockConsistentWithV(newBlock, Vktm.V))
							{
								e.Cancel = true;
								MessageBox.Show("Block " + Helper.BlockInString(newBlock, Global.ZeroPrefix) + " is inconsistent with v", MESSAGE_BOX_ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
								grdColonneSistema.CancelEdit();
								grdColonneSistema.MasterView.TableAddNewRow.CancelAddNewRow();
							}
						}
					}
				}
			}
			catch (InvalidCastException ex)
			{
				e.Cancel = true;
				e.Row.ErrorText = ex.Message;
				grdColonneSistema.CancelEdit();
				grdColonneSistema.MasterView.TableAddNewRow.CancelAddNewRow();
			}
			catch (Exception ex)
			{
				e.Cancel = true;
				e.Row.ErrorText = ex.Message;
				grdColonneSistema.CancelEdit();
				grdColonneSistema.MasterView.TableAddNewRow.CancelAddNewRow();
			}
		}
		private void grdColonneSistema_CellValueChanged(object sender, GridViewCellEventArgs e)
		{
			// Any cell edit marks the system unsaved.
			SistemaSalvato = false;
		}
		#endregion

        //***********************************************

        #region UncoveredBlocks
        private void grdUncoveredBlocks_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Adding an uncovered block as a system block only makes sense when k equals m, so the
            // button is disabled otherwise.
            if (e.CellElement.ColumnInfo.Name == "AddBlock")
            {
                GridCommandCellElement ele = e.CellElement as GridCommandCellElement;
                if (Vktm.K != Vktm.M)
                    ele.CommandButton.Enabled = false;
                else
                    ele.CommandButton.Enabled = true;
            }
        }
        
        private void grdUncoveredBlocks_CommandCellClick(object sender, GridViewCellEventArgs e)
		{
			// The uncovered block is inserted at the top of the system unless that exact block is
			// already present.
			if (e.Column.Name == "AddBlock")
			{
				var cbi = e.Row.DataBoundItem as ColonnaBaseInfo;
				if (cbi != null)
				{
					if (ColonneSistema.Where(f => f.Colonna == cbi.Colonna).FirstOrDefault() == null)
					{
						ColonneSistema.Insert(0, new ColonnaSistemaInfo(Guid.NewGuid(), cbi.Colonna, false));
					}
				}
			}
		}
		#endregion

		//***********************************************

		#region Sorting
		private async void btnSortAbc_Click(object sender, EventArgs e)
		{
			// The sort buttons disable everything, including pause and cancel, because sorting
			// neither polls the pause flag nor uses a token.
			DisableWholeForm();
			InitializeRadWaitingBar();
			await RiordinaColonneSistema(TipoOrdinamentoEnum.Ord_abc);
			ResetRadWaitingBar();
			EnableForm();
		}
		private async void btnSortZyx_Click(object sender, EventArgs e)
		{
			DisableWholeForm();
			InitializeRadWaitingBar();
			await RiordinaColonneSistema(TipoOrdinamentoEnum.Ord_zyx);
			ResetRadWaitingBar();
			EnableForm();
		}
		private async void btnSort123_Click(object sender, EventArgs e)
		{
			DisableWholeForm();
			InitializeRadWaitingBar();
			await RiordinaColonneSistema(TipoOrdinamentoEnum.Ord_123);
			ResetRadWaitingBar();
			EnableForm();
		}
		private async void btnSort321_Click(object sender, EventArgs e)
		{
			DisableWholeForm();
			InitializeRadWaitingBar();
			await RiordinaColonneSistema(TipoOrdinamentoEnum.Ord_321);
			ResetRadWaitingBar();
			EnableForm();
		}
		private async Task RiordinaColonneSistema(TipoOrdinamentoEnum orderBy)
		{
			try
			{
				await Task.Run(() =>
				{
					// Grouping by value keeps the first of each block, so sorting also removes
					// duplicates.
					var lof = ColonneSistema.GroupBy(f => f.Colonna).Select(g => g.First()).ToList();
					switch (orderBy)
					{
						case TipoOrdinamentoEnum.Ord_abc:
							lof.Sort(ColonnaBaseInfo.CompareByColonnaInStringa());
							break;

						case TipoOrdinamentoEnum.Ord_zyx:
							lof.Sort(ColonnaBaseInfo.CompareByColonnaInStringa());
							lof.Reverse();
							break;

						case TipoOrdinamentoEnum.Ord_123:
							lof.Sort(ColonnaSistemaInfo.CompareByColonna());
							break;

						case TipoOrdinamentoEnum.Ord_321:
							lof.Sort(ColonnaSistemaInfo.CompareByColonna());
							lof.Reverse();
							break;
					}
					ColonneSistema = new BindingList<ColonnaSistemaInfo>(lof);
				});
			}
			catch (Exception)
			{
				// A failure leaves the list as it was. The finally block still rebinds, because
				// finally runs even after return.
				return;
			}
			finally
			{
				BindSystemBlocks();
			}
		}
        /// <summary>
        /// Like DisableFormForWorking, but it also disables pause and cancel for jobs that cannot
        /// honour them.
        /// </summary>
        private void DisableWholeForm()
        {
            DisableFormForWorking();
            btnPausa.Enabled = false;
            btnAnnullaElaborazione.Enabled = false;
        }
        /// <summary>
        /// Locks every input except the pause and cancel buttons, which become enabled.
        /// </summary>
        private void DisableFormForWorking()
		{
			radMenuMain.Enabled = false;
			gbxImpostazioni.Enabled = false;
			pnlSort.Enabled = false;
			grdColonneSistema.Enabled = false;
			rpvMain.Enabled = false;
			btnVerificaSistema.Enabled = false;
			btnPausa.Enabled = true;
			btnAnnullaElaborazione.Enabled = true;
		}
		private void EnableForm()
		{
			radMenuMain.Enabled = true;
			gbxImpostazioni.Enabled = true;
			pnlSort.Enabled = true;
			grdColonneSistema.Enabled = true;
			rpvMain.Enabled = true;
			btnVerificaSistema.Enabled = true;
			btnPausa.Enabled = false;
			btnAnnullaElaborazione.Enabled = false;
		}
		#endregion

		//***********************************************

		#region Check System (VERIFICA SISTEMA)
		private void rmiCheckSystem_Click(object sender, EventArgs e)
        {
            // The menu command and Ctrl+F5 reuse the button handler.
            btnVerificaSistema_Click(null, null);
        }
		#endregion

		//***********************************************

		#region Grid Col System: Copy / Cut / Paste / Delete / SelectAll / Deselect
		private void CopyToClipboard()
		{
			// The clipboard is cleared first, so copying an empty selection leaves nothing stale.
			// Each non-empty block text is copied on its own line.
			Clipboard.Clear();
			StringBuilder sb = new StringBuilder();
            foreach (GridViewDataRowInfo row in grdColonneSistema.SelectedRows)
			{
                if (!string.IsNullOrEmpty(row.Cells["ColonnaSistema"].Value.ToString()))
				{
					sb.AppendLine(row.Cells["ColonnaSistema"].Value.ToString());
				}
			}

			if (sb.Length > 0)
				Clipboard.SetText(sb.ToString());
		}
		private void PasteFromClipboard()
		{
			try
			{
				// Clipboard text is read line by line. Non-empty lines are parsed, and any parse
				// error aborts the whole paste with a message, leaving the list unchanged.
				var content = Clipboard.GetText();
				byte[] byteArray = Encoding.ASCII.GetBytes(content);
				MemoryStream stream = new MemoryStream(byteArray);
				StreamReader reader = new StreamReader(stream);
				string line = string.Empty;
				var lof = new List<ColonnaSistemaInfo>();
				while ((line = reader.ReadLine()) != null)
				{
					if (!string.IsNullOrEmpty(line))
					{
						long col = Helper.BlockFromString(line);
						// Only blocks not already in the system are added. Duplicates within the
						// pasted text itself are not filtered.
						if(ColonneSistema.Where(f => f.Colonna == col).FirstOrDefault() == null)
							lof.Add(new ColonnaSistemaInfo(Guid.NewGuid(), col, false));
					}
				}
				// Pasted blocks go before the existing ones, and the combined list is bound as a
				// new BindingList.
				lof.AddRange(ColonneSistema.ToList());
				ColonneSistema = new BindingList<ColonnaSistemaInfo>(lof);
				BindSystemBlocks();
				lof = null;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, MESSAGE_BOX_ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		private void grdColonneSistema_CopyingCellClipboardContent(object sender, GridViewCellValueEventArgs e)
		{
			// The grid's own copy then yields only block text, with the other columns blanked.
			if (e.Column.Name != "ColonnaSistema")
				e.Value = string.Empty;
		}
		private void rmiCopy_Click(object sender, EventArgs e)
		{
			CopyToClipboard();
		}
		private void grdColonneSistema_Pasting(object sender, GridViewClipboardEventArgs e)
		{
			// The custom paste runs and the grid's built-in paste is cancelled.
			PasteFromClipboard();
			e.Cancel = true;
		}
		private void rmiPaste_Click(object sender, EventArgs e)
		{
			PasteFromClipboard();
		}
		private void rmiCut_Click(object sender, EventArgs e)
		{
			CopyToClipboard();
			DeleteSelectedRows();
		}
		private void grdColonneSistema_UserDeletingRow(object sender, GridViewRowCancelEventArgs e)
		{
			// Deletion goes through the bound list, and the grid's own delete is cancelled.
			DeleteSelectedRows();
			e.Cancel = true;
		}
		private void DeleteSelectedRows()
		{
			// Matching blocks are collected first and then removed, so the selection is not
			// enumerated while rows disappear. Rows are matched by the Guid held in the
			// BloccaSblocca column.
			var ls = new List<ColonnaSistemaInfo>();
			foreach (GridViewDataRowInfo row in grdColonneSistema.SelectedRows)
			{	
				if (!string.IsNullOrEmpty(row.Cells["ColonnaSistema"].Value.ToString()))
				{
					var ele = ColonneSistema.Where(f => f.ColGuid == Guid.Parse(row.Cells["BloccaSblocca"].Value.ToString())).FirstOrDefault();
					if (ele != null)
						ls.Add(ele);
				}
			}
			grdColonneSistema.BeginUpdate();
			foreach (var item in ls)
			{
				ColonneSistema.Remove(item);
			}
			grdColonneSistema.EndUpdate();
		}
		private void rmiDelete_Click(object sender, EventArgs e)
		{
			DeleteSelectedRows();
		}
		private void rmiSelectAll_Click(object sender, EventArgs e)
		{
			grdColonneSistema.SelectAll();
		}
		private void rmiDeselectAll_Click(object sender, EventArgs e)
		{
			grdColonneSistema.ClearSelection();
		}
        #endregion

        //***********************************************

        #region Lock / Unlock
        private void rmiLockAll_Click(object sender, EventArgs e)
		{
			// Locks every block and refreshes the grid once at the end.
			if (ColonneSistema.Count > 0)
			{
				grdColonneSistema.BeginUpdate();
				foreach (var cs in ColonneSistema)
				{
					cs.Bloccata = true;
				}
				grdColonneSistema.EndUpdate(true);

			}
		}
		/// <summary>
		/// Unlocks every block and refreshes the grid once at the end.
		/// </summary>
		private void rmiUnlockAll_Click(object sender, EventArgs e)
		{
			if (ColonneSistema.Count > 0)
			{
				grdColonneSistema.BeginUpdate();
				foreach (var cs in ColonneSistema)
				{
					cs.Bloccata = false;
				}
				grdColonneSistema.EndUpdate(true);
			}
		}
		private void rmiLockSelected_Click(object sender, EventArgs e)
		{
			// Locks only selected rows, reaching each block through its DataBoundItem, then
			// refreshes the template.
			if (ColonneSistema.Count > 0 && grdColonneSistema.SelectedRows.Count > 0)
			{
				foreach (GridViewDataRowInfo row in grdColonneSistema.SelectedRows)
				{
					ColonnaSistemaInfo csi = row.DataBoundItem as ColonnaSistemaInfo;
					if (csi != null)
					{
						csi.Bloccata = true;
					}
				}
				grdColonneSistema.MasterTemplate.Refresh();
			}
		}
		private void rmiUnlockSelected_Click(object sender, EventArgs e)
		{
			// Unlocks only selected rows in the same way.
			if (ColonneSistema.Count > 0 && grdColonneSistema.SelectedRows.Count > 0)
			{
				foreach (GridViewDataRowInfo row in grdColonneSistema.SelectedRows)
				{
					ColonnaSistemaInfo csi = row.DataBoundItem as ColonnaSistemaInfo;
					if (csi != null)
					{
						csi.Bloccata = false;
					}
				}
				grdColonneSistema.MasterTemplate.Refresh();
			}
		}
		#endregion

		//***********************************************

		#region Reset Labels
		private void ResetSystemCheckLabels()
		{
            // "--" also restores the neutral colours through lblCoveragePercentage_TextChanged.
            lblNrOfLeftToCheck.Text = "--";
            lblNrOfUncoveredBlocks.Text = "--";
            lblCoveragePercentage.Text = "--";
		}
		private void ResetAnalysisLabels()
		{
			lblNrOfBlocksToAnalyze.Text = "--";
			lblNrOfImprovementsFound.Text = "--";
			lblNrOfBestUncovering.Text = "--";
		}
		private void ResetElapsedTimeLabel()
		{
			lblElapsedTime.Text = "--";
		}
        #endregion

        //***********************************************

        #region Binding
        private void BindSystemBlocks()
        {
            // Attaches ListChanged to the list now in ColonneSistema and binds it to the grid.
            // Callers run this after assigning a new list.
            ColonneSistema.RaiseListChangedEvents = true;
            ColonneSistema.ListChanged += ColonneSistema_ListChanged;
            // Control.Invoke also works on the UI thread, where it runs the delegate at once.
            grdColonneSistema.Invoke(new GrdColonneSistemaChangeDataSourceDelegate(GrdColonneSistemaChangeDataSource));
            // ResetBindings raises a Reset change, which updates the block count and marks the
            // system unsaved.
            ColonneSistema.ResetBindings();
        }
        private void BindUncoveredBlocks(List<long> uncoveredBlocks)
		{
			// Each mask is wrapped in a ColonnaBaseInfo for the grid. Callers pass at most
			// MaxUncoveredBlocksToSee items.
			List<ColonnaBaseInfo> colonneBase = new List<ColonnaBaseInfo>();

            foreach (var colonna in uncoveredBlocks)
			{
				colonneBase.Add(new ColonnaBaseInfo { Colonna = colonna });
			}
			UncoveredBlocksToSee = new BindingList<ColonnaBaseInfo>(colonneBase);
			grdUncoveredBlocks.DataSource = UncoveredBlocksToSee;
        }
        private void BindSystemBlocksSorting()
        {
            // Each enum member becomes a Key/Value pair with the text after the underscore, for
            // example Ord_abc becomes "abc".
            ddlSystemBlocksSorting.DataSource = Enum.GetValues(typeof(TipoOrdinamentoEnum)).Cast<TipoOrdinamentoEnum>().Select(p => new { Key = (int)p, Value = p.ToString().Split('_')[1] }).ToList();
        }
		#endregion

		//***********************************************

		#region grdCoverageAnalysisEvents
		private void grdCoverageAnalysis_CommandCellClick(object sender, GridViewCellEventArgs e)
		{
			// Delete removes the first system block equal to the row's block. Lock locks it and
			// disables the clicked button.
			if (e.Column.Name == "Delete")
			{
				var cai = e.Row.DataBoundItem as ColonnaAnalisiInfo;
				if (cai != null)
				{
					var sbi = ColonneSistema.Where(f => f.Colonna == cai.Colonna).FirstOrDefault();
					if (sbi != null)
					{
						ColonneSistema.Remove(sbi);
					}
				}
			}
			else if (e.Column.Name == "Lock")
			{
				var cai = e.Row.DataBoundItem as ColonnaAnalisiInfo;
				if (cai != null)
				{
					var sbi = ColonneSistema.Where(f => f.Colonna == cai.Colonna).FirstOrDefault();
					if (sbi != null)
					{
						sbi.Bloccata = true;
						(sender as GridCommandCellElement).Enabled = false;
					}
				}
			}
		}
		private void OpenReportInNotepad(StringBuilder sb)
		{
			try
			{
				// The report is written to a new temporary file, which is then opened in
				// notepad.exe. Errors are shown rather than thrown.
				string report = Path.GetTempFileName();
				using (StreamWriter sw = new StreamWriter(report))
				{
					sw.Write(sb.ToString());
				}
				Process.Start(new ProcessStartInfo { FileName = "notepad.exe", Arguments = report });
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, MESSAGE_BOX_ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		private void grdWeightBlocks_CommandCellClick(object sender, GridViewCellEventArgs e)
		{
			// Removes the first system block whose value matches the weighted row.
			if (e.Column.Name == "Delete")
			{
				var capi = e.Row.DataBoundItem as ColonnaAPesoInfo;
				if (capi != null)
				{
					var sbi = ColonneSistema.Where(f => f.Colonna == capi.Colonna).FirstOrDefault();
					if (sbi != null)
					{
						ColonneSistema.Remove(sbi);
					}
				}
			}
		}
		#endregion

        //***********************************************

		#region Loop
		private void btnLoop_Click(object sender, EventArgs e)
        {
            // Text ending in "f" means Loop was off. For example, "Loop Off" sets Loop true and
            // changes the text to "Loop On".
            Loop = btnLoop.Text.EndsWith("f");
            btnLoop.Text = btnLoop.Text.EndsWith("f") ? "Loop On" : "Loop Off";
        }
        #endregion

        //***********************************************

        #region Label Colors
        private void lblCoveragePercentage_TextChanged(object sender, EventArgs e)
        {
            // "--" shows neutral colours, text starting with "100" shows green, and any other
            // percentage shows red.
            if (!string.IsNullOrEmpty(this.lblCoveragePercentage.Text) && this.lblCoveragePercentage.Text.StartsWith("-"))
            {
                this.lblCoveragePercentage.BackColor = Color.Transparent;
                this.lblCoveragePercentage.ForeColor = Color.FromKnownColor(KnownColor.WindowText);
            }
            else if (this.lblCoveragePercentage.Text.StartsWith("100"))
            {
                this.lblCoveragePercentage.BackColor = Color.Green;
                this.lblCoveragePercentage.ForeColor = Color.White;
            }
            else
            {
                this.lblCoveragePercentage.BackColor = Color.Red;
                this.lblCoveragePercentage.ForeColor = Color.White;
            }
        }
        #endregion

        //***********************************************

        #region Tooltips
        private void grdMulticovered_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // The tooltip lists every covering block of the row.
            if (e.Row is GridViewDataRowInfo)
            {
                StringBuilder sb = new StringBuilder();
                ColonnaCopertaInfo cci = e.Row.DataBoundItem as ColonnaCopertaInfo;
                foreach (long item in cci.ColonneCoprenti)
                {
                    sb.AppendLine(Helper.BlockInString(item, Global.ZeroPrefix));
                }
                e.CellElement.ToolTipText = sb.ToString();
            }
        }
        #endregion

        //***********************************************

        #region multicovered
        private void grdMulticovered_CommandCellClick(object sender, GridViewCellEventArgs e)
        {
            // Delete removes every system block that covers the row's combination, matching by
            // value.
            if (e.Column.Name == "Delete")
            {
                ColonnaCopertaInfo cci = e.Row.DataBoundItem as ColonnaCopertaInfo;
                if (cci != null)
                {
                    long[] cols = cci.ColonneCoprenti;
                    for (int i = 0; i < cols.Length; i++)
                    {
                        long block = cols[i];
                        var sbi = ColonneSistema.Where(f => f.Colonna == block).FirstOrDefault();
                        if (sbi != null)
                        {
                            ColonneSistema.Remove(sbi);
                        }
                    }
                }
            }
            else if(e.Column.Name=="ViewCoveringBlocks")
            {
                // View opens a report of the covered block and each covering block, with the count
                // of numbers they share.
                StringBuilder sb = new StringBuilder();
                var zeroPrefix = Global.ZeroPrefix;
                ColonnaCopertaInfo cci = e.Row.DataBoundItem as ColonnaCopertaInfo;
                if (cci != null)
                {
                    sb.AppendLine("Covered block");	
                    sb.AppendLine(Helper.BlockInString(cci.Colonna, zeroPrefix));
                    sb.AppendLine();
                    sb.AppendLine("Covering blocks");	
                    foreach (var item in cci.ColonneCoprenti)
                    {
                        sb.AppendLine(Helper.BlockInString(item, zeroPrefix) + " - " + BitUtilities.PrecomputedBitCount64(cci.Colonna&item));
                    }
                }
                OpenReportInNotepad(sb);
            }
        }
        #endregion

        //***********************************************

        #region UtilityMethods
        private int[] ConcatArrays32(int[] arr1, int[] arr2)
        {
            // Returns a new array holding arr1 followed by arr2.
            int[] arr = new int[arr1.Length + arr2.Length];
            Array.Copy(arr1, arr, arr1.Length);
            Array.Copy(arr2, 0, arr, arr1.Length, arr2.Length);
            return arr;
        }
        private long[] ConcatArrays64(long[] arr1, long[] arr2)
        {
            // Returns a new array holding arr1 followed by arr2, for long masks.
            long[] arr = new long[arr1.Length + arr2.Length];
            Array.Copy(arr1, arr, arr1.Length);
            Array.Copy(arr2, 0, arr, arr1.Length, arr2.Length);
            return arr;
        }
        private void SortSystemBlocks(ref long[] systemBlocks)
        {
            // Masks are wrapped in ColonnaBaseInfo so the block-text comparer can sort them.
            var lo = new List<ColonnaBaseInfo>();
            foreach (var item in systemBlocks)
                lo.Add(new ColonnaBaseInfo { Colonna = item });
            lo.Sort(ColonnaBaseInfo.CompareByColonnaInStringa());
            systemBlocks = lo.Select(f => f.Colonna).ToArray();
        }
		private static void swapbit(ref long p, long lmask, long rmask)
		{
			// If the two bits differ, XOR with both masks swaps them. If they are equal, nothing
			// changes.
			if (((p & lmask) != 0) != ((p & rmask) != 0))
				p ^= (lmask | rmask);
		}
		private static void Normalize(long[] col, int lim = MAX_ALLOWED_NUMBER)
		{
			// Normalize applies to every block the bit permutation that packs the first block's
			// bits into the lowest positions. For example, with first block bits {2,4} and lim 6,
			// bits 0 and 4 are swapped, then bits 1 and 2, leaving the first block at bits {0,1}.
			long rndmask = 1;
			long normask = 1L << (lim - 1);

			while (normask > rndmask)
			{
				// On the right, flush 1's
				if ((col[0] & rndmask) != 0)
					rndmask <<= 1;
				// Otherwise, flush 0's on the left
				else if ((~col[0] & normask) != 0)
					normask >>= 1;
				// Permuted block (1) swap
				else
				{
					// Block level swap
					for (int j = 0; j < col.Length; j++)
						swapbit(ref col[j], normask, rndmask);
				}
			}
		}
		/// <summary>
		/// Pairs each bit only in baseBlock with a bit only in block, lowest with lowest, and
		/// returns one two-bit mask per pair. For base {0,1} and block {3,5}, the masks are bits 0
		/// and 3, then bits 1 and 5.
		/// </summary>
		private static int[] GetSwapMasks32(int baseBlock, int block)
		{
			int baseOnly;
			int blockOnly;
			int intersection = baseBlock & block;
			baseOnly = baseBlock ^ intersection;
			blockOnly = block ^ intersection;
			int[] aMasks = new int[BitUtilities.PrecomputedBitCount32(baseOnly)];
			int index = 0;
			while (baseOnly != 0)
			{
				// x drops the lowest set bit, so baseOnly ^ x isolates that bit. The same is done
				// for blockOnly.
				int x = baseOnly & (baseOnly - 1);
				aMasks[index] |= baseOnly ^ x;
				int y = blockOnly & (blockOnly - 1);
				aMasks[index] |= blockOnly ^ y;

				baseOnly = x;
				blockOnly = y;

				index++;
			}
			return aMasks;
		}
		private static void SwapArray32(int baseBlock, int[] baseBlocks, int newBlock, int[] newBlocks)
		{
			// Applies every swap mask to each block, writing the results into newBlocks. The swaps
			// turn baseBlock into newBlock and newBlock into baseBlock. For example, with base
			// 0b00111 and new 0b10110, the mask is 0b10001, which turns 0b00111 into 0b10110.
			var swapMasks = GetSwapMasks32(baseBlock, newBlock);
			for (int i = 0; i < baseBlocks.Length; i++)
			{
				var syndrome = baseBlocks[i];
				int j;
				for (j = 0; j < swapMasks.Length; ++j)
				{
					// Mask 
					var mask = swapMasks[j];
					var marker = syndrome & mask;
					// marker is non-zero and differs from mask exactly when one of the two bits is
					// set, and only then is the pair swapped. v is at most 31 here, so the sign
					// bit is unused and marker > 0 means non-zero.
					if (marker > 0 && marker != mask)
						syndrome ^= mask;
				}
				newBlocks[i] = syndrome;
			}
		}
		/// <summary>
		/// The long-mask twin of GetSwapMasks32.
		/// </summary>
		private static long[] GetSwapMasks64(long baseBlock, long block)
		{
			long baseOnly;
			long blockOnly;
			long intersection = baseBlock & block;
			baseOnly = baseBlock ^ intersection;
			blockOnly = block ^ intersection;
			long[] aMasks = new long[BitUtilities.PrecomputedBitCount64(baseOnly)];
			int index = 0;
			while (baseOnly != 0)
			{
				long x = baseOnly & (baseOnly - 1);
				aMasks[index] |= baseOnly ^ x;
				long y = blockOnly & (blockOnly - 1);
				aMasks[index] |= blockOnly ^ y;

				baseOnly = x;
				blockOnly = y;

				index++;
			}
			return aMasks;
		}
		/// <summary>
		/// The long-mask twin of SwapArray32. v is at most 63, so bit 63 is never set and marker
		/// &gt; 0 again means non-zero.
		/// </summary>
		private static void SwapArray64(long baseBlock, long[] baseBlocks, long newBlock, long[] newBlocks)
		{
			var swapMasks = GetSwapMasks64(baseBlock, newBlock);
			for (int i = 0; i < baseBlocks.Length; i++)
			{
				long syndrome = baseBlocks[i];
				int j;
				for (j = 0; j < swapMasks.Length; ++j)
				{
					// Mask 
					var mask = swapMasks[j];
					var marker = syndrome & mask;
					if (marker > 0 && marker != mask)
						syndrome ^= mask;
				}
				newBlocks[i] = syndrome;
			}
		}
		#endregion

		private void grdBestCoveringBlocks_CommandCellClick(object sender, GridViewCellEventArgs e)
        {
            // The best covering block is inserted at the top of the system unless it is already
            // there.
            if (e.Column.Name == "AddBlock")
            {
                var caci = e.Row.DataBoundItem as ColonnaACoperturaInfo;
                if (caci != null)
                {
                    if (ColonneSistema.Where(f => f.Colonna == caci.Colonna).FirstOrDefault() == null)
                    {
                        ColonneSistema.Insert(0, new ColonnaSistemaInfo(Guid.NewGuid(), caci.Colonna, false));
                    }
                }
            }
        }

        

        private void rmiAbout_Click(object sender, EventArgs e)
        {
            // Shows the About window modally.
            FrmAbout.ShowDialog();
        }
	}
}

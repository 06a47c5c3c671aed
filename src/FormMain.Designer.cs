namespace WheelingSystemsChecker
{
	partial class FormMain
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.GridViewCommandColumn gridViewCommandColumn1 = new Telerik.WinControls.UI.GridViewCommandColumn();
			Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.GridViewCommandColumn gridViewCommandColumn2 = new Telerik.WinControls.UI.GridViewCommandColumn();
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.GridViewCommandColumn gridViewCommandColumn3 = new Telerik.WinControls.UI.GridViewCommandColumn();
			Telerik.WinControls.UI.GridViewCommandColumn gridViewCommandColumn4 = new Telerik.WinControls.UI.GridViewCommandColumn();
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.GridViewCommandColumn gridViewCommandColumn5 = new Telerik.WinControls.UI.GridViewCommandColumn();
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.GridViewCommandColumn gridViewCommandColumn6 = new Telerik.WinControls.UI.GridViewCommandColumn();
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn11 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn12 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.GridViewCommandColumn gridViewCommandColumn7 = new Telerik.WinControls.UI.GridViewCommandColumn();
			Telerik.WinControls.UI.GridViewCommandColumn gridViewCommandColumn8 = new Telerik.WinControls.UI.GridViewCommandColumn();
			this.radMenuMain = new Telerik.WinControls.UI.RadMenu();
			this.rmiFile = new Telerik.WinControls.UI.RadMenuItem();
			this.rmiNuovo = new Telerik.WinControls.UI.RadMenuItem();
			this.rmiApriSistema = new Telerik.WinControls.UI.RadMenuItem();
			this.rmiSalvaSistema = new Telerik.WinControls.UI.RadMenuItem();
			this.rmiSalvaSistemaConNome = new Telerik.WinControls.UI.RadMenuItem();
			this.radMenuSeparatorItem1 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
			this.rmiCaricaFileColonnare = new Telerik.WinControls.UI.RadMenuItem();
			this.rmiSalvaColonneScoperteSuFileColonnare = new Telerik.WinControls.UI.RadMenuItem();
			this.rmiSalvaColonneScoperteSuFileColonnareConNome = new Telerik.WinControls.UI.RadMenuItem();
			this.radMenuSeparatorItem2 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
			this.rmiCheckSystem = new Telerik.WinControls.UI.RadMenuItem();
			this.radMenuSeparatorItem6 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
			this.rmiPreferences = new Telerik.WinControls.UI.RadMenuItem();
			this.radMenuSeparatorItem3 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
			this.rmiEsci = new Telerik.WinControls.UI.RadMenuItem();
			this.rmiEdit = new Telerik.WinControls.UI.RadMenuItem();
			this.rmiCut = new Telerik.WinControls.UI.RadMenuItem();
			this.rmiCopy = new Telerik.WinControls.UI.RadMenuItem();
			this.rmiPaste = new Telerik.WinControls.UI.RadMenuItem();
			this.rmiDelete = new Telerik.WinControls.UI.RadMenuItem();
			this.radMenuSeparatorItem4 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
			this.rmiSelectAll = new Telerik.WinControls.UI.RadMenuItem();
			this.rmiDeselectAll = new Telerik.WinControls.UI.RadMenuItem();
			this.radMenuSeparatorItem5 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
			this.rmiLockAll = new Telerik.WinControls.UI.RadMenuItem();
			this.rmiUnlockAll = new Telerik.WinControls.UI.RadMenuItem();
			this.rmiLockSelected = new Telerik.WinControls.UI.RadMenuItem();
			this.rmiUnlockSelected = new Telerik.WinControls.UI.RadMenuItem();
			this.rmiHelp = new Telerik.WinControls.UI.RadMenuItem();
			this.rmiAbout = new Telerik.WinControls.UI.RadMenuItem();
			this.gbxImpostazioni = new Telerik.WinControls.UI.RadGroupBox();
			this.lblV = new Telerik.WinControls.UI.RadLabel();
			this.nudV = new Telerik.WinControls.UI.RadSpinEditor();
			this.lblK = new Telerik.WinControls.UI.RadLabel();
			this.nudK = new Telerik.WinControls.UI.RadSpinEditor();
			this.lblT = new Telerik.WinControls.UI.RadLabel();
			this.nudT = new Telerik.WinControls.UI.RadSpinEditor();
			this.lblM = new Telerik.WinControls.UI.RadLabel();
			this.nudM = new Telerik.WinControls.UI.RadSpinEditor();
			this.label2 = new Telerik.WinControls.UI.RadLabel();
			this.lblCombinazioniIntegraliK = new Telerik.WinControls.UI.RadLabel();
			this.label3 = new Telerik.WinControls.UI.RadLabel();
			this.lblCombinazioniIntegraliM = new Telerik.WinControls.UI.RadLabel();
			this.lblCoveredByOneBlock = new Telerik.WinControls.UI.RadLabel();
			this.lblOneCovers = new Telerik.WinControls.UI.RadLabel();
			this.pnlSort = new Telerik.WinControls.UI.RadPanel();
			this.btnSortAbc = new Telerik.WinControls.UI.RadButton();
			this.btnSortZyx = new Telerik.WinControls.UI.RadButton();
			this.btnSort123 = new Telerik.WinControls.UI.RadButton();
			this.btnSort321 = new Telerik.WinControls.UI.RadButton();
			this.lblBlocks = new Telerik.WinControls.UI.RadLabel();
			this.lblNrOfBlocks = new Telerik.WinControls.UI.RadLabel();
			this.grdColonneSistema = new Telerik.WinControls.UI.RadGridView();
			this.gbxProgressReport = new Telerik.WinControls.UI.RadGroupBox();
			this.lblLeftToCheck = new Telerik.WinControls.UI.RadLabel();
			this.lblNrOfLeftToCheck = new Telerik.WinControls.UI.RadLabel();
			this.lblUncoveredBlocks = new Telerik.WinControls.UI.RadLabel();
			this.lblNrOfUncoveredBlocks = new Telerik.WinControls.UI.RadLabel();
			this.lblCoverage = new Telerik.WinControls.UI.RadLabel();
			this.lblCoveragePercentage = new Telerik.WinControls.UI.RadLabel();
			this.lblElapsed = new Telerik.WinControls.UI.RadLabel();
			this.lblElapsedTime = new Telerik.WinControls.UI.RadLabel();
			this.lblInMemory = new Telerik.WinControls.UI.RadLabel();
			this.lblNrOfBlocksInMemory = new Telerik.WinControls.UI.RadLabel();
			this.lblBlocksToAnalyze = new Telerik.WinControls.UI.RadLabel();
			this.lblNrOfBlocksToAnalyze = new Telerik.WinControls.UI.RadLabel();
			this.btnVerificaSistema = new Telerik.WinControls.UI.RadButton();
			this.btnPausa = new Telerik.WinControls.UI.RadButton();
			this.btnAnnullaElaborazione = new Telerik.WinControls.UI.RadButton();
			this.rwbMain = new Telerik.WinControls.UI.RadWaitingBar();
			this.waitingBarIndicatorElement2 = new Telerik.WinControls.UI.WaitingBarIndicatorElement();
			this.waitingBarIndicatorElement1 = new Telerik.WinControls.UI.WaitingBarIndicatorElement();
			this.txtMessage = new Telerik.WinControls.UI.RadTextBox();
			this.rpvMain = new Telerik.WinControls.UI.RadPageView();
			this.rpvUncoveredBlocks = new Telerik.WinControls.UI.RadPageViewPage();
			this.grdUncoveredBlocks = new Telerik.WinControls.UI.RadGridView();
			this.rpvCoverageAnalysis = new Telerik.WinControls.UI.RadPageViewPage();
			this.btnCoverageAnalysis = new Telerik.WinControls.UI.RadButton();
			this.chkOpenCoverageAnalysisInNotepad = new Telerik.WinControls.UI.RadCheckBox();
			this.grdCoverageAnalysis = new Telerik.WinControls.UI.RadGridView();
			this.rpvTools = new Telerik.WinControls.UI.RadPageViewPage();
			this.radSplitContainer1 = new Telerik.WinControls.UI.RadSplitContainer();
			this.splitPanel1 = new Telerik.WinControls.UI.SplitPanel();
			this.gbxSearchCoverageImprovements = new Telerik.WinControls.UI.RadGroupBox();
			this.gbxPointsInCommonWithSystemBlocksForCoverageImprovements = new Telerik.WinControls.UI.RadGroupBox();
			this.lblMaxNrOfCoverageImprovements = new Telerik.WinControls.UI.RadLabel();
			this.nudMaxNumberOfImprovements = new Telerik.WinControls.UI.RadSpinEditor();
			this.chkAutomaticBestBlockReplacement = new Telerik.WinControls.UI.RadCheckBox();
			this.chkSortSystemBlocksAfterBestBlockReplacement = new Telerik.WinControls.UI.RadCheckBox();
			this.ddlSystemBlocksSorting = new Telerik.WinControls.UI.RadDropDownList();
			this.chkOpenCoverageImprovementsInNotepad = new Telerik.WinControls.UI.RadCheckBox();
			this.btnSearchCoverageImprovements = new Telerik.WinControls.UI.RadButton();
			this.btnLoop = new Telerik.WinControls.UI.RadButton();
			this.lblImprovementsFound = new Telerik.WinControls.UI.RadLabel();
			this.lblNrOfImprovementsFound = new Telerik.WinControls.UI.RadLabel();
			this.lblBestUncovering = new Telerik.WinControls.UI.RadLabel();
			this.lblNrOfBestUncovering = new Telerik.WinControls.UI.RadLabel();
			this.splitPanel2 = new Telerik.WinControls.UI.SplitPanel();
			this.gbxSearchBestCoveringBlocks = new Telerik.WinControls.UI.RadGroupBox();
			this.pnlSbRadioButtons = new Telerik.WinControls.UI.RadPanel();
			this.rdbWithinKCombinations = new Telerik.WinControls.UI.RadRadioButton();
			this.rdbWithinUncoveredBlocks = new Telerik.WinControls.UI.RadRadioButton();
			this.gbxPointsInCommonWithSystemBlocks = new Telerik.WinControls.UI.RadGroupBox();
			this.btnSearchBestCoveringBlocks = new Telerik.WinControls.UI.RadButton();
			this.grdBestCoveringBlocks = new Telerik.WinControls.UI.RadGridView();
			this.rpvAdditionalTools = new Telerik.WinControls.UI.RadPageViewPage();
			this.btnSystemAnalysis = new Telerik.WinControls.UI.RadButton();
			this.btnWeightsAnalysis = new Telerik.WinControls.UI.RadButton();
			this.grdWeightBlocks = new Telerik.WinControls.UI.RadGridView();
			this.btnSearchMultiCoveredBlocks = new Telerik.WinControls.UI.RadButton();
			this.grdMulticovered = new Telerik.WinControls.UI.RadGridView();
			this.colonnaBaseInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.colonnaAnalisiInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.colonnaAPesoInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.tipoOrdinamentoEnumBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.colonnaSistemaInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.colonnaCopertaInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.ofdOpenSystem = new System.Windows.Forms.OpenFileDialog();
			this.svfSaveSystem = new System.Windows.Forms.SaveFileDialog();
			this.object_06db3c71_9503_48b9_ad90_9df76e108cf0 = new Telerik.WinControls.RootRadElement();
			((System.ComponentModel.ISupportInitialize)(this.radMenuMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbxImpostazioni)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblV)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudV)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblK)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudK)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblT)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudT)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCombinazioniIntegraliK)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCombinazioniIntegraliM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCoveredByOneBlock)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblOneCovers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlSort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSortAbc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSortZyx)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSort123)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSort321)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblBlocks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNrOfBlocks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdColonneSistema)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbxProgressReport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLeftToCheck)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNrOfLeftToCheck)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblUncoveredBlocks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNrOfUncoveredBlocks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCoverage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCoveragePercentage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblElapsed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblElapsedTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblInMemory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNrOfBlocksInMemory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblBlocksToAnalyze)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNrOfBlocksToAnalyze)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnVerificaSistema)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnPausa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAnnullaElaborazione)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rwbMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMessage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpvMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpvUncoveredBlocks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdUncoveredBlocks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpvCoverageAnalysis)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCoverageAnalysis)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkOpenCoverageAnalysisInNotepad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdCoverageAnalysis)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpvTools)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbxSearchCoverageImprovements)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbxPointsInCommonWithSystemBlocksForCoverageImprovements)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMaxNrOfCoverageImprovements)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMaxNumberOfImprovements)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAutomaticBestBlockReplacement)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSortSystemBlocksAfterBestBlockReplacement)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddlSystemBlocksSorting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkOpenCoverageImprovementsInNotepad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSearchCoverageImprovements)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnLoop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblImprovementsFound)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNrOfImprovementsFound)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblBestUncovering)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNrOfBestUncovering)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbxSearchBestCoveringBlocks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlSbRadioButtons)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rdbWithinKCombinations)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rdbWithinUncoveredBlocks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbxPointsInCommonWithSystemBlocks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSearchBestCoveringBlocks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdBestCoveringBlocks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpvAdditionalTools)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSystemAnalysis)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnWeightsAnalysis)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdWeightBlocks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSearchMultiCoveredBlocks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdMulticovered)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colonnaBaseInfoBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colonnaAnalisiInfoBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colonnaAPesoInfoBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipoOrdinamentoEnumBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colonnaSistemaInfoBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colonnaCopertaInfoBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.gbxImpostazioni.SuspendLayout();
			this.pnlSort.SuspendLayout();
			this.gbxProgressReport.SuspendLayout();
			this.rpvMain.SuspendLayout();
			this.rpvUncoveredBlocks.SuspendLayout();
			this.rpvCoverageAnalysis.SuspendLayout();
			this.rpvTools.SuspendLayout();
			this.radSplitContainer1.SuspendLayout();
			this.splitPanel1.SuspendLayout();
			this.gbxSearchCoverageImprovements.SuspendLayout();
			this.gbxPointsInCommonWithSystemBlocksForCoverageImprovements.SuspendLayout();
			this.splitPanel2.SuspendLayout();
			this.gbxSearchBestCoveringBlocks.SuspendLayout();
			this.pnlSbRadioButtons.SuspendLayout();
			this.gbxPointsInCommonWithSystemBlocks.SuspendLayout();
			this.rpvAdditionalTools.SuspendLayout();
			this.SuspendLayout();
			// 
			// radMenuMain
			// 
			this.radMenuMain.Items.AddRange(new Telerik.WinControls.RadItem[] {
			this.rmiFile,
			this.rmiEdit,
			this.rmiHelp});
			this.radMenuMain.Location = new System.Drawing.Point(0, 0);
			this.radMenuMain.Name = "radMenuMain";
			this.radMenuMain.Size = new System.Drawing.Size(1164, 24);
			this.radMenuMain.TabIndex = 0;
			this.radMenuMain.Text = "radMenuMain";
			// 
			// rmiFile
			// 
			this.rmiFile.Items.AddRange(new Telerik.WinControls.RadItem[] {
			this.rmiNuovo,
			this.rmiApriSistema,
			this.rmiSalvaSistema,
			this.rmiSalvaSistemaConNome,
			this.radMenuSeparatorItem1,
			this.rmiCaricaFileColonnare,
			this.rmiSalvaColonneScoperteSuFileColonnare,
			this.rmiSalvaColonneScoperteSuFileColonnareConNome,
			this.radMenuSeparatorItem2,
			this.rmiCheckSystem,
			this.radMenuSeparatorItem6,
			this.rmiPreferences,
			this.radMenuSeparatorItem3,
			this.rmiEsci});
			this.rmiFile.Name = "rmiFile";
			this.rmiFile.Text = "&File";
			// 
			// rmiNuovo
			// 
			this.rmiNuovo.Name = "rmiNuovo";
			this.rmiNuovo.Text = "New";
			this.rmiNuovo.Click += new System.EventHandler(this.rmiNuovo_Click);
			// 
			// rmiApriSistema
			// 
			this.rmiApriSistema.Name = "rmiApriSistema";
			this.rmiApriSistema.Text = "Open...";
			this.rmiApriSistema.Click += new System.EventHandler(this.rmiApriSistema_Click);
			// 
			// rmiSalvaSistema
			// 
			this.rmiSalvaSistema.Enabled = false;
			this.rmiSalvaSistema.Name = "rmiSalvaSistema";
			this.rmiSalvaSistema.Text = "Save";
			this.rmiSalvaSistema.Click += new System.EventHandler(this.rmiSalvaSistema_Click);
			// 
			// rmiSalvaSistemaConNome
			// 
			this.rmiSalvaSistemaConNome.Enabled = false;
			this.rmiSalvaSistemaConNome.Name = "rmiSalvaSistemaConNome";
			this.rmiSalvaSistemaConNome.Text = "Save as...";
			this.rmiSalvaSistemaConNome.Click += new System.EventHandler(this.rmiSalvaSistemaConNome_Click);
			// 
			// radMenuSeparatorItem1
			// 
			this.radMenuSeparatorItem1.Name = "radMenuSeparatorItem1";
			// 
			// rmiCaricaFileColonnare
			// 
			this.rmiCaricaFileColonnare.Name = "rmiCaricaFileColonnare";
			this.rmiCaricaFileColonnare.Text = "Load columnar file...";
			this.rmiCaricaFileColonnare.Click += new System.EventHandler(this.rmiApriSistema_Click);
			// 
			// rmiSalvaColonneScoperteSuFileColonnare
			// 
			this.rmiSalvaColonneScoperteSuFileColonnare.Name = "rmiSalvaColonneScoperteSuFileColonnare";
			this.rmiSalvaColonneScoperteSuFileColonnare.Text = "Save uncovered blocks to columnar file";
			this.rmiSalvaColonneScoperteSuFileColonnare.Click += new System.EventHandler(this.rmiSalvaColonneScoperteSuFileColonnare_Click);
			// 
			// rmiSalvaColonneScoperteSuFileColonnareConNome
			// 
			this.rmiSalvaColonneScoperteSuFileColonnareConNome.Name = "rmiSalvaColonneScoperteSuFileColonnareConNome";
			this.rmiSalvaColonneScoperteSuFileColonnareConNome.Text = "Save uncovered blocks to columnar file as...";
			this.rmiSalvaColonneScoperteSuFileColonnareConNome.Click += new System.EventHandler(this.rmiSalvaColonneScoperteSuFileColonnareConNome_Click);
			// 
			// radMenuSeparatorItem2
			// 
			this.radMenuSeparatorItem2.Name = "radMenuSeparatorItem2";
			// 
			// rmiCheckSystem
			// 
			this.rmiCheckSystem.Name = "rmiCheckSystem";
			this.rmiCheckSystem.Text = "Check system";
			this.rmiCheckSystem.Click += new System.EventHandler(this.rmiCheckSystem_Click);
			// 
			// radMenuSeparatorItem6
			// 
			this.radMenuSeparatorItem6.Name = "radMenuSeparatorItem6";
			// 
			// rmiPreferences
			// 
			this.rmiPreferences.Name = "rmiPreferences";
			this.rmiPreferences.Text = "Preferences...";
			this.rmiPreferences.Click += new System.EventHandler(this.rmiPreferences_Click);
			// 
			// radMenuSeparatorItem3
			// 
			this.radMenuSeparatorItem3.Name = "radMenuSeparatorItem3";
			// 
			// rmiEsci
			// 
			this.rmiEsci.Name = "rmiEsci";
			this.rmiEsci.Text = "Exit";
			this.rmiEsci.Click += new System.EventHandler(this.rmiEsci_Click);
			// 
			// rmiEdit
			// 
			this.rmiEdit.Items.AddRange(new Telerik.WinControls.RadItem[] {
			this.rmiCut,
			this.rmiCopy,
			this.rmiPaste,
			this.rmiDelete,
			this.radMenuSeparatorItem4,
			this.rmiSelectAll,
			this.rmiDeselectAll,
			this.radMenuSeparatorItem5,
			this.rmiLockAll,
			this.rmiUnlockAll,
			this.rmiLockSelected,
			this.rmiUnlockSelected});
			this.rmiEdit.Name = "rmiEdit";
			this.rmiEdit.Text = "&Edit";
			// 
			// rmiCut
			// 
			this.rmiCut.Name = "rmiCut";
			this.rmiCut.Text = "Cut";
			this.rmiCut.Click += new System.EventHandler(this.rmiCut_Click);
			// 
			// rmiCopy
			// 
			this.rmiCopy.Name = "rmiCopy";
			this.rmiCopy.Text = "Copy";
			this.rmiCopy.Click += new System.EventHandler(this.rmiCopy_Click);
			// 
			// rmiPaste
			// 
			this.rmiPaste.Name = "rmiPaste";
			this.rmiPaste.Text = "Paste";
			this.rmiPaste.Click += new System.EventHandler(this.rmiPaste_Click);
			// 
			// rmiDelete
			// 
			this.rmiDelete.Name = "rmiDelete";
			this.rmiDelete.Text = "Delete";
			this.rmiDelete.Click += new System.EventHandler(this.rmiDelete_Click);
			// 
			// radMenuSeparatorItem4
			// 
			this.radMenuSeparatorItem4.Name = "radMenuSeparatorItem4";
			// 
			// rmiSelectAll
			// 
			this.rmiSelectAll.Name = "rmiSelectAll";
			this.rmiSelectAll.Text = "Select all";
			this.rmiSelectAll.Click += new System.EventHandler(this.rmiSelectAll_Click);
			// 
			// rmiDeselectAll
			// 
			this.rmiDeselectAll.Name = "rmiDeselectAll";
			this.rmiDeselectAll.Text = "Deselect all";
			this.rmiDeselectAll.Click += new System.EventHandler(this.rmiDeselectAll_Click);
			// 
			// radMenuSeparatorItem5
			// 
			this.radMenuSeparatorItem5.Name = "radMenuSeparatorItem5";
			// 
			// rmiLockAll
			// 
			this.rmiLockAll.Name = "rmiLockAll";
			this.rmiLockAll.Text = "Lock all";
			this.rmiLockAll.Click += new System.EventHandler(this.rmiLockAll_Click);
			// 
			// rmiUnlockAll
			// 
			this.rmiUnlockAll.Name = "rmiUnlockAll";
			this.rmiUnlockAll.Text = "Unlock all";
			this.rmiUnlockAll.Click += new System.EventHandler(this.rmiUnlockAll_Click);
			// 
			// rmiLockSelected
			// 
			this.rmiLockSelected.Name = "rmiLockSelected";
			this.rmiLockSelected.Text = "Lock selected";
			this.rmiLockSelected.Click += new System.EventHandler(this.rmiLockSelected_Click);
			// 
			// rmiUnlockSelected
			// 
			this.rmiUnlockSelected.Name = "rmiUnlockSelected";
			this.rmiUnlockSelected.Text = "Unlock selected";
			this.rmiUnlockSelected.Click += new System.EventHandler(this.rmiUnlockSelected_Click);
			// 
			// rmiHelp
			// 
			this.rmiHelp.Items.AddRange(new Telerik.WinControls.RadItem[] {
			this.rmiAbout});
			this.rmiHelp.Name = "rmiHelp";
			this.rmiHelp.Text = "&Help";
			// 
			// rmiAbout
			// 
			this.rmiAbout.Name = "rmiAbout";
			this.rmiAbout.Text = "About";
			this.rmiAbout.Click += new System.EventHandler(this.rmiAbout_Click);
			// 
			// gbxImpostazioni
			// 
			this.gbxImpostazioni.Controls.Add(this.lblV);
			this.gbxImpostazioni.Controls.Add(this.nudV);
			this.gbxImpostazioni.Controls.Add(this.lblK);
			this.gbxImpostazioni.Controls.Add(this.nudK);
			this.gbxImpostazioni.Controls.Add(this.lblT);
			this.gbxImpostazioni.Controls.Add(this.nudT);
			this.gbxImpostazioni.Controls.Add(this.lblM);
			this.gbxImpostazioni.Controls.Add(this.nudM);
			this.gbxImpostazioni.Controls.Add(this.label2);
			this.gbxImpostazioni.Controls.Add(this.lblCombinazioniIntegraliK);
			this.gbxImpostazioni.Controls.Add(this.label3);
			this.gbxImpostazioni.Controls.Add(this.lblCombinazioniIntegraliM);
			this.gbxImpostazioni.Controls.Add(this.lblCoveredByOneBlock);
			this.gbxImpostazioni.Controls.Add(this.lblOneCovers);
			this.gbxImpostazioni.Location = new System.Drawing.Point(12, 32);
			this.gbxImpostazioni.Name = "gbxImpostazioni";
			this.gbxImpostazioni.Size = new System.Drawing.Size(330, 140);
			this.gbxImpostazioni.TabIndex = 1;
			this.gbxImpostazioni.Text = "Settings";
			// 
			// lblV
			// 
			this.lblV.Location = new System.Drawing.Point(10, 26);
			this.lblV.Name = "lblV";
			this.lblV.Size = new System.Drawing.Size(14, 18);
			this.lblV.TabIndex = 2;
			this.lblV.Text = "v";
			// 
			// nudV
			// 
			this.nudV.Location = new System.Drawing.Point(26, 24);
			this.nudV.Maximum = new decimal(new int[] {
			63,
			0,
			0,
			0});
			this.nudV.Minimum = new decimal(new int[] {
			3,
			0,
			0,
			0});
			this.nudV.Name = "nudV";
			this.nudV.Size = new System.Drawing.Size(52, 20);
			this.nudV.TabIndex = 3;
			this.nudV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudV.Value = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nudV.ValueChanged += new System.EventHandler(this.nudV_ValueChanged);
			// 
			// lblK
			// 
			this.lblK.Location = new System.Drawing.Point(88, 26);
			this.lblK.Name = "lblK";
			this.lblK.Size = new System.Drawing.Size(14, 18);
			this.lblK.TabIndex = 4;
			this.lblK.Text = "k";
			// 
			// nudK
			// 
			this.nudK.Location = new System.Drawing.Point(104, 24);
			this.nudK.Maximum = new decimal(new int[] {
			62,
			0,
			0,
			0});
			this.nudK.Minimum = new decimal(new int[] {
			2,
			0,
			0,
			0});
			this.nudK.Name = "nudK";
			this.nudK.Size = new System.Drawing.Size(52, 20);
			this.nudK.TabIndex = 5;
			this.nudK.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudK.Value = new decimal(new int[] {
			5,
			0,
			0,
			0});
			this.nudK.ValueChanged += new System.EventHandler(this.nudK_ValueChanged);
			// 
			// lblT
			// 
			this.lblT.Location = new System.Drawing.Point(166, 26);
			this.lblT.Name = "lblT";
			this.lblT.Size = new System.Drawing.Size(14, 18);
			this.lblT.TabIndex = 6;
			this.lblT.Text = "t";
			// 
			// nudT
			// 
			this.nudT.Location = new System.Drawing.Point(182, 24);
			this.nudT.Maximum = new decimal(new int[] {
			15,
			0,
			0,
			0});
			this.nudT.Minimum = new decimal(new int[] {
			2,
			0,
			0,
			0});
			this.nudT.Name = "nudT";
			this.nudT.Size = new System.Drawing.Size(52, 20);
			this.nudT.TabIndex = 7;
			this.nudT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudT.Value = new decimal(new int[] {
			3,
			0,
			0,
			0});
			this.nudT.ValueChanged += new System.EventHandler(this.nudT_ValueChanged);
			// 
			// lblM
			// 
			this.lblM.Location = new System.Drawing.Point(244, 26);
			this.lblM.Name = "lblM";
			this.lblM.Size = new System.Drawing.Size(16, 18);
			this.lblM.TabIndex = 8;
			this.lblM.Text = "m";
			// 
			// nudM
			// 
			this.nudM.Location = new System.Drawing.Point(262, 24);
			this.nudM.Maximum = new decimal(new int[] {
			62,
			0,
			0,
			0});
			this.nudM.Minimum = new decimal(new int[] {
			2,
			0,
			0,
			0});
			this.nudM.Name = "nudM";
			this.nudM.Size = new System.Drawing.Size(52, 20);
			this.nudM.TabIndex = 9;
			this.nudM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudM.Value = new decimal(new int[] {
			5,
			0,
			0,
			0});
			this.nudM.ValueChanged += new System.EventHandler(this.nudM_ValueChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(10, 60);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(110, 18);
			this.label2.TabIndex = 10;
			this.label2.Text = "Combinations of k";
			// 
			// lblCombinazioniIntegraliK
			// 
			this.lblCombinazioniIntegraliK.Location = new System.Drawing.Point(140, 60);
			this.lblCombinazioniIntegraliK.Name = "lblCombinazioniIntegraliK";
			this.lblCombinazioniIntegraliK.Size = new System.Drawing.Size(12, 18);
			this.lblCombinazioniIntegraliK.TabIndex = 11;
			this.lblCombinazioniIntegraliK.Text = "0";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(10, 84);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(112, 18);
			this.label3.TabIndex = 12;
			this.label3.Text = "Combinations of m";
			// 
			// lblCombinazioniIntegraliM
			// 
			this.lblCombinazioniIntegraliM.Location = new System.Drawing.Point(140, 84);
			this.lblCombinazioniIntegraliM.Name = "lblCombinazioniIntegraliM";
			this.lblCombinazioniIntegraliM.Size = new System.Drawing.Size(12, 18);
			this.lblCombinazioniIntegraliM.TabIndex = 13;
			this.lblCombinazioniIntegraliM.Text = "0";
			// 
			// lblCoveredByOneBlock
			// 
			this.lblCoveredByOneBlock.Location = new System.Drawing.Point(10, 108);
			this.lblCoveredByOneBlock.Name = "lblCoveredByOneBlock";
			this.lblCoveredByOneBlock.Size = new System.Drawing.Size(104, 18);
			this.lblCoveredByOneBlock.TabIndex = 14;
			this.lblCoveredByOneBlock.Text = "One block covers";
			// 
			// lblOneCovers
			// 
			this.lblOneCovers.Location = new System.Drawing.Point(140, 108);
			this.lblOneCovers.Name = "lblOneCovers";
			this.lblOneCovers.Size = new System.Drawing.Size(12, 18);
			this.lblOneCovers.TabIndex = 15;
			this.lblOneCovers.Text = "0";
			// 
			// pnlSort
			// 
			this.pnlSort.Controls.Add(this.btnSortAbc);
			this.pnlSort.Controls.Add(this.btnSortZyx);
			this.pnlSort.Controls.Add(this.btnSort123);
			this.pnlSort.Controls.Add(this.btnSort321);
			this.pnlSort.Location = new System.Drawing.Point(12, 180);
			this.pnlSort.Name = "pnlSort";
			this.pnlSort.Size = new System.Drawing.Size(226, 30);
			this.pnlSort.TabIndex = 16;
			// 
			// btnSortAbc
			// 
			this.btnSortAbc.Location = new System.Drawing.Point(0, 3);
			this.btnSortAbc.Name = "btnSortAbc";
			this.btnSortAbc.Size = new System.Drawing.Size(52, 24);
			this.btnSortAbc.TabIndex = 17;
			this.btnSortAbc.Text = "abc";
			this.btnSortAbc.Click += new System.EventHandler(this.btnSortAbc_Click);
			// 
			// btnSortZyx
			// 
			this.btnSortZyx.Location = new System.Drawing.Point(58, 3);
			this.btnSortZyx.Name = "btnSortZyx";
			this.btnSortZyx.Size = new System.Drawing.Size(52, 24);
			this.btnSortZyx.TabIndex = 18;
			this.btnSortZyx.Text = "zyx";
			this.btnSortZyx.Click += new System.EventHandler(this.btnSortZyx_Click);
			// 
			// btnSort123
			// 
			this.btnSort123.Location = new System.Drawing.Point(116, 3);
			this.btnSort123.Name = "btnSort123";
			this.btnSort123.Size = new System.Drawing.Size(52, 24);
			this.btnSort123.TabIndex = 19;
			this.btnSort123.Text = "123";
			this.btnSort123.Click += new System.EventHandler(this.btnSort123_Click);
			// 
			// btnSort321
			// 
			this.btnSort321.Location = new System.Drawing.Point(174, 3);
			this.btnSort321.Name = "btnSort321";
			this.btnSort321.Size = new System.Drawing.Size(52, 24);
			this.btnSort321.TabIndex = 20;
			this.btnSort321.Text = "321";
			this.btnSort321.Click += new System.EventHandler(this.btnSort321_Click);
			// 
			// lblBlocks
			// 
			this.lblBlocks.Location = new System.Drawing.Point(246, 186);
			this.lblBlocks.Name = "lblBlocks";
			this.lblBlocks.Size = new System.Drawing.Size(40, 18);
			this.lblBlocks.TabIndex = 21;
			this.lblBlocks.Text = "Blocks";
			// 
			// lblNrOfBlocks
			// 
			this.lblNrOfBlocks.Location = new System.Drawing.Point(290, 186);
			this.lblNrOfBlocks.Name = "lblNrOfBlocks";
			this.lblNrOfBlocks.Size = new System.Drawing.Size(12, 18);
			this.lblNrOfBlocks.TabIndex = 22;
			this.lblNrOfBlocks.Text = "0";
			// 
			// grdColonneSistema
			// 
			this.grdColonneSistema.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.grdColonneSistema.Location = new System.Drawing.Point(12, 216);
			// 
			// 
			// 
			this.grdColonneSistema.MasterTemplate.AllowAddNewRow = true;
			this.grdColonneSistema.MasterTemplate.AllowDeleteRow = true;
			this.grdColonneSistema.MasterTemplate.AllowEditRow = true;
			this.grdColonneSistema.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
			gridViewTextBoxColumn1.FieldName = "InStringa";
			gridViewTextBoxColumn1.HeaderText = "Block";
			gridViewTextBoxColumn1.Name = "ColonnaSistema";
			gridViewTextBoxColumn1.Width = 160;
			gridViewCommandColumn1.DefaultText = "Lock/Unlock";
			gridViewCommandColumn1.FieldName = "ColGuid";
			gridViewCommandColumn1.HeaderText = "Lock";
			gridViewCommandColumn1.Name = "BloccaSblocca";
			gridViewCommandColumn1.UseDefaultText = true;
			gridViewCommandColumn1.Width = 90;
			gridViewCheckBoxColumn1.FieldName = "Bloccata";
			gridViewCheckBoxColumn1.HeaderText = "Locked";
			gridViewCheckBoxColumn1.Name = "Bloccata";
			gridViewCheckBoxColumn1.ReadOnly = true;
			gridViewCheckBoxColumn1.Width = 60;
			this.grdColonneSistema.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
			gridViewTextBoxColumn1,
			gridViewCommandColumn1,
			gridViewCheckBoxColumn1});
			this.grdColonneSistema.MultiSelect = true;
			this.grdColonneSistema.Name = "grdColonneSistema";
			this.grdColonneSistema.Size = new System.Drawing.Size(330, 513);
			this.grdColonneSistema.TabIndex = 23;
			this.grdColonneSistema.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.grdColonneSistema_CellClick);
			this.grdColonneSistema.UserAddingRow += new Telerik.WinControls.UI.GridViewRowCancelEventHandler(this.grdColonneSistema_UserAddingRow);
			this.grdColonneSistema.UserDeletingRow += new Telerik.WinControls.UI.GridViewRowCancelEventHandler(this.grdColonneSistema_UserDeletingRow);
			this.grdColonneSistema.CellValidating += new Telerik.WinControls.UI.CellValidatingEventHandler(this.grdColonneSistema_CellValidating);
			this.grdColonneSistema.RowValidating += new Telerik.WinControls.UI.RowValidatingEventHandler(this.grdColonneSistema_RowValidating);
			this.grdColonneSistema.CellValueChanged += new Telerik.WinControls.UI.GridViewCellEventHandler(this.grdColonneSistema_CellValueChanged);
			this.grdColonneSistema.CopyingCellClipboardContent += new Telerik.WinControls.UI.GridViewCellValueEventHandler(this.grdColonneSistema_CopyingCellClipboardContent);
			this.grdColonneSistema.Pasting += new Telerik.WinControls.UI.GridViewClipboardEventHandler(this.grdColonneSistema_Pasting);
			// 
			// gbxProgressReport
			// 
			this.gbxProgressReport.Controls.Add(this.lblLeftToCheck);
			this.gbxProgressReport.Controls.Add(this.lblNrOfLeftToCheck);
			this.gbxProgressReport.Controls.Add(this.lblUncoveredBlocks);
			this.gbxProgressReport.Controls.Add(this.lblNrOfUncoveredBlocks);
			this.gbxProgressReport.Controls.Add(this.lblCoverage);
			this.gbxProgressReport.Controls.Add(this.lblCoveragePercentage);
			this.gbxProgressReport.Controls.Add(this.lblElapsed);
			this.gbxProgressReport.Controls.Add(this.lblElapsedTime);
			this.gbxProgressReport.Controls.Add(this.lblInMemory);
			this.gbxProgressReport.Controls.Add(this.lblNrOfBlocksInMemory);
			this.gbxProgressReport.Controls.Add(this.lblBlocksToAnalyze);
			this.gbxProgressReport.Controls.Add(this.lblNrOfBlocksToAnalyze);
			this.gbxProgressReport.Location = new System.Drawing.Point(354, 32);
			this.gbxProgressReport.Name = "gbxProgressReport";
			this.gbxProgressReport.Size = new System.Drawing.Size(580, 102);
			this.gbxProgressReport.TabIndex = 24;
			this.gbxProgressReport.Text = "Progress report";
			// 
			// lblLeftToCheck
			// 
			this.lblLeftToCheck.Location = new System.Drawing.Point(10, 24);
			this.lblLeftToCheck.Name = "lblLeftToCheck";
			this.lblLeftToCheck.Size = new System.Drawing.Size(76, 18);
			this.lblLeftToCheck.TabIndex = 25;
			this.lblLeftToCheck.Text = "Left to check";
			// 
			// lblNrOfLeftToCheck
			// 
			this.lblNrOfLeftToCheck.Location = new System.Drawing.Point(130, 24);
			this.lblNrOfLeftToCheck.Name = "lblNrOfLeftToCheck";
			this.lblNrOfLeftToCheck.Size = new System.Drawing.Size(14, 18);
			this.lblNrOfLeftToCheck.TabIndex = 26;
			this.lblNrOfLeftToCheck.Text = "--";
			// 
			// lblUncoveredBlocks
			// 
			this.lblUncoveredBlocks.Location = new System.Drawing.Point(10, 48);
			this.lblUncoveredBlocks.Name = "lblUncoveredBlocks";
			this.lblUncoveredBlocks.Size = new System.Drawing.Size(98, 18);
			this.lblUncoveredBlocks.TabIndex = 27;
			this.lblUncoveredBlocks.Text = "Uncovered blocks";
			// 
			// lblNrOfUncoveredBlocks
			// 
			this.lblNrOfUncoveredBlocks.Location = new System.Drawing.Point(130, 48);
			this.lblNrOfUncoveredBlocks.Name = "lblNrOfUncoveredBlocks";
			this.lblNrOfUncoveredBlocks.Size = new System.Drawing.Size(14, 18);
			this.lblNrOfUncoveredBlocks.TabIndex = 28;
			this.lblNrOfUncoveredBlocks.Text = "--";
			// 
			// lblCoverage
			// 
			this.lblCoverage.Location = new System.Drawing.Point(10, 72);
			this.lblCoverage.Name = "lblCoverage";
			this.lblCoverage.Size = new System.Drawing.Size(54, 18);
			this.lblCoverage.TabIndex = 29;
			this.lblCoverage.Text = "Coverage";
			// 
			// lblCoveragePercentage
			// 
			this.lblCoveragePercentage.AutoSize = false;
			this.lblCoveragePercentage.Location = new System.Drawing.Point(130, 70);
			this.lblCoveragePercentage.Name = "lblCoveragePercentage";
			this.lblCoveragePercentage.Size = new System.Drawing.Size(170, 20);
			this.lblCoveragePercentage.TabIndex = 30;
			this.lblCoveragePercentage.Text = "--";
			this.lblCoveragePercentage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCoveragePercentage.TextChanged += new System.EventHandler(this.lblCoveragePercentage_TextChanged);
			// 
			// lblElapsed
			// 
			this.lblElapsed.Location = new System.Drawing.Point(310, 24);
			this.lblElapsed.Name = "lblElapsed";
			this.lblElapsed.Size = new System.Drawing.Size(72, 18);
			this.lblElapsed.TabIndex = 31;
			this.lblElapsed.Text = "Elapsed time";
			// 
			// lblElapsedTime
			// 
			this.lblElapsedTime.Location = new System.Drawing.Point(430, 24);
			this.lblElapsedTime.Name = "lblElapsedTime";
			this.lblElapsedTime.Size = new System.Drawing.Size(14, 18);
			this.lblElapsedTime.TabIndex = 32;
			this.lblElapsedTime.Text = "--";
			// 
			// lblInMemory
			// 
			this.lblInMemory.Location = new System.Drawing.Point(310, 48);
			this.lblInMemory.Name = "lblInMemory";
			this.lblInMemory.Size = new System.Drawing.Size(98, 18);
			this.lblInMemory.TabIndex = 33;
			this.lblInMemory.Text = "Blocks in memory";
			// 
			// lblNrOfBlocksInMemory
			// 
			this.lblNrOfBlocksInMemory.Location = new System.Drawing.Point(430, 48);
			this.lblNrOfBlocksInMemory.Name = "lblNrOfBlocksInMemory";
			this.lblNrOfBlocksInMemory.Size = new System.Drawing.Size(12, 18);
			this.lblNrOfBlocksInMemory.TabIndex = 34;
			this.lblNrOfBlocksInMemory.Text = "0";
			// 
			// lblBlocksToAnalyze
			// 
			this.lblBlocksToAnalyze.Location = new System.Drawing.Point(310, 72);
			this.lblBlocksToAnalyze.Name = "lblBlocksToAnalyze";
			this.lblBlocksToAnalyze.Size = new System.Drawing.Size(98, 18);
			this.lblBlocksToAnalyze.TabIndex = 35;
			this.lblBlocksToAnalyze.Text = "Blocks to analyze";
			// 
			// lblNrOfBlocksToAnalyze
			// 
			this.lblNrOfBlocksToAnalyze.Location = new System.Drawing.Point(430, 72);
			this.lblNrOfBlocksToAnalyze.Name = "lblNrOfBlocksToAnalyze";
			this.lblNrOfBlocksToAnalyze.Size = new System.Drawing.Size(14, 18);
			this.lblNrOfBlocksToAnalyze.TabIndex = 36;
			this.lblNrOfBlocksToAnalyze.Text = "--";
			// 
			// btnVerificaSistema
			// 
			this.btnVerificaSistema.Location = new System.Drawing.Point(946, 38);
			this.btnVerificaSistema.Name = "btnVerificaSistema";
			this.btnVerificaSistema.Size = new System.Drawing.Size(206, 30);
			this.btnVerificaSistema.TabIndex = 37;
			this.btnVerificaSistema.Text = "Check system";
			this.btnVerificaSistema.Click += new System.EventHandler(this.btnVerificaSistema_Click);
			// 
			// btnPausa
			// 
			this.btnPausa.Enabled = false;
			this.btnPausa.Location = new System.Drawing.Point(946, 74);
			this.btnPausa.Name = "btnPausa";
			this.btnPausa.Size = new System.Drawing.Size(60, 26);
			this.btnPausa.TabIndex = 38;
			this.btnPausa.Text = "| |";
			this.btnPausa.Click += new System.EventHandler(this.btnPausa_Click);
			// 
			// btnAnnullaElaborazione
			// 
			this.btnAnnullaElaborazione.Enabled = false;
			this.btnAnnullaElaborazione.Location = new System.Drawing.Point(1012, 74);
			this.btnAnnullaElaborazione.Name = "btnAnnullaElaborazione";
			this.btnAnnullaElaborazione.Size = new System.Drawing.Size(140, 26);
			this.btnAnnullaElaborazione.TabIndex = 39;
			this.btnAnnullaElaborazione.Text = "Cancel";
			this.btnAnnullaElaborazione.Click += new System.EventHandler(this.btnAnnullaElaborazione_Click);
			// 
			// rwbMain
			// 
			this.rwbMain.WaitingIndicators.Add(this.waitingBarIndicatorElement2);
			this.rwbMain.WaitingIndicators.Add(this.waitingBarIndicatorElement1);
			this.rwbMain.Location = new System.Drawing.Point(354, 142);
			this.rwbMain.Name = "rwbMain";
			this.rwbMain.Size = new System.Drawing.Size(400, 24);
			this.rwbMain.TabIndex = 40;
			this.rwbMain.Text = "";
			this.rwbMain.Visible = false;
			// 
			// waitingBarIndicatorElement2
			// 
			this.waitingBarIndicatorElement2.Name = "waitingBarIndicatorElement2";
			// 
			// waitingBarIndicatorElement1
			// 
			this.waitingBarIndicatorElement1.Name = "waitingBarIndicatorElement1";
			// 
			// txtMessage
			// 
			this.txtMessage.Location = new System.Drawing.Point(766, 142);
			this.txtMessage.Name = "txtMessage";
			this.txtMessage.ReadOnly = true;
			this.txtMessage.Size = new System.Drawing.Size(386, 24);
			this.txtMessage.TabIndex = 41;
			this.txtMessage.TabStop = false;
			this.txtMessage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtMessage.Visible = false;
			// 
			// rpvMain
			// 
			this.rpvMain.Controls.Add(this.rpvUncoveredBlocks);
			this.rpvMain.Controls.Add(this.rpvCoverageAnalysis);
			this.rpvMain.Controls.Add(this.rpvTools);
			this.rpvMain.Controls.Add(this.rpvAdditionalTools);
			this.rpvMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.rpvMain.Location = new System.Drawing.Point(354, 174);
			this.rpvMain.Name = "rpvMain";
			this.rpvMain.SelectedPage = this.rpvUncoveredBlocks;
			this.rpvMain.Size = new System.Drawing.Size(798, 555);
			this.rpvMain.TabIndex = 73;
			// 
			// rpvUncoveredBlocks
			// 
			this.rpvUncoveredBlocks.Controls.Add(this.grdUncoveredBlocks);
			this.rpvUncoveredBlocks.Location = new System.Drawing.Point(4, 22);
			this.rpvUncoveredBlocks.Name = "rpvUncoveredBlocks";
			this.rpvUncoveredBlocks.Size = new System.Drawing.Size(790, 529);
			this.rpvUncoveredBlocks.Text = "Uncovered blocks";
			// 
			// grdUncoveredBlocks
			// 
			this.grdUncoveredBlocks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdUncoveredBlocks.Location = new System.Drawing.Point(0, 0);
			// 
			// 
			// 
			this.grdUncoveredBlocks.MasterTemplate.AllowAddNewRow = false;
			this.grdUncoveredBlocks.MasterTemplate.AllowEditRow = false;
			this.grdUncoveredBlocks.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
			gridViewTextBoxColumn2.FieldName = "InStringa";
			gridViewTextBoxColumn2.HeaderText = "Uncovered block";
			gridViewTextBoxColumn2.Name = "InStringa";
			gridViewTextBoxColumn2.Width = 300;
			gridViewCommandColumn2.DefaultText = "Add block";
			gridViewCommandColumn2.HeaderText = "Add";
			gridViewCommandColumn2.Name = "AddBlock";
			gridViewCommandColumn2.UseDefaultText = true;
			gridViewCommandColumn2.Width = 100;
			this.grdUncoveredBlocks.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
			gridViewTextBoxColumn2,
			gridViewCommandColumn2});
			this.grdUncoveredBlocks.Name = "grdUncoveredBlocks";
			this.grdUncoveredBlocks.Size = new System.Drawing.Size(790, 529);
			this.grdUncoveredBlocks.TabIndex = 42;
			this.grdUncoveredBlocks.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.grdUncoveredBlocks_CellFormatting);
			this.grdUncoveredBlocks.CommandCellClick += new Telerik.WinControls.UI.CommandCellClickEventHandler(this.grdUncoveredBlocks_CommandCellClick);
			// 
			// rpvCoverageAnalysis
			// 
			this.rpvCoverageAnalysis.Controls.Add(this.btnCoverageAnalysis);
			this.rpvCoverageAnalysis.Controls.Add(this.chkOpenCoverageAnalysisInNotepad);
			this.rpvCoverageAnalysis.Controls.Add(this.grdCoverageAnalysis);
			this.rpvCoverageAnalysis.Location = new System.Drawing.Point(4, 22);
			this.rpvCoverageAnalysis.Name = "rpvCoverageAnalysis";
			this.rpvCoverageAnalysis.Size = new System.Drawing.Size(790, 529);
			this.rpvCoverageAnalysis.Text = "Coverage analysis";
			// 
			// btnCoverageAnalysis
			// 
			this.btnCoverageAnalysis.Location = new System.Drawing.Point(6, 6);
			this.btnCoverageAnalysis.Name = "btnCoverageAnalysis";
			this.btnCoverageAnalysis.Size = new System.Drawing.Size(160, 26);
			this.btnCoverageAnalysis.TabIndex = 43;
			this.btnCoverageAnalysis.Text = "Coverage analysis";
			this.btnCoverageAnalysis.Click += new System.EventHandler(this.btnCoverageAnalysis_Click);
			// 
			// chkOpenCoverageAnalysisInNotepad
			// 
			this.chkOpenCoverageAnalysisInNotepad.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkOpenCoverageAnalysisInNotepad.Location = new System.Drawing.Point(180, 10);
			this.chkOpenCoverageAnalysisInNotepad.Name = "chkOpenCoverageAnalysisInNotepad";
			this.chkOpenCoverageAnalysisInNotepad.Size = new System.Drawing.Size(140, 18);
			this.chkOpenCoverageAnalysisInNotepad.TabIndex = 44;
			this.chkOpenCoverageAnalysisInNotepad.Text = "Open in Notepad";
			this.chkOpenCoverageAnalysisInNotepad.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			// 
			// grdCoverageAnalysis
			// 
			this.grdCoverageAnalysis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.grdCoverageAnalysis.Location = new System.Drawing.Point(6, 40);
			// 
			// 
			// 
			this.grdCoverageAnalysis.MasterTemplate.AllowAddNewRow = false;
			this.grdCoverageAnalysis.MasterTemplate.AllowEditRow = false;
			this.grdCoverageAnalysis.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
			gridViewTextBoxColumn3.FieldName = "InStringa";
			gridViewTextBoxColumn3.HeaderText = "Block";
			gridViewTextBoxColumn3.Name = "InStringa";
			gridViewTextBoxColumn3.Width = 200;
			gridViewTextBoxColumn4.FieldName = "Copre";
			gridViewTextBoxColumn4.HeaderText = "Covers";
			gridViewTextBoxColumn4.Name = "Copre";
			gridViewTextBoxColumn4.Width = 80;
			gridViewTextBoxColumn5.FieldName = "ErrorMessage";
			gridViewTextBoxColumn5.HeaderText = "Message";
			gridViewTextBoxColumn5.Name = "ErrorMessage";
			gridViewTextBoxColumn5.Width = 260;
			gridViewCommandColumn3.DefaultText = "Delete";
			gridViewCommandColumn3.HeaderText = "Delete";
			gridViewCommandColumn3.Name = "Delete";
			gridViewCommandColumn3.UseDefaultText = true;
			gridViewCommandColumn3.Width = 80;
			gridViewCommandColumn4.DefaultText = "Lock";
			gridViewCommandColumn4.HeaderText = "Lock";
			gridViewCommandColumn4.Name = "Lock";
			gridViewCommandColumn4.UseDefaultText = true;
			gridViewCommandColumn4.Width = 80;
			this.grdCoverageAnalysis.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
			gridViewTextBoxColumn3,
			gridViewTextBoxColumn4,
			gridViewTextBoxColumn5,
			gridViewCommandColumn3,
			gridViewCommandColumn4});
			this.grdCoverageAnalysis.Name = "grdCoverageAnalysis";
			this.grdCoverageAnalysis.Size = new System.Drawing.Size(778, 483);
			this.grdCoverageAnalysis.TabIndex = 45;
			this.grdCoverageAnalysis.CommandCellClick += new Telerik.WinControls.UI.CommandCellClickEventHandler(this.grdCoverageAnalysis_CommandCellClick);
			// 
			// rpvTools
			// 
			this.rpvTools.Controls.Add(this.radSplitContainer1);
			this.rpvTools.Location = new System.Drawing.Point(4, 22);
			this.rpvTools.Name = "rpvTools";
			this.rpvTools.Size = new System.Drawing.Size(790, 529);
			this.rpvTools.Text = "Tools";
			// 
			// radSplitContainer1
			// 
			this.radSplitContainer1.Controls.Add(this.splitPanel1);
			this.radSplitContainer1.Controls.Add(this.splitPanel2);
			this.radSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radSplitContainer1.Location = new System.Drawing.Point(0, 0);
			this.radSplitContainer1.Name = "radSplitContainer1";
			this.radSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.radSplitContainer1.Size = new System.Drawing.Size(790, 529);
			this.radSplitContainer1.TabIndex = 67;
			this.radSplitContainer1.TabStop = false;
			this.radSplitContainer1.Text = "radSplitContainer1";
			// 
			// splitPanel1
			// 
			this.splitPanel1.Controls.Add(this.gbxSearchCoverageImprovements);
			this.splitPanel1.Location = new System.Drawing.Point(0, 0);
			this.splitPanel1.Name = "splitPanel1";
			this.splitPanel1.Size = new System.Drawing.Size(790, 262);
			this.splitPanel1.TabIndex = 0;
			this.splitPanel1.TabStop = false;
			this.splitPanel1.Text = "splitPanel1";
			// 
			// gbxSearchCoverageImprovements
			// 
			this.gbxSearchCoverageImprovements.Controls.Add(this.gbxPointsInCommonWithSystemBlocksForCoverageImprovements);
			this.gbxSearchCoverageImprovements.Controls.Add(this.lblMaxNrOfCoverageImprovements);
			this.gbxSearchCoverageImprovements.Controls.Add(this.nudMaxNumberOfImprovements);
			this.gbxSearchCoverageImprovements.Controls.Add(this.chkAutomaticBestBlockReplacement);
			this.gbxSearchCoverageImprovements.Controls.Add(this.chkSortSystemBlocksAfterBestBlockReplacement);
			this.gbxSearchCoverageImprovements.Controls.Add(this.ddlSystemBlocksSorting);
			this.gbxSearchCoverageImprovements.Controls.Add(this.chkOpenCoverageImprovementsInNotepad);
			this.gbxSearchCoverageImprovements.Controls.Add(this.btnSearchCoverageImprovements);
			this.gbxSearchCoverageImprovements.Controls.Add(this.btnLoop);
			this.gbxSearchCoverageImprovements.Controls.Add(this.lblImprovementsFound);
			this.gbxSearchCoverageImprovements.Controls.Add(this.lblNrOfImprovementsFound);
			this.gbxSearchCoverageImprovements.Controls.Add(this.lblBestUncovering);
			this.gbxSearchCoverageImprovements.Controls.Add(this.lblNrOfBestUncovering);
			this.gbxSearchCoverageImprovements.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbxSearchCoverageImprovements.Location = new System.Drawing.Point(0, 0);
			this.gbxSearchCoverageImprovements.Name = "gbxSearchCoverageImprovements";
			this.gbxSearchCoverageImprovements.Size = new System.Drawing.Size(790, 262);
			this.gbxSearchCoverageImprovements.TabIndex = 46;
			this.gbxSearchCoverageImprovements.Text = "Search coverage improvements";
			// 
			// gbxPointsInCommonWithSystemBlocksForCoverageImprovements
			// 
			this.gbxPointsInCommonWithSystemBlocksForCoverageImprovements.Location = new System.Drawing.Point(10, 20);
			this.gbxPointsInCommonWithSystemBlocksForCoverageImprovements.Name = "gbxPointsInCommonWithSystemBlocksForCoverageImprovements";
			this.gbxPointsInCommonWithSystemBlocksForCoverageImprovements.Size = new System.Drawing.Size(400, 60);
			this.gbxPointsInCommonWithSystemBlocksForCoverageImprovements.TabIndex = 47;
			this.gbxPointsInCommonWithSystemBlocksForCoverageImprovements.Text = "Points in common with system blocks";
			// 
			// lblMaxNrOfCoverageImprovements
			// 
			this.lblMaxNrOfCoverageImprovements.Location = new System.Drawing.Point(10, 92);
			this.lblMaxNrOfCoverageImprovements.Name = "lblMaxNrOfCoverageImprovements";
			this.lblMaxNrOfCoverageImprovements.Size = new System.Drawing.Size(232, 18);
			this.lblMaxNrOfCoverageImprovements.TabIndex = 48;
			this.lblMaxNrOfCoverageImprovements.Text = "Max number of improvements (0 = no limit)";
			// 
			// nudMaxNumberOfImprovements
			// 
			this.nudMaxNumberOfImprovements.Location = new System.Drawing.Point(290, 90);
			this.nudMaxNumberOfImprovements.Maximum = new decimal(new int[] {
			1000000,
			0,
			0,
			0});
			this.nudMaxNumberOfImprovements.Minimum = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.nudMaxNumberOfImprovements.Name = "nudMaxNumberOfImprovements";
			this.nudMaxNumberOfImprovements.Size = new System.Drawing.Size(90, 20);
			this.nudMaxNumberOfImprovements.TabIndex = 49;
			this.nudMaxNumberOfImprovements.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudMaxNumberOfImprovements.Value = new decimal(new int[] {
			100,
			0,
			0,
			0});
			// 
			// chkAutomaticBestBlockReplacement
			// 
			this.chkAutomaticBestBlockReplacement.Location = new System.Drawing.Point(10, 118);
			this.chkAutomaticBestBlockReplacement.Name = "chkAutomaticBestBlockReplacement";
			this.chkAutomaticBestBlockReplacement.Size = new System.Drawing.Size(240, 18);
			this.chkAutomaticBestBlockReplacement.TabIndex = 50;
			this.chkAutomaticBestBlockReplacement.Text = "Automatic best block replacement";
			// 
			// chkSortSystemBlocksAfterBestBlockReplacement
			// 
			this.chkSortSystemBlocksAfterBestBlockReplacement.Location = new System.Drawing.Point(10, 142);
			this.chkSortSystemBlocksAfterBestBlockReplacement.Name = "chkSortSystemBlocksAfterBestBlockReplacement";
			this.chkSortSystemBlocksAfterBestBlockReplacement.Size = new System.Drawing.Size(260, 18);
			this.chkSortSystemBlocksAfterBestBlockReplacement.TabIndex = 51;
			this.chkSortSystemBlocksAfterBestBlockReplacement.Text = "Sort system blocks after replacement";
			// 
			// ddlSystemBlocksSorting
			// 
			this.ddlSystemBlocksSorting.DisplayMember = "Value";
			this.ddlSystemBlocksSorting.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.ddlSystemBlocksSorting.Location = new System.Drawing.Point(290, 140);
			this.ddlSystemBlocksSorting.Name = "ddlSystemBlocksSorting";
			this.ddlSystemBlocksSorting.Size = new System.Drawing.Size(90, 20);
			this.ddlSystemBlocksSorting.TabIndex = 52;
			this.ddlSystemBlocksSorting.ValueMember = "Key";
			// 
			// chkOpenCoverageImprovementsInNotepad
			// 
			this.chkOpenCoverageImprovementsInNotepad.Location = new System.Drawing.Point(10, 166);
			this.chkOpenCoverageImprovementsInNotepad.Name = "chkOpenCoverageImprovementsInNotepad";
			this.chkOpenCoverageImprovementsInNotepad.Size = new System.Drawing.Size(140, 18);
			this.chkOpenCoverageImprovementsInNotepad.TabIndex = 53;
			this.chkOpenCoverageImprovementsInNotepad.Text = "Open in Notepad";
			// 
			// btnSearchCoverageImprovements
			// 
			this.btnSearchCoverageImprovements.Location = new System.Drawing.Point(430, 24);
			this.btnSearchCoverageImprovements.Name = "btnSearchCoverageImprovements";
			this.btnSearchCoverageImprovements.Size = new System.Drawing.Size(220, 28);
			this.btnSearchCoverageImprovements.TabIndex = 54;
			this.btnSearchCoverageImprovements.Text = "Search coverage improvements";
			this.btnSearchCoverageImprovements.Click += new System.EventHandler(this.btnSearchCoverageImprovements_Click);
			// 
			// btnLoop
			// 
			this.btnLoop.Location = new System.Drawing.Point(660, 24);
			this.btnLoop.Name = "btnLoop";
			this.btnLoop.Size = new System.Drawing.Size(90, 28);
			this.btnLoop.TabIndex = 55;
			this.btnLoop.Text = "Loop Off";
			this.btnLoop.Click += new System.EventHandler(this.btnLoop_Click);
			// 
			// lblImprovementsFound
			// 
			this.lblImprovementsFound.Location = new System.Drawing.Point(430, 66);
			this.lblImprovementsFound.Name = "lblImprovementsFound";
			this.lblImprovementsFound.Size = new System.Drawing.Size(112, 18);
			this.lblImprovementsFound.TabIndex = 56;
			this.lblImprovementsFound.Text = "Improvements found";
			// 
			// lblNrOfImprovementsFound
			// 
			this.lblNrOfImprovementsFound.Location = new System.Drawing.Point(570, 66);
			this.lblNrOfImprovementsFound.Name = "lblNrOfImprovementsFound";
			this.lblNrOfImprovementsFound.Size = new System.Drawing.Size(14, 18);
			this.lblNrOfImprovementsFound.TabIndex = 57;
			this.lblNrOfImprovementsFound.Text = "--";
			// 
			// lblBestUncovering
			// 
			this.lblBestUncovering.Location = new System.Drawing.Point(430, 90);
			this.lblBestUncovering.Name = "lblBestUncovering";
			this.lblBestUncovering.Size = new System.Drawing.Size(86, 18);
			this.lblBestUncovering.TabIndex = 58;
			this.lblBestUncovering.Text = "Best uncovered";
			// 
			// lblNrOfBestUncovering
			// 
			this.lblNrOfBestUncovering.Location = new System.Drawing.Point(570, 90);
			this.lblNrOfBestUncovering.Name = "lblNrOfBestUncovering";
			this.lblNrOfBestUncovering.Size = new System.Drawing.Size(14, 18);
			this.lblNrOfBestUncovering.TabIndex = 59;
			this.lblNrOfBestUncovering.Text = "--";
			// 
			// splitPanel2
			// 
			this.splitPanel2.Controls.Add(this.gbxSearchBestCoveringBlocks);
			this.splitPanel2.Location = new System.Drawing.Point(0, 266);
			this.splitPanel2.Name = "splitPanel2";
			this.splitPanel2.Size = new System.Drawing.Size(790, 263);
			this.splitPanel2.TabIndex = 1;
			this.splitPanel2.TabStop = false;
			this.splitPanel2.Text = "splitPanel2";
			// 
			// gbxSearchBestCoveringBlocks
			// 
			this.gbxSearchBestCoveringBlocks.Controls.Add(this.pnlSbRadioButtons);
			this.gbxSearchBestCoveringBlocks.Controls.Add(this.gbxPointsInCommonWithSystemBlocks);
			this.gbxSearchBestCoveringBlocks.Controls.Add(this.btnSearchBestCoveringBlocks);
			this.gbxSearchBestCoveringBlocks.Controls.Add(this.grdBestCoveringBlocks);
			this.gbxSearchBestCoveringBlocks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbxSearchBestCoveringBlocks.Location = new System.Drawing.Point(0, 0);
			this.gbxSearchBestCoveringBlocks.Name = "gbxSearchBestCoveringBlocks";
			this.gbxSearchBestCoveringBlocks.Size = new System.Drawing.Size(790, 263);
			this.gbxSearchBestCoveringBlocks.TabIndex = 63;
			this.gbxSearchBestCoveringBlocks.Text = "Search best covering blocks";
			// 
			// pnlSbRadioButtons
			// 
			this.pnlSbRadioButtons.Controls.Add(this.rdbWithinKCombinations);
			this.pnlSbRadioButtons.Controls.Add(this.rdbWithinUncoveredBlocks);
			this.pnlSbRadioButtons.Location = new System.Drawing.Point(10, 20);
			this.pnlSbRadioButtons.Name = "pnlSbRadioButtons";
			this.pnlSbRadioButtons.Size = new System.Drawing.Size(400, 26);
			this.pnlSbRadioButtons.TabIndex = 60;
			// 
			// rdbWithinKCombinations
			// 
			this.rdbWithinKCombinations.IsChecked = true;
			this.rdbWithinKCombinations.Location = new System.Drawing.Point(4, 4);
			this.rdbWithinKCombinations.Name = "rdbWithinKCombinations";
			this.rdbWithinKCombinations.Size = new System.Drawing.Size(170, 18);
			this.rdbWithinKCombinations.TabIndex = 61;
			this.rdbWithinKCombinations.TabStop = true;
			this.rdbWithinKCombinations.Text = "Within k combinations";
			// 
			// rdbWithinUncoveredBlocks
			// 
			this.rdbWithinUncoveredBlocks.Location = new System.Drawing.Point(190, 4);
			this.rdbWithinUncoveredBlocks.Name = "rdbWithinUncoveredBlocks";
			this.rdbWithinUncoveredBlocks.Size = new System.Drawing.Size(190, 18);
			this.rdbWithinUncoveredBlocks.TabIndex = 62;
			this.rdbWithinUncoveredBlocks.Text = "Within uncovered blocks";
			// 
			// gbxPointsInCommonWithSystemBlocks
			// 
			this.gbxPointsInCommonWithSystemBlocks.Location = new System.Drawing.Point(10, 52);
			this.gbxPointsInCommonWithSystemBlocks.Name = "gbxPointsInCommonWithSystemBlocks";
			this.gbxPointsInCommonWithSystemBlocks.Size = new System.Drawing.Size(400, 60);
			this.gbxPointsInCommonWithSystemBlocks.TabIndex = 64;
			this.gbxPointsInCommonWithSystemBlocks.Text = "Points in common with system blocks";
			// 
			// btnSearchBestCoveringBlocks
			// 
			this.btnSearchBestCoveringBlocks.Location = new System.Drawing.Point(10, 122);
			this.btnSearchBestCoveringBlocks.Name = "btnSearchBestCoveringBlocks";
			this.btnSearchBestCoveringBlocks.Size = new System.Drawing.Size(220, 28);
			this.btnSearchBestCoveringBlocks.TabIndex = 65;
			this.btnSearchBestCoveringBlocks.Text = "Search best covering blocks";
			this.btnSearchBestCoveringBlocks.Click += new System.EventHandler(this.btnSearchBestCoveringBlocks_Click);
			// 
			// grdBestCoveringBlocks
			// 
			this.grdBestCoveringBlocks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.grdBestCoveringBlocks.Location = new System.Drawing.Point(420, 20);
			// 
			// 
			// 
			this.grdBestCoveringBlocks.MasterTemplate.AllowAddNewRow = false;
			this.grdBestCoveringBlocks.MasterTemplate.AllowEditRow = false;
			this.grdBestCoveringBlocks.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
			gridViewTextBoxColumn6.FieldName = "InStringa";
			gridViewTextBoxColumn6.HeaderText = "Block";
			gridViewTextBoxColumn6.Name = "InStringa";
			gridViewTextBoxColumn6.Width = 180;
			gridViewTextBoxColumn7.FieldName = "Copre";
			gridViewTextBoxColumn7.HeaderText = "Covers";
			gridViewTextBoxColumn7.Name = "Copre";
			gridViewTextBoxColumn7.Width = 70;
			gridViewCommandColumn5.DefaultText = "Add block";
			gridViewCommandColumn5.HeaderText = "Add";
			gridViewCommandColumn5.Name = "AddBlock";
			gridViewCommandColumn5.UseDefaultText = true;
			gridViewCommandColumn5.Width = 80;
			this.grdBestCoveringBlocks.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
			gridViewTextBoxColumn6,
			gridViewTextBoxColumn7,
			gridViewCommandColumn5});
			this.grdBestCoveringBlocks.Name = "grdBestCoveringBlocks";
			this.grdBestCoveringBlocks.Size = new System.Drawing.Size(360, 233);
			this.grdBestCoveringBlocks.TabIndex = 66;
			this.grdBestCoveringBlocks.CommandCellClick += new Telerik.WinControls.UI.CommandCellClickEventHandler(this.grdBestCoveringBlocks_CommandCellClick);
			// 
			// rpvAdditionalTools
			// 
			this.rpvAdditionalTools.Controls.Add(this.btnSystemAnalysis);
			this.rpvAdditionalTools.Controls.Add(this.btnWeightsAnalysis);
			this.rpvAdditionalTools.Controls.Add(this.grdWeightBlocks);
			this.rpvAdditionalTools.Controls.Add(this.btnSearchMultiCoveredBlocks);
			this.rpvAdditionalTools.Controls.Add(this.grdMulticovered);
			this.rpvAdditionalTools.Location = new System.Drawing.Point(4, 22);
			this.rpvAdditionalTools.Name = "rpvAdditionalTools";
			this.rpvAdditionalTools.Size = new System.Drawing.Size(790, 529);
			this.rpvAdditionalTools.Text = "Additional tools";
			// 
			// btnSystemAnalysis
			// 
			this.btnSystemAnalysis.Location = new System.Drawing.Point(6, 6);
			this.btnSystemAnalysis.Name = "btnSystemAnalysis";
			this.btnSystemAnalysis.Size = new System.Drawing.Size(140, 26);
			this.btnSystemAnalysis.TabIndex = 68;
			this.btnSystemAnalysis.Text = "System analysis";
			this.btnSystemAnalysis.Click += new System.EventHandler(this.btnSystemAnalysis_Click);
			// 
			// btnWeightsAnalysis
			// 
			this.btnWeightsAnalysis.Location = new System.Drawing.Point(152, 6);
			this.btnWeightsAnalysis.Name = "btnWeightsAnalysis";
			this.btnWeightsAnalysis.Size = new System.Drawing.Size(140, 26);
			this.btnWeightsAnalysis.TabIndex = 69;
			this.btnWeightsAnalysis.Text = "Weights analysis";
			this.btnWeightsAnalysis.Click += new System.EventHandler(this.btnWeightsAnalysis_Click);
			// 
			// grdWeightBlocks
			// 
			this.grdWeightBlocks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.grdWeightBlocks.Location = new System.Drawing.Point(6, 40);
			// 
			// 
			// 
			this.grdWeightBlocks.MasterTemplate.AllowAddNewRow = false;
			this.grdWeightBlocks.MasterTemplate.AllowEditRow = false;
			this.grdWeightBlocks.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
			gridViewTextBoxColumn8.FieldName = "InStringa";
			gridViewTextBoxColumn8.HeaderText = "Block";
			gridViewTextBoxColumn8.Name = "InStringa";
			gridViewTextBoxColumn8.Width = 150;
			gridViewTextBoxColumn9.FieldName = "Peso";
			gridViewTextBoxColumn9.HeaderText = "Weight";
			gridViewTextBoxColumn9.Name = "Peso";
			gridViewTextBoxColumn9.Width = 70;
			gridViewCommandColumn6.DefaultText = "Delete";
			gridViewCommandColumn6.HeaderText = "Delete";
			gridViewCommandColumn6.Name = "Delete";
			gridViewCommandColumn6.UseDefaultText = true;
			gridViewCommandColumn6.Width = 60;
			this.grdWeightBlocks.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
			gridViewTextBoxColumn8,
			gridViewTextBoxColumn9,
			gridViewCommandColumn6});
			this.grdWeightBlocks.Name = "grdWeightBlocks";
			this.grdWeightBlocks.Size = new System.Drawing.Size(290, 483);
			this.grdWeightBlocks.TabIndex = 70;
			this.grdWeightBlocks.CommandCellClick += new Telerik.WinControls.UI.CommandCellClickEventHandler(this.grdWeightBlocks_CommandCellClick);
			// 
			// btnSearchMultiCoveredBlocks
			// 
			this.btnSearchMultiCoveredBlocks.Location = new System.Drawing.Point(308, 6);
			this.btnSearchMultiCoveredBlocks.Name = "btnSearchMultiCoveredBlocks";
			this.btnSearchMultiCoveredBlocks.Size = new System.Drawing.Size(200, 26);
			this.btnSearchMultiCoveredBlocks.TabIndex = 71;
			this.btnSearchMultiCoveredBlocks.Text = "Search multi-covered blocks";
			this.btnSearchMultiCoveredBlocks.Click += new System.EventHandler(this.btnSearchMultiCoveredBlocks_Click);
			// 
			// grdMulticovered
			// 
			this.grdMulticovered.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.grdMulticovered.Location = new System.Drawing.Point(308, 40);
			// 
			// 
			// 
			this.grdMulticovered.MasterTemplate.AllowAddNewRow = false;
			this.grdMulticovered.MasterTemplate.AllowEditRow = false;
			this.grdMulticovered.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
			gridViewTextBoxColumn10.FieldName = "InStringa";
			gridViewTextBoxColumn10.HeaderText = "Block";
			gridViewTextBoxColumn10.Name = "InStringa";
			gridViewTextBoxColumn10.Width = 120;
			gridViewTextBoxColumn11.FieldName = "Coperta";
			gridViewTextBoxColumn11.HeaderText = "Covered";
			gridViewTextBoxColumn11.Name = "Coperta";
			gridViewTextBoxColumn11.Width = 55;
			gridViewTextBoxColumn12.HeaderText = "";
			gridViewTextBoxColumn12.Name = "EmptyCell";
			gridViewTextBoxColumn12.Width = 35;
			gridViewCommandColumn7.DefaultText = "Delete covering blocks";
			gridViewCommandColumn7.HeaderText = "Delete";
			gridViewCommandColumn7.Name = "Delete";
			gridViewCommandColumn7.UseDefaultText = true;
			gridViewCommandColumn7.Width = 140;
			gridViewCommandColumn8.DefaultText = "View covering blocks";
			gridViewCommandColumn8.HeaderText = "View";
			gridViewCommandColumn8.Name = "ViewCoveringBlocks";
			gridViewCommandColumn8.UseDefaultText = true;
			gridViewCommandColumn8.Width = 126;
			this.grdMulticovered.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
			gridViewTextBoxColumn10,
			gridViewTextBoxColumn11,
			gridViewTextBoxColumn12,
			gridViewCommandColumn7,
			gridViewCommandColumn8});
			this.grdMulticovered.Name = "grdMulticovered";
			this.grdMulticovered.Size = new System.Drawing.Size(476, 483);
			this.grdMulticovered.TabIndex = 72;
			this.grdMulticovered.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.grdMulticovered_CellFormatting);
			this.grdMulticovered.CommandCellClick += new Telerik.WinControls.UI.CommandCellClickEventHandler(this.grdMulticovered_CommandCellClick);
			// 
			// colonnaBaseInfoBindingSource
			// 
			this.colonnaBaseInfoBindingSource.DataSource = typeof(WheelingSystemsChecker.ColonnaBaseInfo);
			// 
			// colonnaAnalisiInfoBindingSource
			// 
			this.colonnaAnalisiInfoBindingSource.DataSource = typeof(WheelingSystemsChecker.ColonnaAnalisiInfo);
			// 
			// colonnaAPesoInfoBindingSource
			// 
			this.colonnaAPesoInfoBindingSource.DataSource = typeof(WheelingSystemsChecker.ColonnaAPesoInfo);
			// 
			// tipoOrdinamentoEnumBindingSource
			// 
			this.tipoOrdinamentoEnumBindingSource.DataSource = typeof(CustomEnums.TipoOrdinamentoEnum);
			// 
			// colonnaSistemaInfoBindingSource
			// 
			this.colonnaSistemaInfoBindingSource.DataSource = typeof(WheelingSystemsChecker.ColonnaSistemaInfo);
			// 
			// colonnaCopertaInfoBindingSource
			// 
			this.colonnaCopertaInfoBindingSource.DataSource = typeof(WheelingSystemsChecker.ColonnaCopertaInfo);
			// 
			// ofdOpenSystem
			// 
			this.ofdOpenSystem.FileName = "";
			// 
			// object_06db3c71_9503_48b9_ad90_9df76e108cf0
			// 
			this.object_06db3c71_9503_48b9_ad90_9df76e108cf0.Name = "object_06db3c71_9503_48b9_ad90_9df76e108cf0";
			// 
			// FormMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(1164, 741);
			this.Controls.Add(this.rpvMain);
			this.Controls.Add(this.txtMessage);
			this.Controls.Add(this.rwbMain);
			this.Controls.Add(this.btnAnnullaElaborazione);
			this.Controls.Add(this.btnPausa);
			this.Controls.Add(this.btnVerificaSistema);
			this.Controls.Add(this.gbxProgressReport);
			this.Controls.Add(this.grdColonneSistema);
			this.Controls.Add(this.lblNrOfBlocks);
			this.Controls.Add(this.lblBlocks);
			this.Controls.Add(this.pnlSort);
			this.Controls.Add(this.gbxImpostazioni);
			this.Controls.Add(this.radMenuMain);
			this.MinimumSize = new System.Drawing.Size(1000, 600);
			this.Name = "FormMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Wheeling Systems Checker";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
			this.Load += new System.EventHandler(this.FormMain_Load);
			((System.ComponentModel.ISupportInitialize)(this.radMenuMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gbxImpostazioni)).EndInit();
			this.gbxImpostazioni.ResumeLayout(false);
			this.gbxImpostazioni.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblV)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudV)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblK)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudK)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCombinazioniIntegraliK)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCombinazioniIntegraliM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCoveredByOneBlock)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblOneCovers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlSort)).EndInit();
			this.pnlSort.ResumeLayout(false);
			this.pnlSort.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnSortAbc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSortZyx)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSort123)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSort321)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblBlocks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNrOfBlocks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdColonneSistema)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gbxProgressReport)).EndInit();
			this.gbxProgressReport.ResumeLayout(false);
			this.gbxProgressReport.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblLeftToCheck)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNrOfLeftToCheck)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblUncoveredBlocks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNrOfUncoveredBlocks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCoverage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCoveragePercentage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblElapsed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblElapsedTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblInMemory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNrOfBlocksInMemory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblBlocksToAnalyze)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNrOfBlocksToAnalyze)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnVerificaSistema)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnPausa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAnnullaElaborazione)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rwbMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMessage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpvMain)).EndInit();
			this.rpvMain.ResumeLayout(false);
			this.rpvMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.rpvUncoveredBlocks)).EndInit();
			this.rpvUncoveredBlocks.ResumeLayout(false);
			this.rpvUncoveredBlocks.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdUncoveredBlocks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpvCoverageAnalysis)).EndInit();
			this.rpvCoverageAnalysis.ResumeLayout(false);
			this.rpvCoverageAnalysis.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnCoverageAnalysis)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkOpenCoverageAnalysisInNotepad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdCoverageAnalysis)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpvTools)).EndInit();
			this.rpvTools.ResumeLayout(false);
			this.rpvTools.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).EndInit();
			this.radSplitContainer1.ResumeLayout(false);
			this.radSplitContainer1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
			this.splitPanel1.ResumeLayout(false);
			this.splitPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbxSearchCoverageImprovements)).EndInit();
			this.gbxSearchCoverageImprovements.ResumeLayout(false);
			this.gbxSearchCoverageImprovements.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbxPointsInCommonWithSystemBlocksForCoverageImprovements)).EndInit();
			this.gbxPointsInCommonWithSystemBlocksForCoverageImprovements.ResumeLayout(false);
			this.gbxPointsInCommonWithSystemBlocksForCoverageImprovements.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblMaxNrOfCoverageImprovements)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMaxNumberOfImprovements)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAutomaticBestBlockReplacement)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSortSystemBlocksAfterBestBlockReplacement)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddlSystemBlocksSorting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkOpenCoverageImprovementsInNotepad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSearchCoverageImprovements)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnLoop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblImprovementsFound)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNrOfImprovementsFound)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblBestUncovering)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNrOfBestUncovering)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
			this.splitPanel2.ResumeLayout(false);
			this.splitPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbxSearchBestCoveringBlocks)).EndInit();
			this.gbxSearchBestCoveringBlocks.ResumeLayout(false);
			this.gbxSearchBestCoveringBlocks.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlSbRadioButtons)).EndInit();
			this.pnlSbRadioButtons.ResumeLayout(false);
			this.pnlSbRadioButtons.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.rdbWithinKCombinations)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rdbWithinUncoveredBlocks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gbxPointsInCommonWithSystemBlocks)).EndInit();
			this.gbxPointsInCommonWithSystemBlocks.ResumeLayout(false);
			this.gbxPointsInCommonWithSystemBlocks.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnSearchBestCoveringBlocks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdBestCoveringBlocks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpvAdditionalTools)).EndInit();
			this.rpvAdditionalTools.ResumeLayout(false);
			this.rpvAdditionalTools.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnSystemAnalysis)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnWeightsAnalysis)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdWeightBlocks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSearchMultiCoveredBlocks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdMulticovered)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colonnaBaseInfoBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colonnaAnalisiInfoBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colonnaAPesoInfoBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipoOrdinamentoEnumBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colonnaSistemaInfoBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colonnaCopertaInfoBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Telerik.WinControls.UI.RadLabel lblElapsedTime;
		internal Telerik.WinControls.UI.RadGroupBox gbxImpostazioni;
		private Telerik.WinControls.UI.RadLabel lblCombinazioniIntegraliM;
		private Telerik.WinControls.UI.RadLabel lblCombinazioniIntegraliK;
		private Telerik.WinControls.UI.RadLabel label3;
		private Telerik.WinControls.UI.RadLabel label2;
		internal Telerik.WinControls.UI.RadSpinEditor nudM;
		internal Telerik.WinControls.UI.RadLabel lblM;
		internal Telerik.WinControls.UI.RadSpinEditor nudT;
		internal Telerik.WinControls.UI.RadLabel lblT;
		internal Telerik.WinControls.UI.RadLabel lblK;
		internal Telerik.WinControls.UI.RadLabel lblV;
		internal Telerik.WinControls.UI.RadSpinEditor nudK;
		internal Telerik.WinControls.UI.RadSpinEditor nudV;
		internal Telerik.WinControls.UI.RadLabel lblNrOfLeftToCheck;
		private Telerik.WinControls.UI.RadButton btnAnnullaElaborazione;
		private Telerik.WinControls.UI.RadButton btnVerificaSistema;
		private Telerik.WinControls.UI.RadMenuItem rmiFile;
		private Telerik.WinControls.UI.RadGridView grdColonneSistema;
		private Telerik.WinControls.UI.RadWaitingBar rwbMain;
		private Telerik.WinControls.UI.RadButton btnPausa;
		private Telerik.WinControls.UI.WaitingBarIndicatorElement waitingBarIndicatorElement2;
		private Telerik.WinControls.UI.WaitingBarIndicatorElement waitingBarIndicatorElement1;
		private Telerik.WinControls.UI.RadMenuItem rmiApriSistema;
		private Telerik.WinControls.UI.RadMenuItem rmiNuovo;
		private Telerik.WinControls.UI.RadMenuItem rmiSalvaSistema;
		private Telerik.WinControls.UI.RadMenuItem rmiSalvaSistemaConNome;
		private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem1;
		private Telerik.WinControls.UI.RadMenuItem rmiCaricaFileColonnare;
		private Telerik.WinControls.UI.RadMenuItem rmiSalvaColonneScoperteSuFileColonnare;
		private Telerik.WinControls.UI.RadMenuItem rmiSalvaColonneScoperteSuFileColonnareConNome;
		private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem2;
		private Telerik.WinControls.UI.RadMenuItem rmiEsci;
		private Telerik.WinControls.UI.RadLabel lblNrOfUncoveredBlocks;
		private Telerik.WinControls.UI.RadMenuItem rmiPreferences;
		private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem3;
		private Telerik.WinControls.UI.RadMenu radMenuMain;
		private Telerik.WinControls.UI.RadGroupBox gbxProgressReport;
		private Telerik.WinControls.UI.RadLabel lblNrOfBlocks;
		private Telerik.WinControls.UI.RadLabel lblBlocks;
		private Telerik.WinControls.UI.RadLabel lblLeftToCheck;
		private Telerik.WinControls.UI.RadLabel lblUncoveredBlocks;
		private Telerik.WinControls.UI.RadLabel lblCoveragePercentage;
		private Telerik.WinControls.UI.RadLabel lblCoverage;
		private Telerik.WinControls.UI.RadLabel lblElapsed;
		private System.Windows.Forms.OpenFileDialog ofdOpenSystem;
		private Telerik.WinControls.UI.RadLabel lblNrOfBlocksInMemory;
		private Telerik.WinControls.UI.RadLabel lblInMemory;
		private Telerik.WinControls.UI.RadButton btnSortAbc;
		private Telerik.WinControls.UI.RadButton btnSortZyx;
		private Telerik.WinControls.UI.RadButton btnSort123;
		private Telerik.WinControls.UI.RadButton btnSort321;
		private Telerik.WinControls.UI.RadPanel pnlSort;
		private Telerik.WinControls.UI.RadMenuItem rmiEdit;
		private Telerik.WinControls.UI.RadMenuItem rmiCut;
		private Telerik.WinControls.UI.RadMenuItem rmiCopy;
		private Telerik.WinControls.UI.RadMenuItem rmiPaste;
		private Telerik.WinControls.UI.RadMenuItem rmiDelete;
		private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem4;
		private Telerik.WinControls.UI.RadMenuItem rmiSelectAll;
		private Telerik.WinControls.UI.RadMenuItem rmiDeselectAll;
		private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem5;
		private Telerik.WinControls.UI.RadMenuItem rmiLockAll;
		private Telerik.WinControls.UI.RadMenuItem rmiUnlockAll;
		private Telerik.WinControls.UI.RadMenuItem rmiLockSelected;
		private Telerik.WinControls.UI.RadMenuItem rmiUnlockSelected;
		private System.Windows.Forms.SaveFileDialog svfSaveSystem;
		private Telerik.WinControls.UI.RadTextBox txtMessage;
		private Telerik.WinControls.UI.RadPageView rpvMain;
		private Telerik.WinControls.UI.RadPageViewPage rpvUncoveredBlocks;
		private Telerik.WinControls.UI.RadGridView grdUncoveredBlocks;
		private Telerik.WinControls.UI.RadPageViewPage rpvCoverageAnalysis;
		private System.Windows.Forms.BindingSource colonnaBaseInfoBindingSource;
		private Telerik.WinControls.UI.RadLabel lblNrOfBlocksToAnalyze;
		private Telerik.WinControls.UI.RadLabel lblBlocksToAnalyze;
		private Telerik.WinControls.UI.RadGridView grdCoverageAnalysis;
		private Telerik.WinControls.UI.RadCheckBox chkOpenCoverageAnalysisInNotepad;
		private Telerik.WinControls.UI.RadButton btnCoverageAnalysis;
		private System.Windows.Forms.BindingSource colonnaAnalisiInfoBindingSource;
		private Telerik.WinControls.UI.RadPageViewPage rpvTools;
		private Telerik.WinControls.UI.RadGroupBox gbxSearchCoverageImprovements;
		private Telerik.WinControls.UI.RadGroupBox gbxSearchBestCoveringBlocks;
		private Telerik.WinControls.UI.RadGroupBox gbxPointsInCommonWithSystemBlocks;
		private Telerik.WinControls.UI.RadButton btnSearchBestCoveringBlocks;
		private Telerik.WinControls.UI.RadPanel pnlSbRadioButtons;
		private Telerik.WinControls.UI.RadRadioButton rdbWithinUncoveredBlocks;
		private Telerik.WinControls.UI.RadRadioButton rdbWithinKCombinations;
		private Telerik.WinControls.RootRadElement object_06db3c71_9503_48b9_ad90_9df76e108cf0;
		private Telerik.WinControls.UI.RadGridView grdBestCoveringBlocks;
		private Telerik.WinControls.UI.RadPageViewPage rpvAdditionalTools;
		private Telerik.WinControls.UI.RadButton btnWeightsAnalysis;
		private Telerik.WinControls.UI.RadGridView grdWeightBlocks;
		private System.Windows.Forms.BindingSource colonnaAPesoInfoBindingSource;
		private Telerik.WinControls.UI.RadGroupBox gbxPointsInCommonWithSystemBlocksForCoverageImprovements;
		private Telerik.WinControls.UI.RadCheckBox chkSortSystemBlocksAfterBestBlockReplacement;
		private Telerik.WinControls.UI.RadCheckBox chkAutomaticBestBlockReplacement;
		private Telerik.WinControls.UI.RadCheckBox chkOpenCoverageImprovementsInNotepad;
		private Telerik.WinControls.UI.RadLabel lblMaxNrOfCoverageImprovements;
		private Telerik.WinControls.UI.RadSpinEditor nudMaxNumberOfImprovements;
		private Telerik.WinControls.UI.RadButton btnSearchCoverageImprovements;
		private Telerik.WinControls.UI.RadDropDownList ddlSystemBlocksSorting;
		private System.Windows.Forms.BindingSource tipoOrdinamentoEnumBindingSource;
		private Telerik.WinControls.UI.RadLabel lblBestUncovering;
		private Telerik.WinControls.UI.RadLabel lblImprovementsFound;
		private Telerik.WinControls.UI.RadLabel lblNrOfBestUncovering;
		private Telerik.WinControls.UI.RadLabel lblNrOfImprovementsFound;
		private Telerik.WinControls.UI.RadButton btnLoop;
		private System.Windows.Forms.BindingSource colonnaSistemaInfoBindingSource;
		private Telerik.WinControls.UI.RadButton btnSearchMultiCoveredBlocks;
		private Telerik.WinControls.UI.RadGridView grdMulticovered;
		private System.Windows.Forms.BindingSource colonnaCopertaInfoBindingSource;
		private Telerik.WinControls.UI.RadSplitContainer radSplitContainer1;
		private Telerik.WinControls.UI.SplitPanel splitPanel1;
		private Telerik.WinControls.UI.SplitPanel splitPanel2;
		private Telerik.WinControls.UI.RadButton btnSystemAnalysis;
		private Telerik.WinControls.UI.RadMenuItem rmiCheckSystem;
		private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem6;
		private Telerik.WinControls.UI.RadMenuItem rmiHelp;
		private Telerik.WinControls.UI.RadMenuItem rmiAbout;
		private Telerik.WinControls.UI.RadLabel lblOneCovers;
		private Telerik.WinControls.UI.RadLabel lblCoveredByOneBlock;
	}
}

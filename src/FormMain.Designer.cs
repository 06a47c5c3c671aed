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
		private Telerik.WinControls.UI.RadLabel lblCoveredByOnBlock;
	}
}

/*
 * Preferences dialog that loads stored user settings into its controls on Load. On Apply or Ok it
 * writes them back, saves them and copies them into Global for the running program. Stored theme
 * names map to and from the three drop-down captions. Closing by menu or Ok hides the form instead
 * of disposing it, so the same instance can be shown again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;

namespace WheelingSystemsChecker
{
	public class FormPreferences : Form
	{
		public FormPreferences()
		{
			this.InitializeComponent();
			// Alt+F4 on the Close item routes to rmiClose_Click, which hides the form.
			this.rmiClose.Shortcuts.Add(new RadShortcut(Keys.Alt, Keys.F4));
		}

		private void rmiClose_Click(object sender, EventArgs e)
		{
			this.Hide();
		}

		private void FormPreferences_Load(object sender, EventArgs e)
		{
			// A stored theme name that matches none of these cases leaves the drop-down selection
			// unchanged.
			switch (Properties.Settings.Default.ThemeName)
			{
			case "Office2007Black":
				this.ddlThemes.SelectedIndex = this.ddlThemes.DropDownListElement.FindStringExact("Black");
				break;
			case "VistaAero":
				this.ddlThemes.SelectedIndex = this.ddlThemes.DropDownListElement.FindStringExact("Light blue");
				break;
			case "Office2007Silver":
				this.ddlThemes.SelectedIndex = this.ddlThemes.DropDownListElement.FindStringExact("Silver");
				break;
			}
			this.chkZeroPrefixNumbers.Checked = Properties.Settings.Default.ZeroPrefix;
			this.chkInconsistentBlocks.Checked = Properties.Settings.Default.CheckInconsistentBlocks;
			this.chkUseParallel.Checked = Properties.Settings.Default.UseParallel;
			this.txtMaxUncoveredBlocksToSee.Text = Properties.Settings.Default.MaxUncoveredBlocksToSee.ToString();
			// Fills the {0} placeholder from the designer text with the cap formatted with group
			// separators, such as 5,000 in an English culture.
			this.lblMaxUncoveredBlockToSee.Text = string.Format(this.lblMaxUncoveredBlockToSee.Text, MAX_ALLOWED_BLOCKS_TO_SEE.ToString("N0"));
		}

		private void btnApply_Click(object sender, EventArgs e)
		{
			ApplyPreferences();
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			ApplyPreferences();
			this.Hide();
		}

		private void ApplyPreferences()
		{
			string themeName = string.Empty;
			// A caption matching no case leaves themeName empty, and that empty name is then
			// saved.
			switch (this.ddlThemes.SelectedItem.Text)
			{
			case "Black":
				themeName = (new Office2007BlackTheme()).ThemeName;
				ThemeResolutionService.ApplicationThemeName = themeName;
				break;
			case "Light blue":
				themeName = "VistaAero";
				ThemeResolutionService.ApplicationThemeName = themeName;
				break;
			case "Silver":
				themeName = (new Office2007SilverTheme()).ThemeName;
				ThemeResolutionService.ApplicationThemeName = themeName;
				break;
			}
			Properties.Settings.Default.ThemeName = themeName;
			Properties.Settings.Default.ZeroPrefix = this.chkZeroPrefixNumbers.Checked;
			Properties.Settings.Default.CheckInconsistentBlocks = this.chkInconsistentBlocks.Checked;
			Properties.Settings.Default.UseParallel = this.chkUseParallel.Checked;
			int defaultMaxUncoveredBlocksToSee = 100;
			try
			{
				// Out-of-range numbers are clamped, so -5 becomes 0 and 9000 becomes 5000. The
				// clamped value is then written back into the text box.
				int maxUncoveredBlocksToSee = int.Parse(this.txtMaxUncoveredBlocksToSee.Text.Trim());
				if (maxUncoveredBlocksToSee < 0)
				{
					maxUncoveredBlocksToSee = 0;
				}
				else if (maxUncoveredBlocksToSee > MAX_ALLOWED_BLOCKS_TO_SEE)
				{
					maxUncoveredBlocksToSee = MAX_ALLOWED_BLOCKS_TO_SEE;
				}
				this.txtMaxUncoveredBlocksToSee.Text = maxUncoveredBlocksToSee.ToString();
				Properties.Settings.Default.MaxUncoveredBlocksToSee = maxUncoveredBlocksToSee;
			}
			catch (Exception)
			{
				// Any parse failure, such as empty text, letters or a number beyond int range,
				// falls back to 100.
				this.txtMaxUncoveredBlocksToSee.Text = defaultMaxUncoveredBlocksToSee.ToString();
				Properties.Settings.Default.MaxUncoveredBlocksToSee = defaultMaxUncoveredBlocksToSee;
			}
			Properties.Settings.Default.Save();
			Global.ZeroPrefix = this.chkZeroPrefixNumbers.Checked;
			Global.CheckInconsistentBlocks = this.chkInconsistentBlocks.Checked;
			Global.UseParallel = this.chkUseParallel.Checked;
			// This parse cannot fail, because both branches above leave the text box holding a
			// valid integer.
			Global.MaxUncoveredBlocksToSee = int.Parse(this.txtMaxUncoveredBlocksToSee.Text);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.lblTheme = new Telerik.WinControls.UI.RadLabel();
            this.radMenu1 = new Telerik.WinControls.UI.RadMenu();
            this.rmiFile = new Telerik.WinControls.UI.RadMenuItem();
            this.rmiClose = new Telerik.WinControls.UI.RadMenuItem();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.btnApply = new Telerik.WinControls.UI.RadButton();
            this.ddlThemes = new Telerik.WinControls.UI.RadDropDownList();
            this.chkZeroPrefixNumbers = new Telerik.WinControls.UI.RadCheckBox();
            this.chkInconsistentBlocks = new Telerik.WinControls.UI.RadCheckBox();
            this.lblMaxUncoveredBlockToSee = new Telerik.WinControls.UI.RadLabel();
            this.txtMaxUncoveredBlocksToSee = new Telerik.WinControls.UI.RadTextBox();
            this.chkUseParallel = new Telerik.WinControls.UI.RadCheckBox();
            this.lblAppliesTo = new Telerik.WinControls.UI.RadLabel();
            this.lblAppliesToToolsSearchBestCoveringBlocks = new Telerik.WinControls.UI.RadLabel();
            this.lblAppliesToCheckSystem = new Telerik.WinControls.UI.RadLabel();
            this.lblAppliesToCoverageAnalysis = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lblTheme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlThemes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkZeroPrefixNumbers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInconsistentBlocks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxUncoveredBlockToSee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxUncoveredBlocksToSee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseParallel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAppliesTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAppliesToToolsSearchBestCoveringBlocks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAppliesToCheckSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAppliesToCoverageAnalysis)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTheme
            // 
            this.lblTheme.Location = new System.Drawing.Point(12, 238);
            this.lblTheme.Name = "lblTheme";
            this.lblTheme.Size = new System.Drawing.Size(40, 18);
            this.lblTheme.TabIndex = 0;
            this.lblTheme.Text = "Theme";
            // 
            // radMenu1
            // 
            this.radMenu1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.rmiFile});
            this.radMenu1.Location = new System.Drawing.Point(0, 0);
            this.radMenu1.Name = "radMenu1";
            this.radMenu1.Size = new System.Drawing.Size(404, 20);
            this.radMenu1.TabIndex = 1;
            this.radMenu1.Text = "radMenu1";
            // 
            // rmiFile
            // 
            this.rmiFile.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.rmiClose});
            this.rmiFile.Name = "rmiFile";
            this.rmiFile.Text = "&File";
            // 
            // rmiClose
            // 
            this.rmiClose.Name = "rmiClose";
            this.rmiClose.Text = "Close";
            this.rmiClose.Click += new System.EventHandler(this.rmiClose_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(260, 270);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(53, 24);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(319, 270);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(73, 24);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // ddlThemes
            // 
            this.ddlThemes.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            Telerik.WinControls.UI.RadListDataItem radListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
            radListDataItem1.Text = "Black";
            Telerik.WinControls.UI.RadListDataItem radListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
            radListDataItem2.Text = "Light blue";
            Telerik.WinControls.UI.RadListDataItem radListDataItem3 = new Telerik.WinControls.UI.RadListDataItem();
            radListDataItem3.Text = "Silver";
            this.ddlThemes.Items.Add(radListDataItem1);
            this.ddlThemes.Items.Add(radListDataItem2);
            this.ddlThemes.Items.Add(radListDataItem3);
            this.ddlThemes.Location = new System.Drawing.Point(58, 238);
            this.ddlThemes.Name = "ddlThemes";
            this.ddlThemes.Size = new System.Drawing.Size(125, 20);
            this.ddlThemes.TabIndex = 4;
            // 
            // chkZeroPrefixNumbers
            // 
            this.chkZeroPrefixNumbers.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkZeroPrefixNumbers.Location = new System.Drawing.Point(12, 37);
            this.chkZeroPrefixNumbers.Name = "chkZeroPrefixNumbers";
            this.chkZeroPrefixNumbers.Size = new System.Drawing.Size(121, 18);
            this.chkZeroPrefixNumbers.TabIndex = 5;
            this.chkZeroPrefixNumbers.Text = "Zero prefix numbers";
            this.chkZeroPrefixNumbers.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // chkInconsistentBlocks
            // 
            this.chkInconsistentBlocks.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkInconsistentBlocks.Location = new System.Drawing.Point(12, 68);
            this.chkInconsistentBlocks.Name = "chkInconsistentBlocks";
            this.chkInconsistentBlocks.Size = new System.Drawing.Size(148, 18);
            this.chkInconsistentBlocks.TabIndex = 6;
            this.chkInconsistentBlocks.Text = "Check inconsistent blocks";
            this.chkInconsistentBlocks.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // lblMaxUncoveredBlockToSee
            // 
            this.lblMaxUncoveredBlockToSee.Location = new System.Drawing.Point(12, 207);
            this.lblMaxUncoveredBlockToSee.Name = "lblMaxUncoveredBlockToSee";
            this.lblMaxUncoveredBlockToSee.Size = new System.Drawing.Size(198, 18);
            this.lblMaxUncoveredBlockToSee.TabIndex = 7;
            this.lblMaxUncoveredBlockToSee.Text = "Max uncovered blocks to see (max {0})";
            // 
            // txtMaxUncoveredBlocksToSee
            // 
            this.txtMaxUncoveredBlocksToSee.Location = new System.Drawing.Point(226, 206);
            this.txtMaxUncoveredBlocksToSee.Name = "txtMaxUncoveredBlocksToSee";
            this.txtMaxUncoveredBlocksToSee.Size = new System.Drawing.Size(69, 20);
            this.txtMaxUncoveredBlocksToSee.TabIndex = 8;
            this.txtMaxUncoveredBlocksToSee.Text = "100";
            this.txtMaxUncoveredBlocksToSee.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkUseParallel
            // 
            this.chkUseParallel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseParallel.Location = new System.Drawing.Point(12, 99);
            this.chkUseParallel.Name = "chkUseParallel";
            this.chkUseParallel.Size = new System.Drawing.Size(231, 18);
            this.chkUseParallel.TabIndex = 7;
            this.chkUseParallel.Text = "Use all the cores of the CPU to work faster";
            this.chkUseParallel.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // lblAppliesTo
            // 
            this.lblAppliesTo.Location = new System.Drawing.Point(27, 119);
            this.lblAppliesTo.Name = "lblAppliesTo";
            this.lblAppliesTo.Size = new System.Drawing.Size(57, 18);
            this.lblAppliesTo.TabIndex = 9;
            this.lblAppliesTo.Text = "Applies to";
            // 
            // lblAppliesToToolsSearchBestCoveringBlocks
            // 
            this.lblAppliesToToolsSearchBestCoveringBlocks.Location = new System.Drawing.Point(41, 175);
            this.lblAppliesToToolsSearchBestCoveringBlocks.Name = "lblAppliesToToolsSearchBestCoveringBlocks";
            this.lblAppliesToToolsSearchBestCoveringBlocks.Size = new System.Drawing.Size(196, 18);
            this.lblAppliesToToolsSearchBestCoveringBlocks.TabIndex = 10;
            this.lblAppliesToToolsSearchBestCoveringBlocks.Text = ". Tools -> Search best covering blocks";
            // 
            // lblAppliesToCheckSystem
            // 
            this.lblAppliesToCheckSystem.Location = new System.Drawing.Point(41, 137);
            this.lblAppliesToCheckSystem.Name = "lblAppliesToCheckSystem";
            this.lblAppliesToCheckSystem.Size = new System.Drawing.Size(80, 18);
            this.lblAppliesToCheckSystem.TabIndex = 11;
            this.lblAppliesToCheckSystem.Text = ". Check system";
            // 
            // lblAppliesToCoverageAnalysis
            // 
            this.lblAppliesToCoverageAnalysis.Location = new System.Drawing.Point(41, 156);
            this.lblAppliesToCoverageAnalysis.Name = "lblAppliesToCoverageAnalysis";
            this.lblAppliesToCoverageAnalysis.Size = new System.Drawing.Size(101, 18);
            this.lblAppliesToCoverageAnalysis.TabIndex = 11;
            this.lblAppliesToCoverageAnalysis.Text = ". Coverage analysis";
            // 
            // FormPreferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 304);
            this.Controls.Add(this.lblAppliesToCoverageAnalysis);
            this.Controls.Add(this.lblAppliesToCheckSystem);
            this.Controls.Add(this.lblAppliesToToolsSearchBestCoveringBlocks);
            this.Controls.Add(this.lblAppliesTo);
            this.Controls.Add(this.chkUseParallel);
            this.Controls.Add(this.txtMaxUncoveredBlocksToSee);
            this.Controls.Add(this.lblMaxUncoveredBlockToSee);
            this.Controls.Add(this.chkInconsistentBlocks);
            this.Controls.Add(this.chkZeroPrefixNumbers);
            this.Controls.Add(this.ddlThemes);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.radMenu1);
            this.Controls.Add(this.lblTheme);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormPreferences";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preferences";
            this.Load += new System.EventHandler(this.FormPreferences_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lblTheme)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlThemes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkZeroPrefixNumbers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInconsistentBlocks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxUncoveredBlockToSee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxUncoveredBlocksToSee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseParallel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAppliesTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAppliesToToolsSearchBestCoveringBlocks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAppliesToCheckSystem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAppliesToCoverageAnalysis)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		/// <summary>
		/// Upper limit for the uncovered-blocks setting; it is also shown in the label.
		/// </summary>
		private const int MAX_ALLOWED_BLOCKS_TO_SEE = 5000;
		private IContainer components;
		private RadLabel lblTheme;
		private RadMenu radMenu1;
		private RadMenuItem rmiFile;
		private RadMenuItem rmiClose;
		private RadButton btnOk;
		private RadButton btnApply;
		private RadDropDownList ddlThemes;
		private RadCheckBox chkZeroPrefixNumbers;
		private RadCheckBox chkInconsistentBlocks;
		private RadLabel lblMaxUncoveredBlockToSee;
		private RadTextBox txtMaxUncoveredBlocksToSee;
		private RadCheckBox chkUseParallel;
		private RadLabel lblAppliesTo;
		private RadLabel lblAppliesToToolsSearchBestCoveringBlocks;
		private RadLabel lblAppliesToCheckSystem;
		private RadLabel lblAppliesToCoverageAnalysis;
	}
}

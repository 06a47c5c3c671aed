/*
 * Checks that a started form shows the v, k, t and m it was given and the counts derived from
 * them.
 */
using System.Linq;
using Telerik.WinControls.UI;
using Xunit;

namespace WheelingSystemsChecker.Tests
{
	public class StartTests
	{
		[Fact]
		public void TheWindowShowsTheSettingsAndTheCountsTheyGive()
		{
			var form = Ui.Start(10, 5, 3, 5);
			try
			{
				Assert.Equal(new decimal[] { 10, 5, 3, 5 }, Ui.Run(() => new[] { "nudV", "nudK", "nudT", "nudM" }.Select(n => Ui.Get<RadSpinEditor>(form, n).Value).ToArray()));
				// C(10,5) = 252 for both k and m, since k = m = 5.
				Assert.Equal("252", Ui.Text(form, "lblCombinazioniIntegraliK"));
				Assert.Equal("252", Ui.Text(form, "lblCombinazioniIntegraliM"));
				// C(5,3)*C(5,2) + C(5,4)*C(5,1) + C(5,5)*C(5,0)
				Assert.Equal("126", Ui.Text(form, "lblOneCovers"));
				Assert.True(Ui.Run(() => Ui.Get<RadGridView>(form, "grdColonneSistema").Enabled));
			}
			finally
			{
				Ui.Close(form);
			}
		}
	}
}

/*
 * Checks the plain start against the default server data: the welcome text, the products for the
 * first host, and that picking the second host reloads the list without raising any message box.
 */
using System.Windows.Forms;
using Xunit;

namespace STIM.Tests
{
    public class WizardStartTests
    {
        [Fact]
        public void StartShowsWelcomeAndListsTheProductsOfTheChosenHost()
        {
            using (new Server())
            using (Wizard w = new Wizard())
            {
                Assert.Equal("Welcome to MivaDor Installation Manager 2.1", w.Get<TextBox>("welcome_title").Text);
                Assert.Equal(new[] { "Alpha Expert", "Trend Indicator" }, w.Items("lbProducts"));

                w.Get<ComboBox>("cmbHost").SelectedIndex = 1;
                Assert.Equal(new[] { "Alpha Expert 5", "Trend Indicator 5" }, w.Items("lbProducts"));
                Assert.Empty(w.Messages);
            }
        }
    }
}

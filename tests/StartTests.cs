/*
 * Opens the main form and checks its first screen and option defaults: only the sources panel
 * shows, every later wizard panel is hidden, and the combo boxes and check box hold their starting
 * values.
 */
using System.Windows.Forms;
using Xunit;

namespace QUADATIX.Tests
{
    public class StartTests
    {
        [Fact]
        public void OpensOnTheStartScreenWithTheOptionsSelected()
        {
            using (var form = new BIZTALK())
            {
                form.Show();
                // DoEvents lets the shown form handle pending messages before any visibility is
                // read.
                Application.DoEvents();
                Assert.True(form.Get<Panel>("panelSources").Visible);
                foreach (var name in new[] { "panelReadRadioInst", "panelReadComport", "panelCreateRadioSettings", "panelProgram", "panelWriteInst", "panelWriteComport", "panelFinal" })
                {
                    Assert.False(form.Get<Panel>(name).Visible, name);
                }
                Assert.Equal("120", form.Get<ComboBox>("comboBoxTimeOutTime").SelectedItem);
                Assert.Equal("4", form.Get<ComboBox>("comboBoxSquelchLevel").SelectedItem);
                Assert.Equal("On", form.Get<ComboBox>("comboBoxVoiceAnnounciation").SelectedItem);
                Assert.True(form.Get<CheckBox>("checkBoxBatterySave").Checked);
            }
        }
    }
}

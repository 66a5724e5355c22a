using System.Linq;
using System.Windows.Forms;
using TEMPer232U;
using TEMPer232U.Properties;
using Xunit;

namespace TEMPer232U.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void J0_main_window_opens_settings_and_email_as_children()
        {
            using (var ui = new Ui())
            {
                Assert.True(ui.Main.IsMdiContainer);
                var setting = ui.Open<TEMPer_Setting>("settingToolStripMenuItem");
                Assert.Same(ui.Main, setting.temper2);
                Assert.True(TEMPer2.set);
                var email = ui.Open<Email>("emailToolStripMenuItem");
                Assert.Same(ui.Main, email.temper);
                Assert.Equal(2, ui.Main.MdiChildren.Length);
            }
        }
    }
}

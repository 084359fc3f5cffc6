using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Xunit;

namespace MelviLor.Tests
{
    /// <summary>One short test for each job the main window offers.</summary>
    public class JobTests
    {
        const uint F2 = 541000001;

        [Fact]
        public void J1_WindowOpensWithTitleAndVersion()
        {
            using (TestForm ui = new TestForm())
            {
                string version = typeof(MainForm).Assembly.GetName().Version.ToString();
                Assert.Equal("SydeDor - Configuration Tool " + version, ui.Get<Label>("labelTitle").Text);
                Assert.Empty(ui.Rows("listViewDevices"));
            }
        }

        [Fact]
        public void J2_SearchInLANListsTheTerminals()
        {
            using (TestForm ui = new TestForm())
            {
                ui.SearchLAN();
                Assert.Equal(new[] {
                    "541000001 FaceStation F2 127.0.0.11",
                    "542000002 FaceStation F2 FP 127.0.0.12",
                    "543000003 Xpass 127.0.0.13",
                    "543000004 Xpass 127.0.0.14" }, ui.Rows("listViewDevices"));
                Assert.Contains("Found 4 devices.", ui.Log);
            }
        }

        [Fact]
        public void J3_EmptyIPIsRefused()
        {
            using (TestForm ui = new TestForm())
            {
                ui.Type("textBoxDeviceIP", "");
                Assert.Equal("Please enter the IP!", ui.Answer(() => ui.Click("buttonSearchDeviceByIP")));
            }
        }
    }
}

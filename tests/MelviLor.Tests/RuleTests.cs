/*
 * Checks the rules behind the jobs: what is refused, what falls back, and what is written or left
 * unwritten when input is empty, invalid, too long or aimed at the wrong terminal. Each test
 * drives a fresh TestForm against the simulated terminals and judges the outcome by the log, by
 * the message that Save or a click shows, or by reading a terminal again after selecting it. The
 * terminal IDs come from JobTests through the static import.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using Torvinix;
using Xunit;

using static MelviLor.Tests.JobTests;

namespace MelviLor.Tests
{
    /// <summary>The rules, branches and error paths that the jobs rest on.</summary>
    public class RuleTests
    {
        [Fact]
        public void SearchByIP_NobodyAtTheAddressLogsTheSDKErrorAndAddsNothing()
        {
            using (TestForm ui = new TestForm())
            {
                ui.Type("textBoxDeviceIP", "127.0.0.13");
                ui.Type("textBoxDevicePort", "4000");
                ui.Click("buttonSearchDeviceByIP");
                Assert.Contains("--Can't get DEVICE ID for IP=127.0.0.13: BS_SDK_ERROR_CANNOT_CONNECT", ui.Log);
                Assert.Empty(ui.Rows("listViewDevices"));
            }
        }

        [Fact]
        public void SearchByIP_AnIDOtherThanTheTerminalsIsRefused()
        {
            using (TestForm ui = new TestForm())
            {
                ui.Type("textBoxDeviceIP", "127.0.0.13");
                // The address belongs to 543000003, so typing F2's ID makes the two IDs differ and
                // the terminal is not added.
                ui.Type("textBoxDeviceID", F2.ToString());
                ui.Click("buttonSearchDeviceByIP");
                Assert.Contains("--Different device ID - a different device was already added with the same IP.", ui.Log);
                Assert.Empty(ui.Rows("listViewDevices"));
            }
        }

        [Fact]
        public void SearchByIP_AnEmptyIPIsAskedFor()
        {
            using (TestForm ui = new TestForm())
            {
                // The IP field was never filled, and ui.Answer's result is compared with the
                // message the click must show.
                Assert.Equal("Please enter the IP!", ui.Answer(() => ui.Click("buttonSearchDeviceByIP")));
                Assert.Empty(ui.Rows("listViewDevices"));
            }
        }

        [Fact]
        public void ErrorMessage_PrefixesOnlyANonZeroNumber()
        {
            using (TestForm ui = new TestForm())
            {
                ui.Type("textBoxDeviceIP", "127.0.0.13");
                // This search puts 543000003 in the first row, which the second call below looks
                // up.
                ui.Click("buttonSearchDeviceByIP");
                // The lookup's index stands in as the number: -1 for an unknown ID, 0 for the first row.
                Assert.Equal("ERROR [-1]: Device_Disconnect: Can't find connected device [7]!", ui.Form.Device_Disconnect(7));
                Assert.Equal("Device_Disconnect: Can't find connected device [543000003]!", ui.Form.Device_Disconnect(XPASS_MASTER));
            }
        }

        [Fact]
        public void Xpass_FallsBackToTheOlderRS485CallAndDisablesDuplicateFace()
        {
            using (TestForm ui = new TestForm())
            {
                // In the stub an Xpass fails the support check for extended RS485 and face
                // settings, so the form gets NOT_SUPPORTED, falls back to the older RS485 call and
                // disables duplicate-face checking.
                ui.Read(XPASS);
                Assert.Contains("----BS2_GetRS485ConfigEx ERROR: BS_SDK_ERROR_NOT_SUPPORTED", ui.Log);
                Assert.True(ui.Get<ComboBox>("comboBoxRS485").Enabled);
                Assert.False(ui.Get<CheckBox>("checkBoxDuplicateFace").Enabled);
                ui.Get<ComboBox>("comboBoxRS485").SelectedIndex = 0;
                Assert.Null(ui.Save());
                Assert.Contains("---Success - SET RS485 Config", ui.Log);
                // Reading the terminal again still shows index 0, so the older Set call stored the
                // mode.
                ui.Select("listViewDevices", XPASS);
                Assert.Equal(0, ui.Get<ComboBox>("comboBoxRS485").SelectedIndex);
            }
        }

        [Fact]
        public void F2_ShowsAndWritesTheExtAuthList()
        {
            using (TestForm ui = new TestForm())
            {
                ui.Read(F2);
                // Only an F2 passes the stub's check for the extended auth settings; it gets 39
                // modes here, against the 11 an Xpass gets below.
                Assert.Equal(39, ui.AuthModes.Items.Count);
                ui.CheckAuthMode("Face + PIN");
                Assert.Null(ui.Save());
                Assert.Contains("----Success - SET Auth ConfigExt", ui.Log);
                // Selecting the F2 again reads it back, so the one checked mode proves the
                // extended list was written.
                ui.Select("listViewDevices", F2);
                Assert.Equal(new[] { "Face + PIN" }, ui.AuthModes.CheckedItems.Cast<string>());
            }
        }

        [Fact]
        public void Xpass_SavesItsCheckedAuthModesAndClearsUncheckedOnes()
        {
            using (TestForm ui = new TestForm())
            {
                ui.Read(XPASS);
                Assert.Equal(11, ui.AuthModes.Items.Count);
                ui.CheckAuthMode("Card only");
                ui.CheckAuthMode("ID + PIN");
                // The second save, after ID + PIN is unchecked, must clear that mode on the
                // terminal, not leave it as the first save stored it.
                Assert.Null(ui.Save());
                ui.Select("listViewDevices", XPASS);
                ui.AuthModes.SetItemChecked(ui.AuthModes.Items.IndexOf("ID + PIN"), false);
                Assert.Null(ui.Save());
                ui.Select("listViewDevices", XPASS);
                Assert.Equal(new[] { "Card only" }, ui.AuthModes.CheckedItems.Cast<string>());
            }
        }

        [Fact]
        public void SlaveSearch_AMasterWithoutSlavesLeavesTheListEmpty()
        {
            using (TestForm ui = new TestForm())
            {
                ui.SearchSlaves("127.0.0.13", "51211", XPASS_MASTER);
                // The master 543000003 has two slaves in the stub's table.
                Assert.Equal(2, ui.Rows("listViewSlaveDevices").Count);
                // 543000004 has no slaves, so the stub returns a count of 0, and the two rows from
                // the previous search must be cleared, not kept.
                ui.SearchSlaves("127.0.0.14", "51212", XPASS);
                Assert.Empty(ui.Rows("listViewSlaveDevices"));
            }
        }

        [Theory]
        [InlineData("textBoxDHCPIP", "Please enter the IP!")]
        [InlineData("textBoxSubnetMask", "Please enter the Subnet Mask!")]
        [InlineData("textBoxGateway", "Please enter the Gateway!")]
        public void Save_WithDHCPOffAnEmptyAddressFieldSendsNothing(string field, string message)
        {
            using (TestForm ui = new TestForm())
            {
                // With DHCP off, as the stub starts every terminal, an emptied address field stops
                // the whole save, so code 1 reads back empty instead of NOT SENT.
                ui.Read(XPASS);
                ui.Type("textBoxCode1", "NOT SENT");
                ui.Type(field, "");
                Assert.Equal(message, ui.Save());
                ui.Select("listViewDevices", XPASS);
                Assert.Equal("", ui.Text("textBoxCode1"));
            }
        }

        [Theory]
        [InlineData("textBoxGateway", "Please enter a valid Gateway! IP Configurations will not be saved!")]
        [InlineData("textBoxSubnetMask", "Please enter a valid Subnet Mask! IP Configurations will not be saved!")]
        public void Save_AnInvalidGatewayOrMaskKeepsTheIPSettingsUnsaved(string field, string message)
        {
            using (TestForm ui = new TestForm())
            {
                ui.Read(XPASS);
                ui.Type("textBoxCode1", "SENT");
                ui.Type("textBoxDHCPIP", "127.0.0.99");
                ui.Type(field, "not an address");
                Assert.Equal(message, ui.Save());
                ui.Select("listViewDevices", XPASS);
                Assert.Equal("SENT", ui.Text("textBoxCode1"));
                Assert.Equal("127.0.0.14", ui.Text("textBoxDHCPIP"));
            }
        }

        [Fact]
        public void TNACodes_FillTheir48ByteSlotsAndShorterCodesLeaveNoOldBytes()
        {
            using (TestForm ui = new TestForm())
            {
                string full = new string('A', 48);
                ui.Read(F2);
                // 48 single-byte characters fill code 1's slot exactly.
                ui.Type("textBoxCode1", full);
                ui.Type("textBoxCode2", "K");
                Assert.Null(ui.Save());
                ui.Select("listViewDevices", F2);
                Assert.Equal(new[] { full, "K" }, new[] { "textBoxCode1", "textBoxCode2" }.Select(ui.Text));
                // Saving a two-character code over the 48 must leave no A from before, so the slot
                // is cleared past the code's end.
                ui.Type("textBoxCode1", "AB");
                Assert.Null(ui.Save());
                ui.Select("listViewDevices", F2);
                Assert.Equal(new[] { "AB", "K" }, new[] { "textBoxCode1", "textBoxCode2" }.Select(ui.Text));
                // Longer codes are cut at the last whole character that fits their slot.
                ui.Type("textBoxCode1", full + "AAAAAAAAAAAA");
                // é takes two bytes, as in UTF-8, so 30 of them need 60 bytes and 24 fit the
                // 48-byte slot; the 60 A's of code 1 likewise come back as 48.
                ui.Type("textBoxCode16", new string('é', 30));
                Assert.Null(ui.Save());
                ui.Select("listViewDevices", F2);
                Assert.Equal(new[] { full, "K", new string('é', 24) }, new[] { "textBoxCode1", "textBoxCode2", "textBoxCode16" }.Select(ui.Text));
            }
        }

        [Fact]
        public void Save_WithoutAReadDeviceAsksForOne()
        {
            using (TestForm ui = new TestForm())
            {
                Assert.Equal("Please select a device first!", ui.Save());
                ui.Click("buttonSearchInLAN");
                ui.Type("textBoxDeviceID", XPASS.ToString());
                // Typing the ID of a listed terminal is not enough: only a terminal that has been
                // read counts as selected.
                Assert.Equal("Please select a device first!", ui.Save());
            }
        }

        [Fact]
        public void PasteTNA_WithoutACopyFromAReadDeviceChangesNothing()
        {
            using (TestForm ui = new TestForm())
            {
                ui.Read(F2);
                ui.Type("textBoxCode3", "KEEP");
                // Copying under 123, which is no terminal, or under XPASS, which was never read,
                // leaves nothing to paste, so the typed code stays.
                foreach (string id in new[] { "123", XPASS.ToString() })
                {
                    ui.Type("textBoxDeviceID", id);
                    ui.Click("buttonCopyTNA");
                    ui.Click("buttonPasteTNA");
                    Assert.Equal("KEEP", ui.Text("textBoxCode3"));
                }
            }
        }

        [Fact]
        public void Firmware_AMissingFileOrAnEmptyImageIsNotUpgraded()
        {
            string empty = Path.GetTempFileName();
            try
            {
                using (TestForm ui = new TestForm())
                {
                    ui.Read(F2);
                    ui.Type("textBoxFirmwareFilePath", empty + ".missing");
                    ui.Click("buttonUpdateFirmware");
                    // For a missing file the path message must be the last line logged, with
                    // nothing after it.
                    Assert.Equal("-Invalid firmware path", ui.Log.Last());
                    // GetTempFileName leaves an empty file, so the image has 0 bytes and the stub
                    // refuses it with INVALID_PARAM.
                    ui.Type("textBoxFirmwareFilePath", empty);
                    ui.Click("buttonUpdateFirmware");
                    Assert.Contains("--BS2_UpgradeFirmware ERROR: BS_SDK_ERROR_INVALID_PARAM", ui.Log);
                }
            }
            finally
            {
                File.Delete(empty);
            }
        }

        [Fact]
        public void ListBoxLogger_WriteBuildsOneLineFromAWorkerThread()
        {
            using (TestForm ui = new TestForm())
            {
                Task worker = Task.Run(() =>
                {
                    Util.Logger.Write("a");
                    Util.Logger.Write("b");
                    Util.Logger.WriteLine("c");
                    Util.Logger.WriteLine("d");
                });
                while (!worker.IsCompleted)
                    Application.DoEvents();
                worker.Wait();
                // a, b and c join the open line into "abc" and WriteLine closes it, so d starts a
                // second item.
                Assert.Equal(new[] { "abc", "d" }, ui.Log);
                // Each Write selects the last item, so after two items the selection is index 1.
                Assert.Equal(1, ui.Get<ListBox>("lbLogger").SelectedIndex);
            }
        }
    }
}

/*
 * Drives the main window through each job it offers, using TestForm to type into fields, click
 * buttons, select rows and read the log list, with the simulated terminals of the API stub behind
 * it. Every test opens its own TestForm in a using block, so each starts from a fresh window and
 * fresh terminals and disposes the window at the end. Several tests read a terminal, change fields
 * and save, then select another terminal and back, so the values they check come from the
 * terminal's stored settings rather than from what was typed. RuleTests imports the four ID
 * constants.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using Torvinix;
using Xunit;

namespace MelviLor.Tests
{
    /// <summary>One short test for each job the main window offers (../shared/JOBS.md).</summary>
    public class JobTests
    {
        public const uint F2 = 541000001, F2FP = 542000002, XPASS_MASTER = 543000003, XPASS = 543000004;

        [Fact]
        public void J1_WindowOpensWithTitleVersionAndBlueFrame()
        {
            using (TestForm ui = new TestForm())
            {
                // The expected title is built from the assembly's own version, so it matches
                // whatever version the build carries.
                string version = typeof(MainForm).Assembly.GetName().Version.ToString();
                Assert.Equal("SydeDor - Configuration Tool " + version, ui.Get<Label>("labelTitle").Text);
                Assert.Equal(Color.FromArgb(12, 93, 172), ui.Form.BackColor);
                Assert.NotNull(ui.Get<PictureBox>("pictureBoxLogo").Image);
                // No search has run yet, so the device list starts with no rows.
                Assert.Empty(ui.Rows("listViewDevices"));
            }
        }

        [Fact]
        public void J2_SearchInLANListsTheTerminals()
        {
            using (TestForm ui = new TestForm())
            {
                // The stub's search returns only terminals without a master, so the two RS485
                // slaves of 543000003 are left out and four rows remain; Assert.Equal compares
                // them in order.
                ui.Click("buttonSearchInLAN");
                Assert.Equal(new[] {
                    "541000001 FaceStation F2 127.0.0.11",
                    "542000002 FaceStation F2 FP 127.0.0.12",
                    "543000003 Xpass 127.0.0.13",
                    "543000004 Xpass 127.0.0.14" }, ui.Rows("listViewDevices"));
                Assert.Contains("Found 4 devices.", ui.Log);
            }
        }

        [Fact]
        public void J3_SearchByIPAddsTheTerminal()
        {
            using (TestForm ui = new TestForm())
            {
                ui.Type("textBoxDeviceIP", "127.0.0.14");
                ui.Type("textBoxDevicePort", "51212");
                ui.Click("buttonSearchDeviceByIP");
                Assert.Equal(new[] { "543000004 Xpass 127.0.0.14" }, ui.Rows("listViewDevices"));
                Assert.Contains("Done - Search device by IP.", ui.Log);
            }
        }

        [Fact]
        public void J4_SelectingATerminalReadsEveryGroup()
        {
            using (TestForm ui = new TestForm())
            {
                ui.Read(F2);
                Assert.Equal(new[] { "541000001", "FaceStation F2", "127.0.0.11", "51211" },
                    new[] { "textBoxDeviceID", "textBoxDeviceType", "textBoxDeviceIP", "textBoxDevicePort" }.Select(ui.Text));
                Assert.Equal(new[] { "127.0.0.11", "255.255.255.0", "127.0.0.1" },
                    new[] { "textBoxDHCPIP", "textBoxSubnetMask", "textBoxGateway" }.Select(ui.Text));
                Assert.Equal("Face", ui.AuthModes.Items[0]);
                // The F2 passes the stub's support check for face settings, which only an Xpass
                // fails, so duplicate-face checking stays enabled.
                Assert.True(ui.Get<CheckBox>("checkBoxDuplicateFace").Enabled);
                // Each line is checked with Contains on its own, so these lines must appear but
                // their order is not tested.
                foreach (string done in new[] { "--Done", "--Done - Get RS485 Config", "--Done - Get System Config", "--Done - Get IP Config",
                    "--Get Face Config", "--Done - Get Face Config", "--Get Fingerprint Config", "--Done - Get Fingerprint Config", "--Done - Get Auth Config Ext", "Done - Read configuration" })
                    Assert.Contains(done, ui.Log);
            }
        }

        [Fact]
        public void J5_SaveThenReadShowsTheSavedSettings()
        {
            using (TestForm ui = new TestForm())
            {
                ui.Read(F2FP);
                ui.Type("textBoxCode1", "IN");
                ui.Type("textBoxCode16", "OUT");
                ui.Get<CheckBox>("checkBoxTNARequired").Checked = true;
                ui.Get<ComboBox>("comboBoxRS485").SelectedIndex = 2;
                ui.Get<CheckBox>("checkBoxTimeSynchronization").Checked = true;
                ui.Type("textBoxSubnetMask", "255.255.0.0");
                ui.Type("textBoxGateway", "127.0.0.254");
                ui.Get<CheckBox>("checkBoxDuplicateFace").Checked = true;
                ui.Get<CheckBox>("checkBoxAdvancedEnrollment").Checked = true;
                ui.CheckAuthMode("Card + Face");
                // Null from Save is the pass condition for a save that shows no message.
                Assert.Null(ui.Save());

                // Selecting F2 and then F2FP again makes the form read F2FP afresh; since the
                // stub's Set stores a copy and Get returns one, what shows is what Save stored.
                ui.Select("listViewDevices", F2);
                ui.Select("listViewDevices", F2FP);
                // Code 2 was never typed, so its slot reads back empty while codes 1 and 16 keep
                // their text.
                Assert.Equal(new[] { "IN", "", "OUT" }, new[] { "textBoxCode1", "textBoxCode2", "textBoxCode16" }.Select(ui.Text));
                Assert.Equal(2, ui.Get<ComboBox>("comboBoxRS485").SelectedIndex);
                Assert.Equal(new[] { "127.0.0.12", "255.255.0.0", "127.0.0.254" },
                    new[] { "textBoxDHCPIP", "textBoxSubnetMask", "textBoxGateway" }.Select(ui.Text));
                Assert.All(new[] { "checkBoxTNARequired", "checkBoxTimeSynchronization", "checkBoxDuplicateFace", "checkBoxAdvancedEnrollment" },
                    box => Assert.True(ui.Get<CheckBox>(box).Checked, box));
                Assert.Equal(new[] { "Card + Face" }, ui.AuthModes.CheckedItems.Cast<string>());
            }
        }

        [Fact]
        public void J6_SearchSlavesListsTheMastersSlaves()
        {
            using (TestForm ui = new TestForm())
            {
                ui.SearchSlaves("127.0.0.13", "51211", XPASS_MASTER);
                // The stub lists slaves by filtering its table, so the rows are sorted first to
                // make the comparison independent of their order.
                Assert.Equal(new[] { "543000005 Xpass", "543000006 Xpass" }, ui.Rows("listViewSlaveDevices").OrderBy(row => row));
            }
        }

        [Fact]
        public void J7_SelectingASlavePutsItsIDOnTheClipboard()
        {
            using (TestForm ui = new TestForm())
            {
                // The slave list is filled only by searching a connected master, so a row exists
                // to select only after this search.
                ui.SearchSlaves("127.0.0.13", "51211", XPASS_MASTER);
                ui.Select("listViewSlaveDevices", 543000006);
                Assert.Equal("543000006", Clipboard.GetText());
            }
        }

        [Fact]
        public void J8_RebootRestartsTheTerminal()
        {
            using (TestForm ui = new TestForm())
            {
                ui.Read(XPASS);
                ui.Click("buttonRebootDevice");
                // SkipWhile drops everything before the reboot's first line and Take(3) keeps the
                // next three, so the three lines must follow one another; the stub's reboot is a
                // disconnect, which succeeds only for a connected terminal, so the read must have
                // left XPASS connected.
                Assert.Equal(new[] { "--Reboot Device", "----Done with success", "--Done - Reboot Device" },
                    ui.Log.SkipWhile(line => line != "--Reboot Device").Take(3));
            }
        }

        [Fact]
        public void J9_CopiedCodesArePastedAndSavedOnAnotherTerminal()
        {
            using (TestForm ui = new TestForm())
            {
                ui.Read(F2);
                ui.Type("textBoxCode3", "LUNCH");
                Assert.Null(ui.Save());
                // The copy is taken after F2's codes were saved, and the second save writes the
                // pasted codes to XPASS.
                ui.Click("buttonCopyTNA");
                ui.Select("listViewDevices", XPASS);
                ui.Click("buttonPasteTNA");
                Assert.Null(ui.Save());

                // Selecting F2FP and back makes XPASS's code 3 come from the terminal, so LUNCH
                // there proves the pasted code was saved to it.
                ui.Select("listViewDevices", F2FP);
                ui.Select("listViewDevices", XPASS);
                Assert.Equal("LUNCH", ui.Text("textBoxCode3"));
            }
        }

        [Fact]
        public void J10_FirmwareUpgradeShowsProgressToDone()
        {
            // GetTempFileName creates the file, which is then filled with 10000 zero bytes to
            // serve as the image.
            string firmware = Path.GetTempFileName();
            File.WriteAllBytes(firmware, new byte[10000]);
            // The form's progress report goes to the console, so standard output is captured for
            // the checks made after the window is gone.
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            try
            {
                using (TestForm ui = new TestForm())
                {
                    ui.Read(F2);
                    ui.Type("textBoxFirmwareFilePath", firmware);
                    Console.SetOut(output);
                    ui.Click("buttonUpdateFirmware");
                    // Restoring right after the click keeps later output out of the capture; the
                    // finally block restores it again if the click throws.
                    Console.SetOut(console);
                    Assert.Contains("--Done - Upgrade FirmwareBS_SDK_SUCCESS", ui.Log);
                }
            }
            finally
            {
                Console.SetOut(console);
                File.Delete(firmware);
            }
            // With 4096-byte chunks the stub reports 40, 80 and 98 percent after 4096, 8192 and
            // 10000 bytes (taken times 98, divided by 10000), then 99 and 100, and only the 100
            // leads to this text.
            Assert.Contains("] 100% Done", output.ToString());
            Assert.Contains(">>>> Your device[541000001] has been upgraded.", output.ToString());
        }

        [Fact]
        public void J11_CloseButtonEndsTheProgram()
        {
            MainForm form = null;
            // The program's real entry point runs on its own STA thread, since Application.Run
            // blocks until the main form closes.
            Thread program = new Thread(() => typeof(MainForm).Assembly.EntryPoint.Invoke(null, null));
            program.SetApartmentState(ApartmentState.STA);
            program.Start();
            // Polls every 50 ms until the form exists and has a window handle, which Invoke needs.
            while (form == null || !form.IsHandleCreated)
            {
                Thread.Sleep(50);
                form = Application.OpenForms.OfType<MainForm>().FirstOrDefault();
            }
            // The click runs on the form's own thread through Invoke, because Windows Forms
            // controls must be used from the thread that created them.
            form.Invoke((Action)(() => ((Button)form.Controls.Find("btnClose", true)[0]).PerformClick()));
            // Join returns true only if the program thread ends within 10 seconds, that is, if the
            // close button ended the message loop.
            Assert.True(program.Join(10000));
        }

        [Fact]
        public void J12_MouseDownOnTheFormRaisesNothing()
        {
            using (TestForm ui = new TestForm())
            {
                // OnMouseDown is protected, so reflection calls it; an exception inside would come
                // out as a TargetInvocationException and fail the test, which has no assert of its
                // own.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(ui.Form, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) });
            }
        }

        [Fact]
        public void J13_TheLogListShowsLinesFromAnyThreadAndReplaysText()
        {
            using (TestForm ui = new TestForm())
            {
                // The UI thread keeps pumping messages with DoEvents instead of blocking in Wait,
                // so a write handed to the UI thread can run; Wait then rethrows any exception
                // from the worker.
                Task worker = Task.Run(() => Util.Logger.WriteLine("from a worker"));
                while (!worker.IsCompleted)
                    Application.DoEvents();
                worker.Wait();
                // The stream mixes a CRLF and an LF ending, and the expected log has one item per
                // line and no empty item after the final newline.
                Util.Logger.WriteStream(new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes("one\r\ntwo\n"))));
                Assert.Equal(new[] { "from a worker", "one", "two" }, ui.Log);
            }
        }
    }
}

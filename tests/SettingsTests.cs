/*
 * Drives the system-settings and own-details dialogs through their private fields and handlers by
 * reflection, then checks that Main's static data, the chart's coordinate ranges and a later
 * Settings.Load reflect what was entered. Each test instance writes to its own temporary settings
 * file, set in the constructor. Dispose deletes that file and restores the file name and Main's
 * static DevData and DetailData captured when the instance was built. Further cases cover
 * unparsable input, an unreadable file, and repeatedly opening the settings dialog with nested
 * modal dialogs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Temcurve.Tests
{
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// Captured before any test changes them, so Dispose can hand the shared static state back
        /// unchanged to later tests.
        /// </summary>
        private readonly DeviceData m_devData = Main.DevData;
        private readonly OwnDetails m_details = Main.DetailData;
        private readonly string m_fileName = Settings.FileName;

        public SettingsTests()
        {
            // A GUID name per instance keeps tests from reading each other's saved settings or the
            // real settings file.
            Settings.FileName = Path.Combine(Path.GetTempPath(), "Temcurve-test-" + Guid.NewGuid() + ".settings");
        }

        public void Dispose()
        {
            File.Delete(Settings.FileName);
            Settings.FileName = m_fileName;
            Main.DevData = m_devData;
            Main.DetailData = m_details;
        }

        /// <summary>
        /// Reads a private instance field by name; a misspelled name makes GetField return null,
        /// and the call then throws NullReferenceException.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Click(object form, string handler)
        {
            // Calls a private event handler with a null sender and empty arguments.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Builds the dialog over the current DevData and fills the four range boxes as raw text,
        /// so callers can pass unparsable values.
        /// </summary>
        private static frmSystemSettings SystemSettings(Main main, string minCurrent, string maxCurrent, string minTime, string maxTime)
        {
            frmSystemSettings dialog = new frmSystemSettings(Main.DevData);
            dialog.MainObject = main;
            Field<TextBox>(dialog, "txtMinCurrent").Text = minCurrent;
            Field<TextBox>(dialog, "txtMaxCurrent").Text = maxCurrent;
            Field<TextBox>(dialog, "txtMinTime").Text = minTime;
            Field<TextBox>(dialog, "txtMaxTime").Text = maxTime;
            return dialog;
        }

        [Fact]
        public void SystemSettingsRedrawTheChartAndSurviveARestart()
        {
            Main main = new Main();
            frmSystemSettings dialog = SystemSettings(main, "10", "10000", "0.1", "1000");
            Field<Button>(dialog, "btnMCB").BackColor = Color.Teal;
            Field<TextBox>(dialog, "txtDefVoltage").Text = "230";

            // The password dialog is modal: a timer fills it in and saves it.
            Timer timer = new Timer { Interval = 100 };
            // Runs while btnPassword_OnClick waits on the modal password dialog; stopping the
            // timer first means the dialog is filled in only once.
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                    if (form is frmPassReg)
                    {
                        timer.Stop();
                        Field<TextBox>(form, "txtNew").Text = "secret";
                        Field<TextBox>(form, "txtConfirm").Text = "secret";
                        Click(form, "btnSave_OnClick");
                        return;
                    }
            };
            timer.Start();
            // The password must be set before btnSave_OnClick for the final password assert to
            // hold.
            Click(dialog, "btnPassword_OnClick");
            Click(dialog, "btnSave_OnClick");
            main.ApplySystemSettings(dialog);

            Assert.Equal(10F, Coordinate.Current.minValue);
            Assert.Equal(10000F, Coordinate.Current.maxValue);
            Assert.Equal(0.1F, Coordinate.Time.minValue);
            Assert.Equal(1000F, Coordinate.Time.maxValue);
            // Each range end should map to the chart's left or right edge; the precision arguments
            // allow for float rounding.
            Assert.Equal(Coordinate.ClientRect.Left, Coordinate.ConvertValueToScreenPos(10F, true), 3);
            Assert.Equal(Coordinate.ClientRect.Right, Coordinate.ConvertValueToScreenPos(10000F, true), 2);

            // Resetting to defaults first means the asserted values can only come from the file
            // that Load reads.
            Main.DevData = Main.DefaultDeviceData();
            Settings.Load();
            Assert.Equal(Color.Teal.ToArgb(), Main.DevData.clrMCB.ToArgb());
            Assert.Equal(230F, Main.DevData.defVoltage);
            Assert.Equal(1000F, Main.DevData.maxTime);
            Assert.Equal("secret", Main.DevData.password);
        }

        [Fact]
        public void OwnDetailsSurviveARestart()
        {
            Main main = new Main();
            frmOwnDetails dialog = new frmOwnDetails(Main.DetailData);
            Field<TextBox>(dialog, "txtName").Text = "Acme Engineering";
            Field<CheckBox>(dialog, "chkName").Checked = true;
            Field<CheckBox>(dialog, "chkMonochrome").Checked = true;
            Click(dialog, "btnSet_OnClick");
            main.ApplyOwnDetails(dialog);

            // As above, the reset leaves the file as the only source of the asserted values.
            Main.DetailData = Main.DefaultOwnDetails();
            Settings.Load();
            Assert.Equal("Acme Engineering", Main.DetailData.name);
            Assert.True(Main.DetailData.name_show);
            Assert.True(Main.DetailData.monochrome);
        }

        [Fact]
        public void AnUnparsableRangeIsZeroAndTheChartStillDraws()
        {
            Main main = new Main();
            frmSystemSettings dialog = SystemSettings(main, "abc", "10000", "0.1", "1000");
            Click(dialog, "btnSave_OnClick");
            main.ApplySystemSettings(dialog);

            // "abc" is stored as 0, yet the coordinate range and decade must stay positive and
            // drawing the chart must not throw.
            Assert.Equal(0F, Main.DevData.minCurrent);
            Assert.True(Coordinate.Current.minValue > 0);
            Assert.True(Coordinate.Current.decade > 0);
            Ui.Chart(main).Dispose();
        }

        [Fact]
        public void ClosedSettingsDialogsCannotBringTheProgramDown()
        {
            // A message box stays owned by the dialog it was shown over; were that dialog left
            // undisposed, finalizing the box would lay out the dialog with its freed font.
            Main main = new Main();
            main.Show();
            // Each round opens the dialog from the menu, sets a one-letter password, closes any
            // message box shown, cancels, and saves; forcing collection and finalizers afterwards
            // makes a crash in a finalizer surface within the test.
            for (int i = 0; i < 10; i++)
            {
                Ui.OnShown<frmSystemSettings>(dialog =>
                {
                    Ui.OnShown<frmPassReg>(pass =>
                    {
                        Field<TextBox>(pass, "txtNew").Text = "a";
                        Ui.OnShown<Form>(box => box.Close(), box => box.GetType().Name == "MessageBoxForm");
                        Click(pass, "btnSave_OnClick");
                        Click(pass, "btnCancel_OnClick");
                    });
                    Click(dialog, "btnPassword_OnClick");
                    Click(dialog, "btnSave_OnClick");
                });
                Ui.MenuItem(main.MainMenuStrip.Items, "MENU_SYSTEMSETTINGS").PerformClick();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            // Stops timers whose form never appeared, so none acts on a later test's forms.
            Ui.StopPending();
            main.Close();
        }

        [Fact]
        public void AnUnreadableSettingsFileGivesTheDefaults()
        {
            // Changed from the default so the assert shows that Load replaced it.
            Main.DevData.defVoltage = 230F;
            // Three arbitrary bytes are not a readable settings file; Load must fall back to
            // defaults for both DevData and DetailData rather than throw.
            File.WriteAllBytes(Settings.FileName, new byte[] { 1, 2, 3 });
            Settings.Load();
            Assert.Equal(Main.DefaultDeviceData().defVoltage, Main.DevData.defVoltage);
            Assert.Equal("", Main.DetailData.name);
        }
    }
}

/*
 * Checks localisation in two ways. Selecting an entry in the settings dialog's language combo box
 * must relabel Main's tagged menu items, the settings dialog itself and dialogs created
 * afterwards. Each listed culture's resource set must also give a non-empty string for every key
 * of the neutral set. The first test changes static state in Main that every test shares, so it
 * puts the language back to English in a finally block.
 */
using System.Collections;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Xunit;

namespace Temcurve.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void ChoosingALanguageInTheSettingsRelabelsMainAndLaterDialogs()
        {
            Main main = new Main();
            // Tagged with its key, as Main.NewMenuItem makes the menu items.
            ToolStripMenuItem item = new ToolStripMenuItem("");
            item.Tag = "REPORT_TITLE";
            main.MainMenuStrip.Items.Add(item);
            frmSystemSettings settings = new frmSystemSettings(Main.DevData);
            settings.MainObject = main;
            ComboBox language = (ComboBox)settings.Controls.Find("cmbLanguage", true)[0];
            try
            {
                // Selection alone must relabel everything; the combo box reaches Main through the
                // settings dialog's MainObject.
                language.SelectedIndex = 5;
                Assert.Equal("Отчёт", item.Text);
                Assert.Equal("Системные настройки", settings.Text);
                // A dialog constructed after the change must come up in the new language by
                // itself.
                Assert.Equal("Пароль", new frmPassReg("").Text);

                language.SelectedIndex = 0;
                Assert.Equal("レポート", item.Text);
                frmPassReg dialog = new frmPassReg("");
                Assert.Equal("パスワード", dialog.Text);
                // The font that has the script is installed and used, not a fallback.
                Assert.Equal(Main.g_CurrentFontName, dialog.Font.Name);
            }
            finally
            {
                // Main.DevData is static, so the language is reset and applied to Main before the
                // forms are disposed; later tests then see English texts.
                Main.DevData.langInfo = "English";
                main.ChangeLanguageSetting();
                settings.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void EveryLanguageTranslatesEveryKey()
        {
            // tryParents is true here so the invariant culture yields the neutral resources, whose
            // keys form the full list to check.
            ResourceSet neutral = Main.ResManager.GetResourceSet(CultureInfo.InvariantCulture, true, true);
            foreach (string name in new[] { "ja", "zh-CN", "es", "it", "ru", "sv" })
            {
                // tryParents is false, so a culture without its own set gives null instead of the
                // neutral one, which would hide a missing translation.
                ResourceSet set = Main.ResManager.GetResourceSet(CultureInfo.GetCultureInfo(name), true, false);
                Assert.NotNull(set);
                foreach (DictionaryEntry entry in neutral)
                    Assert.False(string.IsNullOrEmpty(set.GetString((string)entry.Key)), name + ": " + entry.Key);
            }
        }
    }
}

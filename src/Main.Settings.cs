using System;
using System.Windows.Forms;

namespace Temcurve
{
    public partial class Main
    {
        /// <summary>
        /// The settings file is read once, before the first window takes its language from it.
        /// </summary>
        static Main()
        {
            Settings.Load();
        }

        partial void AddSettingsMenu()
        {
            ToolStripMenuItem menu = NewMenuItem("MENU_SETTINGS", null);
            menu.DropDownItems.Add(NewMenuItem("MENU_SYSTEMSETTINGS", this.mnuSystemSettings_OnClick));
            menu.DropDownItems.Add(NewMenuItem("MENU_OWNDETAILS", this.mnuOwnDetails_OnClick));
            this.menuMain.Items.Add(menu);
        }

        private void mnuSystemSettings_OnClick(object sender, EventArgs e)
        {
            using (frmSystemSettings dialog = new frmSystemSettings(DevData))
            {
                dialog.MainObject = This;
                dialog.ShowDialog(this);
                ApplySystemSettings(dialog);
            }
        }

        private void mnuOwnDetails_OnClick(object sender, EventArgs e)
        {
            using (frmOwnDetails dialog = new frmOwnDetails(DetailData))
            {
                dialog.ShowDialog(this);
                ApplyOwnDetails(dialog);
            }
        }

        /// <summary>
        /// Takes a saved settings dialog's data, keeps it in the settings file and redraws the
        /// chart with its ranges.
        /// </summary>
        public void ApplySystemSettings(frmSystemSettings dialog)
        {
            if (!dialog.SavedState)
                return;
            DevData.clone(dialog.Data);
            Settings.Save();
            LayoutChart();
            this.Invalidate();
        }

        public void ApplyOwnDetails(frmOwnDetails dialog)
        {
            if (!dialog.SavedState)
                return;
            DetailData.clone(dialog.Data);
            Settings.Save();
        }
    }
}

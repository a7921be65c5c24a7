using System;
using System.Drawing;
using System.Windows.Forms;

namespace Temcurve
{
    public partial class Main
    {
        partial void AddBreakerMenu()
        {
            ToolStripMenuItem menu = NewMenuItem("MENU_BREAKER", null);
            menu.DropDownItems.Add(NewMenuItem("MENU_BREAKER_ADD", new EventHandler(this.mnuAddBreaker_OnClick)));
            this.menuMain.Items.Add(menu);
        }

        /// <summary>
        /// Opens the add dialog; a saved entry joins the current circuit with the colour of its
        /// kind, the default voltage as its ratio, one ACB and the Ir its settings give.
        /// </summary>
        private void mnuAddBreaker_OnClick(object sender, EventArgs e)
        {
            if (m_Project.CurrentCircuit == null)
                return;
            BreakerData data;
            using (frmBreakerAdd dialog = new frmBreakerAdd())
            {
                dialog.ShowDialog(this);
                if (!dialog.SavedState)
                    return;
                data = dialog.Data;
            }

            data.color = KindColor(data);
            data.rFrom = DevData.defVoltage;
            data.rTo = DevData.defVoltage;
            data.acbCount = 1;
            Breaker.RestoreIr(ref data);
            m_Project.CurrentCircuit.Breakers.Add(data);
            m_Project.StateChanged = true;
            EnableSaveProject();
            this.Invalidate();
        }

        /// <summary>
        /// The settings colour for an entry's kind.
        /// </summary>
        private static Color KindColor(BreakerData data)
        {
            switch (data.type)
            {
                case (int)SERIES.ACB:
                    return DevData.clrElecAMCB;
                case (int)SERIES.MCCB:
                    return data.isFormulated ? DevData.clrElecAMCB : DevData.clrTherMCCB;
                case (int)SERIES.MCB:
                    return DevData.clrMCB;
                case (int)SERIES.Fuse:
                    return DevData.clrFuse;
                case (int)SERIES.Relay:
                    return DevData.clrRelay;
                default:
                    return DevData.clrGT;
            }
        }
    }
}

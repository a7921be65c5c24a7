/*
 * Builds the File and Circuit menus and manages the project's life cycle around the shared
 * m_Project and m_strFileName. New, Open and Save all end in ProjectReplaced, which records the
 * file name, sets the window title and redraws. Edits to the details or the circuits end in
 * ProjectChanged, which marks the project as changed. UpdateSaveState ties the Save item to that
 * changed flag, so every path that touches StateChanged calls it afterwards. The Circuit menu is
 * rebuilt each time it opens, so it lists the project's circuits as they are at that moment.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Temcurve
{
    /// <summary>
    /// The File and Circuit menus: new, open, save and save as a project, its title and details,
    /// its circuits and which one the chart shows.
    /// </summary>
    public partial class Main
    {
        /// <summary>
        /// Kept so UpdateSaveState can enable or disable Save after the menus are built.
        /// </summary>
        private ToolStripMenuItem menuSave;
        /// <summary>
        /// Kept so its drop-down can be rebuilt on each opening; item 0 is the Add item created
        /// below and is never removed.
        /// </summary>
        private ToolStripMenuItem menuCircuit;
        /// <summary>
        /// The file the project was opened from or last saved to, null for a new project.
        /// </summary>
        private string m_strFileName;

        partial void AddProjectMenu()
        {
            // menuSave has to exist before the UpdateSaveState call at the end of this method,
            // which sets its Enabled flag.
            this.menuSave = NewMenuItem("MENU_SAVE", this.menuSave_OnClick);
            ToolStripMenuItem menuFile = NewMenuItem("MENU_FILE", null);
            menuFile.DropDownItems.AddRange(new ToolStripItem[] {
                NewMenuItem("MENU_NEW", this.menuNew_OnClick),
                NewMenuItem("MENU_OPEN", this.menuOpen_OnClick),
                this.menuSave,
                NewMenuItem("MENU_SAVEAS", this.menuSaveAs_OnClick),
                new ToolStripSeparator(),
                NewMenuItem("MENU_PROJECT_DETAILS", this.menuProjectDetails_OnClick),
                new ToolStripSeparator(),
                NewMenuItem("MENU_EXIT", this.menuExit_OnClick) });
            // The same resource text is the prefix of new circuit names in menuCircuitAdd_OnClick.
            this.menuCircuit = NewMenuItem("REPORT_CIRCUIT", null);
            this.menuCircuit.DropDownOpening += new EventHandler(this.menuCircuit_OnDropDownOpening);
            this.menuCircuit.DropDownItems.Add(NewMenuItem("MENU_CIRCUIT_ADD", this.menuCircuitAdd_OnClick));
            this.menuMain.Items.Add(menuFile);
            this.menuMain.Items.Add(this.menuCircuit);
            UpdateSaveState();
        }

        partial void UpdateSaveState()
        {
            // Save is clickable only while there are unsaved changes; Save As stays enabled.
            this.menuSave.Enabled = m_Project.StateChanged;
        }

        /// <summary>
        /// Replaces the open project with the one in the file. A file that cannot be read leaves
        /// the open project as it was and tells the user.
        /// </summary>
        public bool OpenProject(string fileName)
        {
            // m_Project is assigned only after Load has returned, so any exception it throws
            // leaves the old project and its file name in place.
            try
            {
                m_Project = ProjectFile.Load(fileName);
            }
            catch (Exception ex)
            {
                LogUtils.Error(ex);
                MessageBox.Show(ResManager.GetString("MB_PROJECT_OPEN_FAILED") + Environment.NewLine + fileName);
                return false;
            }
            // ProjectReplaced keeps StateChanged as the loaded project has it; it only updates the
            // name, the title and the Save item.
            ProjectReplaced(fileName);
            return true;
        }

        /// <summary>
        /// Writes the project to the file and clears its changed state.
        /// </summary>
        public bool SaveProject(string fileName)
        {
            try
            {
                ProjectFile.Save(m_Project, fileName);
            }
            catch (Exception ex)
            {
                LogUtils.Error(ex);
                MessageBox.Show(ResManager.GetString("MB_PROJECT_SAVE_FAILED") + Environment.NewLine + fileName);
                return false;
            }
            // Cleared before ProjectReplaced so that its UpdateSaveState disables Save; on failure
            // the flag and the file name stay as they were.
            m_Project.StateChanged = false;
            ProjectReplaced(fileName);
            return true;
        }

        /// <summary>
        /// Makes a circuit the current one and shows its chart.
        /// </summary>
        public void SelectCircuit(Circuit circuit)
        {
            // Choosing the circuit already shown does nothing, so it does not mark the project as
            // changed.
            if (m_Project.CurrentCircuit == circuit)
                return;
            m_Project.CurrentCircuit = circuit;
            ProjectChanged();
        }

        private void ProjectReplaced(string fileName)
        {
            this.m_strFileName = fileName;
            // A new project (null file name) shows only the bare title; otherwise the file name
            // without its folder is appended.
            this.Text = "Temcurve Lite" + (fileName == null ? "" : " - " + Path.GetFileName(fileName));
            UpdateSaveState();
            this.Invalidate();
        }

        private void ProjectChanged()
        {
            // Any edit marks the project as changed, which enables Save, and redraws the chart.
            m_Project.StateChanged = true;
            UpdateSaveState();
            this.Invalidate();
        }

        private void menuNew_OnClick(object sender, EventArgs e)
        {
            // A fresh project with a null file name, so the next Save goes through Save As.
            m_Project = new Project();
            ProjectReplaced(null);
        }

        private void menuOpen_OnClick(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = ResManager.GetString("PROJECT_FILE_FILTER");
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    OpenProject(dialog.FileName);
            }
        }

        private void menuSave_OnClick(object sender, EventArgs e)
        {
            // With no file yet, Save falls back to Save As and its file dialog.
            if (this.m_strFileName == null)
                menuSaveAs_OnClick(sender, e);
            else
                SaveProject(this.m_strFileName);
        }

        private void menuSaveAs_OnClick(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = ResManager.GetString("PROJECT_FILE_FILTER");
                dialog.FileName = this.m_strFileName;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    SaveProject(dialog.FileName);
            }
        }

        private void menuExit_OnClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void menuProjectDetails_OnClick(object sender, EventArgs e)
        {
            // Labels and values are passed in the same order, and Values is read back by that
            // index: 0 is the title, 1 to 4 are the four detail lines. The three empty labels
            // leave details2 to details4 without a caption.
            ProjectData data = m_Project.Data;
            using (frmProjectDetails dialog = new frmProjectDetails("MENU_PROJECT_DETAILS",
                new string[] { "PROJECT_TITLE", "OWNDETAILS_DETAILS", "", "", "" },
                new string[] { data.title, data.details1, data.details2, data.details3, data.details4 }))
            {
                dialog.ShowDialog(this);
                if (!dialog.SavedState)
                    return;
                data.title = dialog.Values[0];
                data.details1 = dialog.Values[1];
                data.details2 = dialog.Values[2];
                data.details3 = dialog.Values[3];
                data.details4 = dialog.Values[4];
            }
            // Reached only when the dialog was saved, because Cancel returns from inside the using
            // block.
            ProjectChanged();
        }

        private void menuCircuitAdd_OnClick(object sender, EventArgs e)
        {
            // Proposes the resource text plus the next number: with two circuits the default name
            // ends in 3. The user can change it in the dialog.
            string name = ResManager.GetString("REPORT_CIRCUIT") + " " + (m_Project.Circuits.Count + 1);
            using (frmProjectDetails dialog = new frmProjectDetails("MENU_CIRCUIT_ADD",
                new string[] { "CIRCUIT_NAME" }, new string[] { name }))
            {
                dialog.ShowDialog(this);
                if (!dialog.SavedState)
                    return;
                name = dialog.Values[0];
            }
            Circuit circuit = new Circuit(name);
            m_Project.Circuits.Add(circuit);
            // The new circuit becomes the one the chart shows.
            m_Project.CurrentCircuit = circuit;
            ProjectChanged();
        }

        /// <summary>
        /// Lists the circuits below "Add circuit", the current one checked.
        /// </summary>
        private void menuCircuit_OnDropDownOpening(object sender, EventArgs e)
        {
            // Removes everything after item 0, the Add item, before listing the circuits anew.
            while (this.menuCircuit.DropDownItems.Count > 1)
                this.menuCircuit.DropDownItems.RemoveAt(1);
            this.menuCircuit.DropDownItems.Add(new ToolStripSeparator());
            foreach (Circuit circuit in m_Project.Circuits)
            {
                // Each menu item's handler captures its own circuit through this local.
                Circuit item = circuit;
                ToolStripMenuItem menu = new ToolStripMenuItem(circuit.Name, null, (s, a) => SelectCircuit(item));
                // Only the item whose circuit equals the current one is checked.
                menu.Checked = circuit == m_Project.CurrentCircuit;
                this.menuCircuit.DropDownItems.Add(menu);
            }
        }
    }
}

/*
 * Checks saving and opening projects. A sample project with two circuits is saved through Main and
 * opened in a fresh Main. It is then compared by header texts, circuit names, the bytes that
 * Breaker.Save writes for each circuit, and PNG charts of each circuit picked through the Circuit
 * menu. Another test sets every scalar field to its own value and requires Load followed by Save
 * to reproduce the bytes. A third test checks that a truncated file leaves the open project in
 * place. Main.m_Project is static and shared, so each test assigns it before creating Main.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Temcurve.Tests
{
    public class ProjectTests
    {
        /// <summary>
        /// The first circuit holds four entries of different kinds and the second holds one OCR2
        /// entry. The second circuit is left current, so opening can be checked to restore which
        /// circuit was current.
        /// </summary>
        private static Project SampleProject()
        {
            Project project = new Project();
            project.Data.title = "Plant A";
            project.Data.details1 = "Board 1"; project.Data.details2 = "Rev 2";
            project.Data.details3 = "Checked"; project.Data.details4 = "2024";
            Breaker breakers = project.CurrentCircuit.Breakers;
            breakers.Add(Samples.Acb());
            breakers.Add(Samples.Mccb14());
            breakers.Add(Samples.Relay());
            breakers.Add(Samples.Mcb());
            Circuit second = new Circuit("Feeder 2");
            second.Breakers.Add(Samples.Ocr2());
            project.Circuits.Add(second);
            project.CurrentCircuit = second;
            return project;
        }

        /// <summary>
        /// Serialises a breaker list with its own Save, giving one byte image that compares whole
        /// lists at once.
        /// </summary>
        private static byte[] Bytes(Breaker breakers)
        {
            MemoryStream stream = new MemoryStream();
            breakers.Save(new BinaryWriter(stream));
            return stream.ToArray();
        }

        /// <summary>
        /// Each circuit's chart, as Main draws it after choosing the circuit in the Circuit menu.
        /// </summary>
        private static byte[][] Charts(Main main)
        {
            // Items[1] is the Circuit menu; its circuit entries start at drop-down index 2, one
            // per circuit in list order.
            ToolStripMenuItem menuCircuit = (ToolStripMenuItem)main.MainMenuStrip.Items[1];
            Circuit current = Main.m_Project.CurrentCircuit;
            byte[][] charts = new byte[Main.m_Project.Circuits.Count][];
            for (int i = 0; i < charts.Length; i++)
            {
                menuCircuit.ShowDropDown();
                menuCircuit.DropDownItems[2 + i].PerformClick();
                // Confirms that the click switched the current circuit before the chart is drawn.
                Assert.Same(Main.m_Project.Circuits[i], Main.m_Project.CurrentCircuit);
                using (Bitmap bmp = Ui.Chart(main))
                using (MemoryStream stream = new MemoryStream())
                {
                    bmp.Save(stream, ImageFormat.Png);
                    charts[i] = stream.ToArray();
                }
                menuCircuit.HideDropDown();
            }
            // The previously current circuit is restored, so Charts leaves the project as it found
            // it.
            Main.m_Project.CurrentCircuit = current;
            return charts;
        }

        /// <summary>
        /// Finds the Save command in the first menu by its resource-key tag; returns null if no
        /// item carries that tag.
        /// </summary>
        private static ToolStripItem SaveItem(Main main)
        {
            foreach (ToolStripItem item in ((ToolStripMenuItem)main.MainMenuStrip.Items[0]).DropDownItems)
                if ((item.Tag as string) == "MENU_SAVE")
                    return item;
            return null;
        }

        [Fact]
        public void SavedProjectOpensInNewMainWithSameEntriesAndCharts()
        {
            string file = Path.GetTempFileName();
            Main.m_Project = SampleProject();
            byte[][] before;
            using (Main main = new Main())
            {
                before = Charts(main);
                // Marking the project changed and calling EnableSaveProject must enable Save; a
                // successful save must disable it again.
                Main.m_Project.StateChanged = true;
                Main.EnableSaveProject();
                Assert.True(SaveItem(main).Enabled);
                Assert.True(main.SaveProject(file));
                Assert.False(SaveItem(main).Enabled);
            }
            // The saved project is kept for comparison while the next Main starts from an empty
            // one.
            Project saved = Main.m_Project;
            Main.m_Project = new Project();
            using (Main main = new Main())
            {
                Assert.True(main.OpenProject(file));
                Project opened = Main.m_Project;
                // OpenProject must replace the static project with a newly read object.
                Assert.NotSame(saved, opened);
                Assert.Equal("Plant A|Board 1|Rev 2|Checked|2024", string.Join("|", opened.Data.title,
                    opened.Data.details1, opened.Data.details2, opened.Data.details3, opened.Data.details4));
                Assert.Equal(2, opened.Circuits.Count);
                // The second circuit, which was current when saved, must be current again after
                // opening.
                Assert.Same(opened.Circuits[1], opened.CurrentCircuit);
                for (int i = 0; i < 2; i++)
                {
                    Assert.Equal(saved.Circuits[i].Name, opened.Circuits[i].Name);
                    // Equal bytes from each circuit's Save compare every stored breaker field at
                    // once.
                    Assert.Equal(Bytes(saved.Circuits[i].Breakers), Bytes(opened.Circuits[i].Breakers));
                }
                // The OCR2 rows are kept under the count the OCR2 forms use.
                Assert.Equal(1000F, opened.CurrentCircuit.Breakers.Datas[0].data2.OCR2Hito[2]);
                byte[][] after = Charts(main);
                // Equal PNG bytes mean each chart is drawn pixel for pixel the same before and
                // after.
                Assert.Equal(before[0], after[0]);
                Assert.Equal(before[1], after[1]);
            }
            File.Delete(file);
        }

        /// <summary>
        /// Every scalar of the entry and its data1/data2 blocks set to a value of its own, so a
        /// reader that puts a value in the wrong field fails to write the same bytes back.
        /// </summary>
        [Fact]
        public void ReaderPutsEachSavedValueBackInItsOwnField()
        {
            Breaker breakers = new Breaker();
            // Values count up from 1.5, so each field gets its own value. A bool takes the parity
            // of the value's integer part: at 2.5 it gets 2 & 1 = 0, so false.
            float value = 1.5F;
            foreach (BreakerData sample in new[] { Samples.Mccb14(), Samples.Ocr2() })
            {
                // Writes go through the boxed object, and each block is written back after
                // changing. This keeps the changes even where the types are value types.
                object boxed = sample;
                foreach (string block in new[] { null, "data1", "data2" })
                {
                    FieldInfo blockField = block == null ? null : typeof(BreakerData).GetField(block);
                    object target = block == null ? boxed : blockField.GetValue(boxed);
                    foreach (FieldInfo field in target.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    {
                        if (field.FieldType == typeof(float))
                            field.SetValue(target, value++);
                        else if (field.FieldType == typeof(bool))
                            field.SetValue(target, ((int)value++ & 1) == 1);
                        else if (field.FieldType == typeof(int) && !field.Name.Contains("Count") && !field.Name.Contains("type"))
                            field.SetValue(target, (int)value++);
                    }
                    if (block != null)
                        blockField.SetValue(boxed, target);
                }
                breakers.Add((BreakerData)boxed);
            }
            byte[] saved = Bytes(breakers);
            Breaker loaded = new Breaker();
            // Reading the saved bytes and saving again must give the same bytes; a value read into
            // the wrong field would change them.
            loaded.Load(new BinaryReader(new MemoryStream(saved)));
            Assert.Equal(saved, Bytes(loaded));
        }

        [Fact]
        public void UnreadableFileLeavesOpenProjectAsItWas()
        {
            string file = Path.GetTempFileName();
            Main.m_Project = SampleProject();
            // The file is saved directly, then cut to half its length so that reading fails
            // partway through.
            ProjectFile.Save(Main.m_Project, file);
            using (FileStream stream = File.OpenWrite(file))
                stream.SetLength(stream.Length / 2);
            Project open = Main.m_Project;
            using (Main main = new Main())
            {
                // Closes the message box that tells the user.
                bool told = false;
                // The handler records the message box and closes it, so OpenProject can return its
                // result.
                Ui.OnShown<Form>(box => { told = true; box.Close(); }, f => f.GetType().Name == "MessageBoxForm");
                Assert.False(main.OpenProject(file));
                Ui.StopPending();
                Assert.True(told);
            }
            // After the failed open, the very same project object stays current with both of its
            // circuits.
            Assert.Same(open, Main.m_Project);
            Assert.Equal(2, open.Circuits.Count);
            File.Delete(file);
        }
    }
}

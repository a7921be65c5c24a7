/*
 * Writes and reads a project as one binary stream: five detail strings, the circuit count, each
 * circuit's name followed by its breakers as Breakers.Save writes them, and last the current
 * circuit's index. Load reads the same fields in the same order, so the two methods must change
 * together.
 */
using System;
using System.IO;

namespace Temcurve
{
    /// <summary>
    /// The project file: the title and details, then each circuit's name and entries, then the
    /// index of the current circuit.
    /// </summary>
    public static class ProjectFile
    {
        public static void Save(Project project, string fileName)
        {
            using (BinaryWriter binWriter = new BinaryWriter(File.Create(fileName)))
            {
                binWriter.Write(project.Data.title);
                binWriter.Write(project.Data.details1);
                binWriter.Write(project.Data.details2);
                binWriter.Write(project.Data.details3);
                binWriter.Write(project.Data.details4);
                // The count tells Load how many name-and-breakers blocks follow.
                binWriter.Write(project.Circuits.Count);
                foreach (Circuit circuit in project.Circuits)
                {
                    binWriter.Write(circuit.Name);
                    circuit.Breakers.Save(binWriter);
                }
                // IndexOf gives the position Load uses to look up the current circuit again.
                binWriter.Write(project.Circuits.IndexOf(project.CurrentCircuit));
            }
        }

        /// <summary>
        /// Reads a project saved by Save; throws when the file cannot be read as one.
        /// </summary>
        public static Project Load(string fileName)
        {
            using (BinaryReader binReader = new BinaryReader(File.OpenRead(fileName)))
            {
                Project project = new Project();
                // The list is emptied so the project holds only the circuits read from the file.
                project.Circuits.Clear();
                project.Data.title = binReader.ReadString();
                project.Data.details1 = binReader.ReadString();
                project.Data.details2 = binReader.ReadString();
                project.Data.details3 = binReader.ReadString();
                project.Data.details4 = binReader.ReadString();
                int count = binReader.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    Circuit circuit = new Circuit(binReader.ReadString());
                    circuit.Breakers.Load(binReader);
                    project.Circuits.Add(circuit);
                }
                // An index outside the list makes the indexer throw, which fails the load like any
                // other read error.
                project.CurrentCircuit = project.Circuits[binReader.ReadInt32()];
                // Bytes left after the index mean the file is not one Save wrote, so it is
                // rejected; a file cut short fails earlier with EndOfStreamException.
                if (binReader.BaseStream.Position != binReader.BaseStream.Length)
                    throw new InvalidDataException(fileName);
                return project;
            }
        }
    }
}

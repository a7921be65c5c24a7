/*
 * Persists the device settings and own details held in Main.DevData and Main.DetailData in one
 * binary file in the program's base directory. Load starts from the defaults and replaces both
 * only after every field has been read, so a missing, short or unreadable file leaves the
 * defaults. Save writes the same fields in the same order. Both methods log errors rather than
 * throw, so a failed read or write does not stop the program. Any new field must go at the same
 * place in both methods.
 */
using System;
using System.IO;

namespace Temcurve
{
    /// <summary>
    /// Keeps Main.DevData and Main.DetailData between runs in one binary file beside the program.
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// Public and static; the path is the application's base directory, the folder that holds
        /// the program.
        /// </summary>
        public static string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temcurve.settings");

        /// <summary>
        /// Reads both structures; a missing or unreadable file gives the defaults.
        /// </summary>
        public static void Load()
        {
            // The defaults are set first, so any early return or caught exception below leaves
            // them in place.
            Main.DevData = Main.DefaultDeviceData();
            Main.DetailData = Main.DefaultOwnDetails();
            if (!File.Exists(FileName))
                return;
            try
            {
                using (BinaryReader binReader = new BinaryReader(File.OpenRead(FileName)))
                {
                    // Fields go into fresh objects and reach Main only at the end, so a file that
                    // fails part way never leaves a mix of read values and defaults.
                    DeviceData dev = new DeviceData();
                    // Colours go through Main.LoadColor, which must read exactly what
                    // Main.SaveColor writes, or every later field is read out of step.
                    dev.clrElecAMCB = Main.LoadColor(binReader);
                    dev.clrTherMCCB = Main.LoadColor(binReader);
                    dev.clrMCB = Main.LoadColor(binReader);
                    dev.clrRelay = Main.LoadColor(binReader);
                    dev.clrFuse = Main.LoadColor(binReader);
                    dev.clrGT = Main.LoadColor(binReader);
                    dev.defVoltage = binReader.ReadSingle();
                    dev.curDecade = binReader.ReadSingle();
                    dev.timeDecade = binReader.ReadSingle();
                    dev.minCurrent = binReader.ReadSingle();
                    dev.maxCurrent = binReader.ReadSingle();
                    dev.minTime = binReader.ReadSingle();
                    dev.maxTime = binReader.ReadSingle();
                    // Strings are length-prefixed, as BinaryWriter.Write(string) stores them.
                    dev.langInfo = binReader.ReadString();
                    dev.password = binReader.ReadString();

                    OwnDetails own = new OwnDetails();
                    own.name = binReader.ReadString();
                    own.addr = binReader.ReadString();
                    own.suburl = binReader.ReadString();
                    own.postcode = binReader.ReadString();
                    own.city = binReader.ReadString();
                    own.state = binReader.ReadString();
                    own.country = binReader.ReadString();
                    own.telephone = binReader.ReadString();
                    own.ce = binReader.ReadString();
                    own.fax = binReader.ReadString();
                    own.email = binReader.ReadString();
                    own.name_show = binReader.ReadBoolean();
                    own.addr_show = binReader.ReadBoolean();
                    own.suburl_show = binReader.ReadBoolean();
                    own.postcode_show = binReader.ReadBoolean();
                    own.city_show = binReader.ReadBoolean();
                    own.state_show = binReader.ReadBoolean();
                    own.country_show = binReader.ReadBoolean();
                    own.telephone_show = binReader.ReadBoolean();
                    own.ce_show = binReader.ReadBoolean();
                    own.fax_show = binReader.ReadBoolean();
                    own.email_show = binReader.ReadBoolean();
                    // The one Int32 among the strings and booleans; reading it with another width
                    // would shift every later field.
                    own.alsatroLogo = binReader.ReadInt32();
                    own.userLogoShow = binReader.ReadBoolean();
                    own.userLogoFile = binReader.ReadString();
                    own.landscape = binReader.ReadBoolean();
                    own.monochrome = binReader.ReadBoolean();
                    own.separateGFT = binReader.ReadBoolean();

                    // Both are replaced together, only after the last field has been read.
                    Main.DevData = dev;
                    Main.DetailData = own;
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged and the defaults stay; the user sees no message. A file
                // that ends before a field added later lands here.
                LogUtils.Error(ex);
            }
        }

        /// <summary>
        /// Writes both structures, in the order Load reads them.
        /// </summary>
        public static void Save()
        {
            try
            {
                // File.Create replaces any existing file, so the whole file is rewritten each
                // time.
                using (BinaryWriter binWriter = new BinaryWriter(File.Create(FileName)))
                {
                    // The order below mirrors Load field by field; swapping two fields of the same
                    // type would not throw but would load each into the other's place.
                    DeviceData dev = Main.DevData;
                    Main.SaveColor(dev.clrElecAMCB, binWriter);
                    Main.SaveColor(dev.clrTherMCCB, binWriter);
                    Main.SaveColor(dev.clrMCB, binWriter);
                    Main.SaveColor(dev.clrRelay, binWriter);
                    Main.SaveColor(dev.clrFuse, binWriter);
                    Main.SaveColor(dev.clrGT, binWriter);
                    binWriter.Write(dev.defVoltage);
                    binWriter.Write(dev.curDecade);
                    binWriter.Write(dev.timeDecade);
                    binWriter.Write(dev.minCurrent);
                    binWriter.Write(dev.maxCurrent);
                    binWriter.Write(dev.minTime);
                    binWriter.Write(dev.maxTime);
                    binWriter.Write(dev.langInfo);
                    binWriter.Write(dev.password);

                    OwnDetails own = Main.DetailData;
                    binWriter.Write(own.name);
                    binWriter.Write(own.addr);
                    binWriter.Write(own.suburl);
                    binWriter.Write(own.postcode);
                    binWriter.Write(own.city);
                    binWriter.Write(own.state);
                    binWriter.Write(own.country);
                    binWriter.Write(own.telephone);
                    binWriter.Write(own.ce);
                    binWriter.Write(own.fax);
                    binWriter.Write(own.email);
                    binWriter.Write(own.name_show);
                    binWriter.Write(own.addr_show);
                    binWriter.Write(own.suburl_show);
                    binWriter.Write(own.postcode_show);
                    binWriter.Write(own.city_show);
                    binWriter.Write(own.state_show);
                    binWriter.Write(own.country_show);
                    binWriter.Write(own.telephone_show);
                    binWriter.Write(own.ce_show);
                    binWriter.Write(own.fax_show);
                    binWriter.Write(own.email_show);
                    binWriter.Write(own.alsatroLogo);
                    binWriter.Write(own.userLogoShow);
                    binWriter.Write(own.userLogoFile);
                    binWriter.Write(own.landscape);
                    binWriter.Write(own.monochrome);
                    binWriter.Write(own.separateGFT);
                }
            }
            catch (Exception ex)
            {
                // Logged only; callers such as ApplySystemSettings carry on and use the new values
                // for this run.
                LogUtils.Error(ex);
            }
        }
    }
}

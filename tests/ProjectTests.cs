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
        private static byte[] Bytes(Breaker breakers)
        {
            MemoryStream stream = new MemoryStream();
            breakers.Save(new BinaryWriter(stream));
            return stream.ToArray();
        }

        /// <summary>
        /// Every scalar of the entry and its data1/data2 blocks set to a value of its own, so a
        /// reader that puts a value in the wrong field fails to write the same bytes back.
        /// </summary>
        [Fact]
        public void ReaderPutsEachSavedValueBackInItsOwnField()
        {
            Breaker breakers = new Breaker();
            float value = 1.5F;
            foreach (BreakerData sample in new[] { Samples.Mccb14(), Samples.Ocr2() })
            {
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
            loaded.Load(new BinaryReader(new MemoryStream(saved)));
            Assert.Equal(saved, Bytes(loaded));
        }
    }
}

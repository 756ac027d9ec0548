/*
 * Drives FormHide through reflection on its private fields and checks the static
 * PaletteTable.Palettes array that it edits. That array is shared by every test, so each test sets
 * all ticks first, and the tests that write the list file delete it in finally.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Palettes;
using HidePoi;
using Xunit;

namespace HidePoi.Tests
{
    public class FormHideTests
    {
        /// <summary>
        /// Taken from the form's own private static field, so the tests write and delete the same
        /// file that the form uses.
        /// </summary>
        private static readonly string ListPath = (string)typeof(FormHide)
            .GetField("path_hidinglist", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        /// <summary>
        /// Reads a private instance field such as a control; a wrong name makes GetField return
        /// null, and GetValue then throws.
        /// </summary>
        private static T Field<T>(FormHide form, string name)
        {
            return (T)typeof(FormHide).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void SetAll(bool check)
        {
            foreach (PaletteInfo info in PaletteTable.Palettes)
            {
                info.check = check;
            }
        }

        /// <summary>
        /// Show raises the form's Load event, which constructing the form alone does not.
        /// </summary>
        private static FormHide Open()
        {
            var form = new FormHide();
            form.Show();
            return form;
        }

        [Fact]
        public void Opening_UnticksTheListedCodesAndReadsTheMarker()
        {
            SetAll(true);
            File.WriteAllLines(ListPath, new[] { "1A", "", "not hex", "7FF", "FFFFF" });
            try
            {
                using (FormHide form = Open())
                {
                    Assert.Equal(new[] { 0x1A }, PaletteTable.Palettes.Where(p => !p.check).Select(p => p.CodeValue));
                    // The box is expected ticked while the list file exists.
                    Assert.True(Field<CheckBox>(form, "checkBox1").Checked);
                    Assert.Equal(PaletteTable.Palettes.Length, Field<DataGridView>(form, "dataGridView1").Rows.Count);
                }
            }
            finally
            {
                File.Delete(ListPath);
            }

            // The file is gone now, yet 0x1A stays unticked because the static table keeps the
            // first form's changes; only the box clears.
            using (FormHide form = Open())
            {
                Assert.False(PaletteTable.Palettes[PaletteTable.IndexOfCode(PaletteTable.Palettes, 0x1A)].check);
                Assert.Equal(PaletteTable.Palettes.Length - 1, PaletteTable.Palettes.Count(p => p.check));
                Assert.False(Field<CheckBox>(form, "checkBox1").Checked);
            }
        }

        [Fact]
        public void AllCheckAndAllUncheck_SetEveryTick()
        {
            SetAll(false);
            // One entry ticked and the rest unticked, so All Check starts from a mixed table.
            PaletteTable.Palettes[0].check = true;
            using (FormHide form = Open())
            {
                Field<Button>(form, "b_AllCheck").PerformClick();
                Assert.All(PaletteTable.Palettes, p => Assert.True(p.check));
                Field<Button>(form, "b_AllUncheck").PerformClick();
                Assert.All(PaletteTable.Palettes, p => Assert.False(p.check));
            }
        }

        [Fact]
        public void Default_UnticksOnlyTheDefaultCodesAndKeepsTheCheckBox()
        {
            SetAll(false);
            using (FormHide form = Open())
            {
                Field<CheckBox>(form, "checkBox1").Checked = true;
                Field<Button>(form, "b_default").PerformClick();
                // With 0x1A and 0x2F in DefaultCodes, six entries end ticked and those two end
                // unticked.
                Assert.All(PaletteTable.Palettes, p => Assert.Equal(!PaletteTable.DefaultCodes.Contains(p.CodeValue), p.check));
                Assert.True(Field<CheckBox>(form, "checkBox1").Checked);
            }
        }

        [Fact]
        public void Ok_WritesTheUntickedCodesAndTheMarker()
        {
            SetAll(true);
            // Unticks codes 0x02 and 0x1A, the entries that the list should hold.
            PaletteTable.Palettes[1].check = false;
            PaletteTable.Palettes[5].check = false;
            try
            {
                using (FormHide form = Open())
                using (var closer = new Timer { Interval = 200 })
                {
                    Field<CheckBox>(form, "checkBox1").Checked = true;
                    // OK shows a modal message; the timer closes it so that the click returns.
                    closer.Tick += (sender, e) =>
                    {
                        // ToArray takes a snapshot first, since closing a form changes OpenForms
                        // while it is being enumerated.
                        foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray())
                        {
                            open.Close();
                        }
                    };
                    closer.Start();
                    Field<Button>(form, "b_ok").PerformClick();
                }

                // Two unticked codes plus one line for the ticked box.
                Assert.Equal(3, File.ReadAllLines(ListPath).Length);
            }
            finally
            {
                File.Delete(ListPath);
            }
        }
    }
}

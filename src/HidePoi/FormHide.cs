/*
 * Shows a dialog where each entry of PaletteTable.Palettes can be ticked or unticked, and saves
 * the unticked ones as hex codes, one per line, in a text file beside the executable. On Load the
 * file is read: each listed code unticks the matching palette, and the code 0xFFFFF ticks
 * checkBox1 instead. The palette array is then bound to the grid. The buttons tick all, untick
 * all, or restore the set given by PaletteTable.DefaultCodes, changing the shared array directly
 * and then repainting the grid. OK writes the unticked codes, plus the checkBox1 marker, back to
 * the same file and replaces its contents.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using App.Palettes;

namespace HidePoi
{
    public class FormHide : Form
    {
        private IContainer components;
        private DataGridView dataGridView1;
        private Button b_AllCheck;
        private Button b_AllUncheck;
        private Button b_default;
        private Button b_ok;
        private CheckBox checkBox1;
        private DataGridViewCheckBoxColumn check;
        private DataGridViewTextBoxColumn name;
        private DataGridViewTextBoxColumn index;

        /// <summary>
        /// The Load handler is wired up here, so the file is not read until the form is first
        /// shown.
        /// </summary>
        public FormHide()
        {
            InitializeMyComponent();
        }

        /// <summary>
        /// Both paths are static and computed once per process; the list file sits in the same
        /// folder as the executing assembly.
        /// </summary>
        private static string path_exedir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        private static string path_hidinglist = Path.Combine(path_exedir, Strings.ak(560));

        /// <summary>
        /// Disposes the container only when called from Dispose(), not from a finalizer, and then
        /// lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeMyComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.b_AllCheck = new Button();
            this.b_AllUncheck = new Button();
            this.b_default = new Button();
            this.b_ok = new Button();
            this.checkBox1 = new CheckBox();
            this.check = new DataGridViewCheckBoxColumn();
            this.name = new DataGridViewTextBoxColumn();
            this.index = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            // Layout stays suspended while the controls are set up, and it resumes at the end of
            // the method, so the anchors and sizes are applied in one pass.
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | (AnchorStyles.Left | AnchorStyles.Right))));
            // The three columns are bound by their DataPropertyName values to members of each
            // element of the array assigned as DataSource in FormHide_Load.
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.check, this.name, this.index });
            this.dataGridView1.Location = new Point(0, 1);
            this.dataGridView1.Name = Strings.ak(8);
            this.dataGridView1.Size = new Size(486, 325);
            this.dataGridView1.TabIndex = 1;
            // 
            // b_AllCheck
            // 
            this.b_AllCheck.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            // The buttons and the checkbox are anchored to the bottom, so they stay under the
            // grid, which stretches on all four sides, when the form is resized.
            this.b_AllCheck.Location = new Point(0, 332);
            this.b_AllCheck.Name = Strings.ak(29);
            this.b_AllCheck.Size = new Size(130, 23);
            this.b_AllCheck.TabIndex = 2;
            this.b_AllCheck.Text = Strings.ak(50);
            this.b_AllCheck.UseVisualStyleBackColor = true;
            this.b_AllCheck.Click += new EventHandler(b_AllCheck_Click);
            // 
            // b_AllUncheck
            // 
            this.b_AllUncheck.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.b_AllUncheck.Location = new Point(0, 361);
            this.b_AllUncheck.Name = Strings.ak(75);
            this.b_AllUncheck.Size = new Size(130, 23);
            this.b_AllUncheck.TabIndex = 3;
            this.b_AllUncheck.Text = Strings.ak(100);
            this.b_AllUncheck.UseVisualStyleBackColor = true;
            this.b_AllUncheck.Click += new EventHandler(b_AllUncheck_Click);
            // 
            // b_default
            // 
            this.b_default.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.b_default.Location = new Point(136, 332);
            this.b_default.Name = Strings.ak(139);
            this.b_default.Size = new Size(130, 23);
            this.b_default.TabIndex = 4;
            this.b_default.Text = Strings.ak(160);
            this.b_default.UseVisualStyleBackColor = true;
            this.b_default.Click += new EventHandler(b_default_Click);
            // 
            // b_ok
            // 
            this.b_ok.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.b_ok.Location = new Point(356, 332);
            this.b_ok.Name = Strings.ak(187);
            this.b_ok.Size = new Size(130, 23);
            this.b_ok.TabIndex = 5;
            this.b_ok.Text = Strings.ak(198);
            this.b_ok.UseVisualStyleBackColor = true;
            this.b_ok.Click += new EventHandler(b_ok_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(136, 365);
            this.checkBox1.Name = Strings.ak(217);
            this.checkBox1.Size = new Size(162, 17);
            this.checkBox1.TabIndex = 6;
            this.checkBox1.Text = Strings.ak(234);
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // check
            // 
            this.check.DataPropertyName = Strings.ak(281);
            // The checkbox cell converts between ticked and unticked using these True/False
            // values, and the column is frozen so it stays visible when the grid scrolls sideways.
            this.check.FalseValue = Strings.ak(292);
            this.check.Frozen = true;
            this.check.HeaderText = Strings.ak(303);
            this.check.IndeterminateValue = "";
            this.check.Name = Strings.ak(324);
            this.check.Resizable = DataGridViewTriState.False;
            this.check.TrueValue = Strings.ak(337);
            this.check.Width = 75;
            // 
            // name
            // 
            this.name.DataPropertyName = Strings.ak(346);
            // Centres the read-only name column; sorting is turned off there.
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.name.DefaultCellStyle = dataGridViewCellStyle1;
            this.name.Frozen = true;
            this.name.HeaderText = Strings.ak(355);
            this.name.Name = Strings.ak(362);
            this.name.ReadOnly = true;
            this.name.Resizable = DataGridViewTriState.False;
            this.name.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.name.Width = 70;
            // 
            // index
            // 
            this.index.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // This column fills the width left over by the two fixed columns but never narrows
            // below 100 pixels.
            this.index.DataPropertyName = Strings.ak(373);
            this.index.HeaderText = Strings.ak(382);
            this.index.MinimumWidth = 100;
            this.index.Name = Strings.ak(399);
            this.index.ReadOnly = true;
            this.index.Resizable = DataGridViewTriState.False;
            // 
            // FormHide
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(486, 391);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.b_ok);
            this.Controls.Add(this.b_default);
            this.Controls.Add(this.b_AllUncheck);
            this.Controls.Add(this.b_AllCheck);
            this.Controls.Add(this.dataGridView1);
            this.Name = Strings.ak(410);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Strings.ak(427);
            this.Load += new EventHandler(FormHide_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Any failure to read the file, such as the file not existing yet, is caught, and the grid
        /// then shows the palettes unchanged.
        /// </summary>
        private void FormHide_Load(object sender, EventArgs e)
        {
            string[] hidinglist_content = null;
            try
            {
                hidinglist_content = File.ReadAllLines(path_hidinglist);
            }
            catch
            {
                hidinglist_content = null;
            }

            // Lines only untick palettes here; nothing is ticked, so rows not listed keep whatever
            // check value the array already holds.
            if(hidinglist_content!=null)
            {
                for (int i = 0; i < hidinglist_content.Length; ++i)
                {
                    try
                    {
                        // Each line is read as bare hex, so "1A" gives 26 and unticks the palette
                        // whose code is 26. A line that fails to parse throws and is skipped by
                        // the catch below.
                        int num = Int32.Parse(hidinglist_content[i], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture);
                        // 0xFFFFF, written as "FFFFF", is a marker for checkBox1 and is not looked
                        // up as a palette code.
                        if (num == 0xfffff)
                        {
                            checkBox1.Checked = true;
                            continue;
                        }
                        // The local index is a position in PaletteTable.Palettes and hides the
                        // grid column field of the same name; a code that is not found gives a
                        // negative value and is ignored.
                        int index = PaletteTable.IndexOfCode(PaletteTable.Palettes, num);
                        if (index < 0)
                        {
                            continue;
                        }
                        else
                        {
                            PaletteTable.Palettes[index].check = false;
                        }
                    }
                    catch
                    {
                        // do nothing
                    }
                }
            }

            // Binding comes after the edits, so the grid shows the states loaded from the file the
            // first time it draws.
            dataGridView1.DataSource = PaletteTable.Palettes;
        }

        private void b_AllCheck_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < PaletteTable.Palettes.Length; ++i)
            {
                PaletteTable.Palettes[i].check = true;
            }
            // The array is changed outside the grid, so Refresh is needed to repaint the
            // checkboxes with the new values.
            dataGridView1.Refresh();
        }



        private void b_AllUncheck_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < PaletteTable.Palettes.Length; ++i)
            {
                PaletteTable.Palettes[i].check = false;
            }
            dataGridView1.Refresh();
        }

        /// <summary>
        /// First ticks every palette, then unticks those whose codes are in DefaultCodes; codes
        /// with no matching palette are skipped, and checkBox1 is left as it is.
        /// </summary>
        private void b_default_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < PaletteTable.Palettes.Length; ++i)
            {
                PaletteTable.Palettes[i].check = true;
            }
            for(int i = 0; i<PaletteTable.DefaultCodes.Length;++i)
            {
                int index = PaletteTable.IndexOfCode(PaletteTable.Palettes, PaletteTable.DefaultCodes[i]);
                if (index < 0)
                {
                    continue;
                }
                else
                {
                    PaletteTable.Palettes[index].check = false;
                }
            }
            dataGridView1.Refresh();
        }

        /// <summary>
        /// Builds the file in the same form that FormHide_Load reads back. For the two to agree,
        /// the format from ak(484) must give hex digits and ak(489) must parse as hex to 0xFFFFF.
        /// </summary>
        private void b_ok_Click(object sender, EventArgs e)
        {
            List<String> hidinglist_content = new List<String>();
            for(int i = 0; i<PaletteTable.Palettes.Length;++i)
            {
                PaletteInfo info = PaletteTable.Palettes[i];
                if (info.check == false)
                {
                    // Only unticked palettes are saved; ticked ones leave no line, so an empty
                    // file means every palette is ticked.
                    hidinglist_content.Add(info.CodeValue.ToString(Strings.ak(484)));
                }
            }

            // The marker is appended after all palette codes; on Load its position makes no
            // difference.
            if(checkBox1.Checked==true)
            {
                hidinglist_content.Add(Strings.ak(489));
            }

            try
            {
                // WriteAllLines creates the file or overwrites it completely, so entries from an
                // earlier save that are ticked now disappear.
                File.WriteAllLines(path_hidinglist, hidinglist_content.ToArray());
                MessageBox.Show(Strings.ak(500), Strings.ak(543));
            }
            catch(Exception ex)
            {
                // A write failure, such as a read-only folder, is shown to the user and the form
                // stays open; the file is left as the failed write left it.
                MessageBox.Show(ex.Message, Strings.ak(543));
            }


        }

    }
}

/*
 * Main window of a ribbon-driven practice program. Ribbon handlers restyle the ribbon and switch
 * the client area between the training split view and two report panels by toggling visibility, so
 * clicking the same button twice brings back the split view. Both report buttons read the same
 * practice report file under the program path. The history grid can then seed the training grid,
 * and setEnabled switches the ribbon controls to match. GetDir_iniFiles fills the book dropdown
 * and TextBook together from the textbook files found on disk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;



namespace obdetia
{
    public partial class frmMain : Form
    {
        // Column 0: the book's INI file path, column 1: its label in the book menu.
        private string[,] TextBook;
        /// <summary>
        /// Set to null by RB_History_Generate_Click once the training grid has been filled from
        /// history rows.
        /// </summary>
        private string iniFile;
        private string TextBookName;
        private string TextUnum;
        private bool RunStop;
        private ElvaLinPublicClass.HelpWord helpWord;
        private double keyTime;
        private int WebFramesCount;
        private bool PressHelp;
        private string PlaySound_WordHttp;

        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Compares the clicked item's text with three fixed texts. Any other text leaves the orb
        /// style unchanged, and the early return only skips the last comparison.
        /// </summary>
        private void RBB_Theme_Main_DropDownItemClicked(System.Object sender, System.Windows.Forms.RibbonItemEventArgs e)
        {
            if (e.Item.Text == "-1-")
            {
                this.ribbon1.OrbStyle = RibbonOrbStyle.Office_2007;
            }
            else
            {
                if (e.Item.Text == "-2-")
                {
                    this.ribbon1.OrbStyle = RibbonOrbStyle.Office_2010;
                    return;
                }
                if (e.Item.Text == "-3-")
                {
                    this.ribbon1.OrbStyle = RibbonOrbStyle.Office_2013;
                }
            }
        }

        /// <summary>
        /// Maps seven item texts to ribbon theme colors. A text that matches none of them leaves
        /// ThemeColor as it was.
        /// </summary>
        private void rb_Theme_Color_DropDownItemClicked(object sender, System.Windows.Forms.RibbonItemEventArgs e)
        {
            if (e.Item.Text == "-1-")
            {
                this.ribbon1.ThemeColor = RibbonTheme.Normal;
            }
            else
            {
                if (e.Item.Text == "-2-")
                {
                    this.ribbon1.ThemeColor = RibbonTheme.Blue;
                }
                else
                {
                    if (e.Item.Text == "-3-")
                    {
                        this.ribbon1.ThemeColor = RibbonTheme.Black;
                    }
                    else
                    {
                        if (e.Item.Text == "-4-")
                        {
                            this.ribbon1.ThemeColor = RibbonTheme.Green;
                        }
                        else
                        {
                            if (e.Item.Text == "-5-")
                            {
                                this.ribbon1.ThemeColor = RibbonTheme.Purple;
                            }
                            else
                            {
                                if (e.Item.Text == "-6-")
                                {
                                    this.ribbon1.ThemeColor = RibbonTheme.JellyBelly;
                                    return;
                                }
                                if (e.Item.Text == "-7-")
                                {
                                    this.ribbon1.ThemeColor = RibbonTheme.Halloween;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The panels are toggled before the file is read, so a read failure still switches the
        /// view and then shows the warning.
        /// </summary>
        private void RB_Now_Report_Click(object sender, System.EventArgs e)
        {
            this.splitContainer1.Visible = !this.splitContainer1.Visible;
            this.panel_PracticeReport.Dock = DockStyle.Fill;
            this.panel_PracticeReport.Visible = !this.panel_PracticeReport.Visible;
            try
            {
                // If the read throws, the box keeps whatever text it held before.
                this.richTextBox_PracticeReport.Text = ElvaLinPublicClass.SysIO.ReadFileContext(ElvaLinPublicClass.GlobalVariable.Path_Program + "\\BkPrgRptSave.txt");
            }
            catch
            {
                MessageBox.Show("找不到历史练习报表！", "路径错误提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void RB_History_Report_Click(object sender, System.EventArgs e)
        {
            // The grid is cleared first, so if the file cannot be read the grid stays empty and
            // the view is not switched.
            this.dgv_Show_Data.Rows.Clear();
            List<object[]> table;
            try
            {
                table = Enumerable.ToList<object[]>(ElvaLinPublicClass.SysIO.ReadFileContextToArray(ElvaLinPublicClass.GlobalVariable.Path_Program + "\\BkPrgRptSave.txt").OrderByDescending((object[] a) => Convert.ToDouble(a[4])));
            }
            catch
            {
                MessageBox.Show("找不到历史练习报表！", "路径错误提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // When the fill reports false, the method returns before toggling any panel.
            bool filled = ElvaLinPublicClass.useDataGridView.FillDgv_ListObj(this.dgv_Show_Data, table, 0);
            if (!filled)
            {
                return;
            }
            this.splitContainer1.Visible = !this.splitContainer1.Visible;
            this.panel_Show_Data.Dock = DockStyle.Fill;
            this.panel_Show_Data.Visible = !this.panel_Show_Data.Visible;
            // Generating a training set is allowed only while the history panel is on screen.
            if (this.panel_Show_Data.Visible)
            {
                this.RB_History_Generate.Enabled = true;
            }
            else
            {
                this.RB_History_Generate.Enabled = false;
            }
        }

        private void RB_History_Generate_Click(object sender, System.EventArgs e)
        {
            this.dgv_Data_Training.Rows.Clear();
            List<object[]> list;
            try
            {
                // Only grid rows with exactly nine cells are kept, and the list is then reduced to
                // one row per column 0 value. Any exception simply abandons the generation without
                // a message.
                list = Enumerable.ToList<object[]>(from a in ElvaLinPublicClass.useDataGridView.ReadDgvToObjArray(this.dgv_Show_Data)
                                                   where a.Length == 9
                                                   select a);
                list = Enumerable.ToList<object[]>(ElvaLinPublicClass.IEnumerableExtend.DistinctBy<object[], object>(list, (object[] a) => a[0]));
                if (list.Count < 1)
                {
                    return;
                }
            }
            catch
            {
                return;
            }
            if (list.Count > 0)
            {
                ElvaLinPublicClass.useDataGridView.FillDgv_ListObj(this.dgv_Data_Training, list, 0);
                this.dgv_Data_Training.Visible = true;
                this.panel_Show_Data.Visible = false;
                this.splitContainer1.Visible = true;
                // Enables Begin, Exit, the book and chapter selectors and the report buttons, and
                // disables Stop, Help and Next.
                setEnabled(true, false, true, true, true, true, false, false, false);
                this.iniFile = null;
            }
        }

        /// <summary>
        /// Paints a 1-based row number in each row header, so row index 0 shows "1". The text is
        /// centred in a rectangle four pixels narrower than the header.
        /// </summary>
        private void dgv_Show_Data_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (this.dgv_Show_Data.RowHeadersVisible)
            {
                Rectangle rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, this.dgv_Show_Data.RowHeadersWidth - 4, e.RowBounds.Height);
                TextRenderer.DrawText(e.Graphics, System.Convert.ToString(e.RowIndex + 1), this.dgv_Show_Data.RowHeadersDefaultCellStyle.Font, rectangle, Color.Black, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
            }
        }

        /// <summary>
        /// The Begin flag also enables or disables the training grid itself.
        /// </summary>
        private void setEnabled(bool Begin, bool Stop, bool Exit, bool Book, bool Chapter, bool History, bool NowReport, bool THelp, bool TNext)
        {
            this.RB_Begin.Enabled = Begin;
            this.RB_Stop.Enabled = Stop;
            this.RB_Exit.Enabled = Exit;
            this.RB_Book_Select.Enabled = Book;
            this.RB_Chapter_Select.Enabled = Chapter;
            this.RB_History_Report.Enabled = History;
            this.RB_Now_Report.Enabled = History;
            this.RB_Training_Help.Enabled = THelp;
            this.RB_Training_Next.Enabled = TNext;
            this.dgv_Data_Training.Enabled = Begin;
        }

        private void GetDir_iniFiles()
        {
            // Collects the textbook files with the .ElvaLin extension and sorts them by path,
            // which fixes both the TextBook row order and the order of the menu items.
            string[] files = Enumerable.ToArray<string>(Enumerable.OrderBy<string, string>(ElvaLinPublicClass.SysIO.GetFiles(ElvaLinPublicClass.GlobalVariable.Path_TextBook_Directory, new string[]
            {
                ".ElvaLin"
            }), (string x) => x));
            // Column 0 holds the file path and column 1 holds the label shown in the dropdown. Each
            // row matches the dropdown item added in the same pass. Each call adds its items to
            // the dropdown again.
            this.TextBook = new string[files.Length, 2];
            int row = 0;
            while (row < files.Length)
            {
                // Each label is joined from five values in section "-0-" of the file, read in the
                // key order -1-, -2-, -3-, -0-, -4-. Keys -3- and -4- are wrapped between "-5-"
                // and "-6-". string.Empty is passed as the default for every read.
                string label = ElvaLinPublicClass.SysIO.IniReadValue(files[row], "-0-", "-1-", string.Empty);
                label = label + ElvaLinPublicClass.SysIO.IniReadValue(files[row], "-0-", "-2-", string.Empty);
                label = label + "-5-" + ElvaLinPublicClass.SysIO.IniReadValue(files[row], "-0-", "-3-", string.Empty) + "-6-";
                label = label + ElvaLinPublicClass.SysIO.IniReadValue(files[row], "-0-", "-0-", string.Empty);
                label = label + "-5-" + ElvaLinPublicClass.SysIO.IniReadValue(files[row], "-0-", "-4-", string.Empty) + "-6-";
                this.RB_Book_Select.DropDownItems.Add(new RibbonButton(label));
                this.TextBook[row, 0] = files[row];
                this.TextBook[row, 1] = label;
                row++;
            }
        }
    }
}

/*
 * Unit tests for the shared helpers: INI reading and writing in GB2312, string encryption with
 * GlobalVariable.MyPass, row shuffling, a tab-separated table file taken through a DataTable into
 * a grid, and folder listing and deletion. The score tests open frmMain through TestApp, fill
 * dgv_Data_Training by hand and call setDgv_Col5_Calculate by reflection. They then check the
 * score in cell 5 for each difficulty set on RB_Game_Difficulty.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElvaLinPublicClass;
using Xunit;

public class RuleTests
{
    [Fact]
    public void Ini_WritesOneKeyAndKeepsTheRest()
    {
        string file = Path.GetTempFileName();
        // Sections are separated by a blank line, and the expected text below shows that the
        // writes keep that layout.
        File.WriteAllText(file, "[A]\r\nk1=v1\r\nk2=v2\r\n\r\n[B]\r\nk1=x\r\n", TestApp.GB2312);
        // Three kinds of write: replace a key in a later section, add a key to an existing
        // section, and add a whole new section.
        Use_INI.WriteIni("B", "k1", "新", file);
        Use_INI.WriteIni("A", "k3", "z", file);
        Use_INI.WriteIni("C", "k", "w", file);
        Assert.Equal(new[] { "v1", "v2", "z", "新", "w" }, new[] { "A|k1", "A|k2", "A|k3", "B|k1", "C|k" }.Select(k => Ini.GetKeyValue(file, k.Split('|')[0], k.Split('|')[1], "?")));
        // k3 goes right after A's last key, before the blank line. The new section [C] is appended
        // after a blank line with no trailing newline.
        Assert.Equal("[A]\r\nk1=v1\r\nk2=v2\r\nk3=z\r\n\r\n[B]\r\nk1=新\r\n\r\n[C]\r\nk=w", File.ReadAllText(file, TestApp.GB2312));
        Assert.Equal("default", Ini.GetKeyValue(file, "A", "missing", "default"));
        // A file that does not exist yields the default instead of an exception.
        Assert.Equal("default", SysIO.IniReadValue(file + ".none", "A", "k1", "default"));
        File.Delete(file);
    }

    [Fact]
    public void Des3_RoundTripsAndGivesEmptyForEmptyOrBrokenText()
    {
        // Encrypt is a string extension method; its output must differ from the plain text and
        // decrypt back to it.
        string secret = "苹果&book".Encrypt(GlobalVariable.MyPass);
        Assert.NotEqual("苹果&book", secret);
        Assert.Equal("苹果&book", Encrypt.Decrypt(secret, GlobalVariable.MyPass));
        // Empty input, text that is not cipher text, and the wrong key must each give "" rather
        // than throw.
        Assert.Equal("", Encrypt.Decrypt("", GlobalVariable.MyPass));
        Assert.Equal("", Encrypt.Decrypt("not 3DES", GlobalVariable.MyPass));
        Assert.Equal("", Encrypt.Decrypt(secret, "other"));
    }

    [Fact]
    public void Shuffle_KeepsEveryRow()
    {
        // Fifty one-cell rows; the shuffle must be a permutation, with the same length and the
        // same values once sorted.
        object[][] rows = Enumerable.Range(0, 50).Select(i => new object[] { i }).ToArray();
        object[][] shuffled = new ArrItem<object[]>(rows).GetDisruptedItems();
        Assert.Equal(rows.Length, shuffled.Length);
        Assert.Equal(rows.Select(r => r[0]), shuffled.Select(r => r[0]).OrderBy(i => i));
    }

    /// <summary>
    /// Expected apple scores: 1 time asked, 1 error, 6 seconds, with the error weighed least under
    /// Level85 and most under 图片. Book, asked once in 1 second with no error, scores 100, and cat,
    /// never asked, stays 0.
    /// </summary>
    [Theory]
    [InlineData("Level85", 95.1176)]
    [InlineData("英译中", 79.3710)]
    [InlineData("中译英", 72.4946)]
    [InlineData("图片", 65.2259)]
    public void Score_WeighsTimeLengthAndErrorsByDifficulty(string difficulty, double slowScore)
    {
        using (TestApp app = new TestApp())
        {
            app.Get<RibbonItem>("RB_Game_Difficulty").Text = difficulty;
            // Cells in order: word, Chinese, times asked, errors, seconds, score.
            app.Grid.Rows.Add("apple", "苹果", 1, 1, 6.0, 0);
            app.Grid.Rows.Add("book", "书", 1, 0, 1.0, 0);
            app.Grid.Rows.Add("cat", "猫", 0, 0, 0, 0);
            app.Call("setDgv_Col5_Calculate");
            // The score is a computed double, so it is compared to four decimal places.
            Assert.Equal(slowScore, double.Parse(app.Rows()[0][5].ToString()), 4);
            Assert.Equal("100", app.Rows()[1][5].ToString());
            Assert.Equal("0", app.Rows()[2][5].ToString());
        }
    }

    [Fact]
    public void Score_WithNoTimeYet_LeavesTheGrid()
    {
        using (TestApp app = new TestApp())
        {
            // With every time cell at 0, the calculation must leave the score at 0.
            app.Grid.Rows.Add("apple", "苹果", 1, 0, 0, 0);
            app.Call("setDgv_Col5_Calculate");
            Assert.Equal("0", app.Rows()[0][5].ToString());
        }
    }

    [Fact]
    public void TableFile_KeepsEmptyCellsAndEveryRowOnItsWayToTheGrid()
    {
        string file = Path.GetTempFileName();
        // One row starts with an empty cell and another has an empty middle cell. The file must
        // keep each empty cell as an empty tab-separated field, with each row ending in '\n'.
        Assert.True(SysIO.WriteFile(file, new[] { new object[] { "", "书", "" }, new object[] { "cat", "", "猫" } }, false, true));
        Assert.Equal("\t书\t\ncat\t\t猫\n", File.ReadAllText(file, TestApp.GB2312));
        // Read back into three string columns. The grid must keep the row that begins empty, so
        // column a reads "" and then "cat".
        DataTable table = SysIO.ReadFileContextToDT(file, new object[] { "a", "b", "c" }, Enumerable.Repeat<object>("System.String", 3).ToArray());
        // With AllowUserToAddRows off there is no trailing new-row line, so the grid holds exactly
        // the table's rows.
        DataGridView grid = new DataGridView { AllowUserToAddRows = false };
        grid.Columns.Add("a", "a");
        grid.Columns.Add("b", "b");
        grid.Columns.Add("c", "c");
        Assert.True(useDataGridView.FillDgv_DataTable(grid, table));
        Assert.Equal(new object[] { "", "cat" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
        File.Delete(file);
    }

    [Fact]
    public void Folders_TraverseListsEveryLevelAndDeleteFilesLeavesSubfolders()
    {
        // A unique folder with two levels of subfolders, one file at each level.
        string dir = Path.Combine(Path.GetTempPath(), "obdetia-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(dir, "sub", "deep"));
        string[] files = { "a.txt", "sub/b.txt", "sub/deep/c.txt" };
        Array.ForEach(files, f => File.WriteAllText(Path.Combine(dir, f), f));
        // Paths are made relative and '\\' turned into '/', so the comparison holds whichever
        // separator TraverseWith returns.
        Assert.Equal(files, SysIO.TraverseWith(dir, false).Select(p => p.Replace('\\', '/').Substring(dir.Length + 1)).OrderBy(p => p));
        // DeleteFiles removes only a.txt at the top; b.txt and c.txt in the subfolders survive.
        SysIO.DeleteFiles(dir);
        Assert.Equal(new[] { false, true, true }, files.Select(f => File.Exists(Path.Combine(dir, f))));
        // A recursive delete clears what DeleteFiles left behind.
        Directory.Delete(dir, true);
    }
}

/*
 * Tests frmMain's report views against a history file that TestApp writes to BkPrgRptSave.txt,
 * with nine tab-separated cells per line. RB_Now_Report shows the raw text and a second click
 * toggles back. RB_History_Report parses the file into dgv_Show_Data, sorted by the fifth cell.
 * RB_History_Generate then turns those rows into one training row per word. Absent or unparsable
 * files give the same message and leave the view unchanged. The last test maps the orb style and
 * theme entries to Ribbon properties.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class ReportTests
{
    /// <summary>
    /// Four rows, with "book" twice under different Chinese text; the fifth cells 2.5, 4, 1.25 and
    /// 3 drive the sort and the de-duplication tested below.
    /// </summary>
    private const string History =
        "apple\t苹果\t1\t0\t2.5\t80\t2026-12-01\t示例课本\tUnit1\n" +
        "book\t书\t2\t1\t4\t60\t2026-12-01\t示例课本\tUnit1\n" +
        "cat\t猫\t1\t0\t1.25\t90\t2026-12-01\t示例课本\tUnit1\n" +
        "book\t书本\t1\t0\t3\t70\t2026-12-02\t示例课本\tUnit1\n";

    [Fact]
    public void NowReport_ShowsTheReportFileAndASecondClickGoesBack()
    {
        using (TestApp app = new TestApp(History))
        {
            app.Click("RB_Now_Report");
            // The text box shows the file's text unchanged, tabs and newlines included.
            Assert.Equal(History, app.Text("richTextBox_PracticeReport"));
            Assert.True(app.Get<Panel>("panel_PracticeReport").Visible);
            Assert.False(app.Get<SplitContainer>("splitContainer1").Visible);
            // The second click hides the report panel and shows splitContainer1 again.
            app.Click("RB_Now_Report");
            Assert.False(app.Get<Panel>("panel_PracticeReport").Visible);
            Assert.True(app.Get<SplitContainer>("splitContainer1").Visible);
            Assert.Empty(app.Messages);
        }
    }

    [Fact]
    public void NowReport_WithoutTheFile_SaysSo()
    {
        using (TestApp app = new TestApp())
        {
            app.Click("RB_Now_Report");
            Assert.Equal(new[] { "找不到历史练习报表！" }, app.Messages);
        }
    }

    [Theory]
    [InlineData("")]
    [InlineData("\n \n")]
    public void HistoryReport_ListsRowsByTheFifthCellLargestFirst(string blankLines)
    {
        using (TestApp app = new TestApp(History.Replace("\n", "\n" + blankLines)))
        {
            // RB_History_Generate stays disabled until a history report has been loaded into the
            // grid.
            Assert.False(app.Get<RibbonItem>("RB_History_Generate").Enabled);
            app.Click("RB_History_Report");
            // The fifth cells stay text but are ordered by their numeric value, 4 > 3 > 2.5 >
            // 1.25, so "book" comes first and last.
            Assert.Equal(new[] { "4", "3", "2.5", "1.25" }, app.Rows("dgv_Show_Data").Select(r => r[4]));
            Assert.Equal(9, app.Rows("dgv_Show_Data")[0].Length);
            Assert.True(app.Get<Panel>("panel_Show_Data").Visible);
            Assert.True(app.Get<RibbonItem>("RB_History_Generate").Enabled);
            Assert.Empty(app.Messages);
        }
    }

    /// <summary>
    /// Cases: a fifth cell that is not a number, a row of only three cells, and no file at all.
    /// Each must give the same message, keep panel_Show_Data hidden and leave the grid empty.
    /// </summary>
    [Theory]
    [InlineData("apple\t苹果\t1\t0\tslow\t80\n")]
    [InlineData("apple\t苹果\t1\n")]
    [InlineData(null)]
    public void HistoryReport_MissingOrUnreadable_SaysSoAndKeepsTheView(string report)
    {
        using (TestApp app = new TestApp(report))
        {
            app.Click("RB_History_Report");
            Assert.Equal(new[] { "找不到历史练习报表！" }, app.Messages);
            Assert.False(app.Get<Panel>("panel_Show_Data").Visible);
            Assert.Empty(app.Rows("dgv_Show_Data"));
        }
    }

    [Fact]
    public void Generate_MakesOneRowPerWordKeepingTheFirstAndPractisesThem()
    {
        using (TestApp app = new TestApp(History))
        {
            app.Click("RB_History_Report");
            app.Click("RB_History_Generate");
            // Generate walks the sorted rows and keeps the first row of each word. Book's 4-second
            // row precedes its 3-second one, so "书|2|1|4|60" stays and "书本" is dropped, giving the
            // order book, apple, cat.
            Assert.Equal(new[] { "book|书|2|1|4|60", "apple|苹果|1|0|2.5|80", "cat|猫|1|0|1.25|90" }, app.Rows().Select(r => string.Join("|", r.Take(6))));
            Assert.True(app.Get<SplitContainer>("splitContainer1").Visible);
            Assert.False(app.Get<Panel>("panel_Show_Data").Visible);
            Assert.True(app.Get<RibbonItem>("RB_Begin").Enabled);

            // Only one answer is given before RB_Stop, and the assert expects exactly one row with
            // 1 in cell 2.
            app.OnTicks(app.Answer, () => app.Click("RB_Stop"));
            app.Click("RB_Begin");
            Assert.Equal(1, app.Rows().Count(r => r[2].ToString() == "1"));
        }
    }

    [Fact]
    public void OrbStyleAndThemeColourEntries_ChangeTheRibbon()
    {
        using (TestApp app = new TestApp())
        {
            Ribbon ribbon = app.Get<Ribbon>("ribbon1");
            Assert.Equal(new[] { "-1-", "-2-", "-3-" }, app.Entries("RBB_Theme_Main"));
            // Each entry is clicked and OrbStyle read straight after, so the entries -1-, -2- and
            // -3- must map in order to 2007, 2010 and 2013.
            Assert.Equal(new[] { RibbonOrbStyle.Office_2007, RibbonOrbStyle.Office_2010, RibbonOrbStyle.Office_2013 },
                app.Entries("RBB_Theme_Main").Select(entry => { app.Click("RBB_Theme_Main", entry); return ribbon.OrbStyle; }).ToArray());
            // The seven theme entries must map in order to the seven RibbonTheme values, which the
            // ThemeColor setter uses as indexes into its two colour arrays.
            Assert.Equal(new[] { RibbonTheme.Normal, RibbonTheme.Blue, RibbonTheme.Black, RibbonTheme.Green, RibbonTheme.Purple, RibbonTheme.JellyBelly, RibbonTheme.Halloween },
                app.Entries("rb_Theme_Color").Select(entry => { app.Click("rb_Theme_Color", entry); return ribbon.ThemeColor; }).ToArray());
        }
    }
}

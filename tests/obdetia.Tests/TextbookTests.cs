/*
 * These tests drive the textbook flow through TestApp in the user's order: start the app, pick a
 * book, then pick a chapter. They read controls by name through Get, Text and Entries, so renaming
 * a control breaks them. Each test builds its own TestApp in a using block, so it is disposed even
 * when an assertion fails.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElvaLinPublicClass;
using Xunit;

public class TextbookTests
{
    [Fact]
    public void Start_ListsTheShippedBookInTheBookMenu()
    {
        using (TestApp app = new TestApp())
        {
            Assert.True(app.Form.Visible);
            Assert.Equal(new[] { "示例课本三年级-5-上册-6-人教版-5-6个单词-6-" }, app.Entries("RB_Book_Select"));
            Assert.True(Directory.Exists(Path.Combine(app.Folder, "Practice")));
            Assert.True(Directory.Exists(Path.Combine(app.Folder, "WordDictionary")));
            Assert.Equal("http://127.0.0.1:8765/", app.Get<string>("PlaySound_WordHttp"));
            // Begin and chapter selection start disabled. The later tests check that choosing a
            // book enables chapters and choosing a chapter enables Begin.
            Assert.False(app.Get<RibbonItem>("RB_Begin").Enabled);
            Assert.False(app.Get<RibbonItem>("RB_Chapter_Select").Enabled);
        }
    }

    [Fact]
    public void PickBook_ListsItsChaptersAndShowsItsLabels()
    {
        using (TestApp app = new TestApp())
        {
            app.PickBook();
            // The chapter list ends with the 请选择... entry. Passing that entry to PickBook loads
            // every chapter at once.
            Assert.Equal(new[] { "Unit1", "Unit2", "请选择..." }, app.Entries("RB_Chapter_Select"));
            Assert.True(app.Get<RibbonItem>("RB_Chapter_Select").Enabled);
            Assert.Equal("课程标题：示例课本", app.Text("Lab_TBShow_1"));
            Assert.Equal("【已全部完成】6个单词，练习0遍", app.Text("Lab_TBShow_2"));
            Assert.Equal("【今日已完成】0个单词，练习0遍", app.Text("Lab_TBShow_3"));
            Assert.StartsWith("配置文件：" + app.Folder, app.Text("Lab_TBShow_4"));
            Assert.EndsWith("Sample.ElvaLin", app.Text("Lab_TBShow_4"));
            Assert.True(app.Get<Label>("Lab_TBShow_4").Visible);
        }
    }

    [Fact]
    public void PickChapter_FillsTheGridWithItsDecryptedWords()
    {
        using (TestApp app = new TestApp())
        {
            app.PickBook("Unit2");
            // Only the first six cells of each row are compared, so extra columns can change
            // without breaking this check.
            Assert.Equal(new[] { "dog|狗|0|0|0|0", "egg|蛋|0|0|0|0", "fish|鱼|0|0|0|0" }, app.Rows().Select(r => string.Join("|", r.Take(6))));
            Assert.Equal("当前课本：Unit2", app.Text("Lab_DgvMess"));
            Assert.True(app.Grid.Visible);
            Assert.True(app.Get<RibbonItem>("RB_Begin").Enabled);
        }
    }

    [Fact]
    public void PickAllChapters_MergesEveryChapter()
    {
        using (TestApp app = new TestApp())
        {
            app.PickBook("请选择...");
            // The merged grid keeps chapter order: the three Unit2 words come after the other
            // three.
            Assert.Equal(new[] { "apple", "book", "cat", "dog", "egg", "fish" }, app.Rows().Select(r => r[0]));
            Assert.Equal(new[] { "苹果", "书", "猫", "狗", "蛋", "鱼" }, app.Rows().Select(r => r[1]));
        }
    }
}

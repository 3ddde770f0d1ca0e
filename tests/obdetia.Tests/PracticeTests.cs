/*
 * Drives frmMain's practice through TestApp. Each test picks a book and chapter, queues scripted
 * steps with OnTicks, then clicks RB_Begin, which returns only after a step ends the practice. The
 * asserts then read the training grid rows and the ribbon buttons' Enabled states. They also check
 * the encrypted Practice keys and chapter list in the book file, the GB2312 practice log, and the
 * message box texts that TestApp caught. The last test only checks that RB_Exit disposes the form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElvaLinPublicClass;
using Xunit;

public class PracticeTests
{
    [Fact]
    public void Practice_CountsTimesAndScoresEachWordAndSavesOnStop()
    {
        using (TestApp app = new TestApp())
        {
            app.PickBook("Unit1");
            string shownAfterAll = null;
            bool nextDuringPractice = false;
            // Each step runs on its own 200 ms timer tick while RB_Begin's click is still running.
            // The three answers cover Unit1's three words, and the two reads come before RB_Stop,
            // so they capture the state during practice rather than after it.
            app.OnTicks(app.Answer, app.Answer, app.Answer, () => shownAfterAll = app.Text("Lab_Word"),
                () => nextDuringPractice = app.Get<RibbonItem>("RB_Training_Next").Enabled, () => app.Click("RB_Stop"));
            app.Click("RB_Begin");

            // Per row, the asserts take cell 2 as times asked, cell 3 as errors, cell 4 as seconds
            // spent and cell 5 as the score. One correct answer per word gives 1 and 0.
            object[][] rows = app.Rows();
            Assert.All(rows, r => Assert.Equal("1", r[2].ToString()));
            Assert.All(rows, r => Assert.Equal("0", r[3].ToString()));
            // At least one 200 ms tick passes between a word appearing and its answer, so each
            // time is expected to exceed 0.1 s.
            Assert.All(rows, r => Assert.True(Convert.ToDouble(r[4]) > 0.1));
            Assert.All(rows, r => Assert.InRange(double.Parse(r[5].ToString()), 0.0, 100.0));
            // Below the Level85 mark every word is asked again once all were answered.
            Assert.Contains(shownAfterAll, new[] { "apple", "book", "cat" });
            Assert.True(app.Get<RibbonItem>("RB_Begin").Enabled);
            Assert.False(app.Get<RibbonItem>("RB_Stop").Enabled);
            Assert.True(nextDuringPractice);
            Assert.False(app.Get<RibbonItem>("RB_Training_Next").Enabled);

            // The book file keeps the practised words joined by '&' and encrypted with
            // GlobalVariable.MyPass, so decrypting with the same key must give them back in the
            // order apple, book, cat.
            Assert.Equal("apple&book&cat", Encrypt.Decrypt(Ini.GetKeyValue(app.BookFile, "Practice", "Words.English", ""), GlobalVariable.MyPass));
            Assert.Equal("苹果&书&猫", Encrypt.Decrypt(Ini.GetKeyValue(app.BookFile, "Practice", "Words.GB2312", ""), GlobalVariable.MyPass));
            // Practising Unit1 must leave the book's full chapter list untouched.
            Assert.Equal("Unit1,Unit2", Ini.GetKeyValue(app.BookFile, "课本详情", "课本章节", ""));
            // The log is read as GB2312 (code page 936), the encoding these tests use for all of
            // the program's text files.
            string log = File.ReadAllText(Path.Combine(app.Folder, "Practice", "WordSTATReport.log"), TestApp.GB2312);
            Assert.Contains("单词个数:3", log);
            Assert.Contains("【练习报表】3:apple;苹果@ book;书@ cat;猫@", log);
            Assert.StartsWith("【练习信息】", app.Text("txt_Word"));
            // Messages collects every box that TestApp's 50 ms timer closed. Empty means the
            // practice ended through RB_Stop without any message box.
            Assert.Empty(app.Messages);
        }
    }

    [Fact]
    public void Help_ShowsTheAnswerCountsAnErrorAndAsksTheWordThreeTimes()
    {
        using (TestApp app = new TestApp())
        {
            app.PickBook("Unit1");
            List<string> seen = new List<string>();
            Action look = () => seen.Add(app.Text("Lab_Word") + " " + app.Text("Lab_TxtMess"));
            // Step order: open help, record whether Lab_WordHelp is shown, then after each of
            // three answers record the word on show with Lab_TxtMess. RB_Stop comes last in the
            // nine steps.
            app.OnTicks(() => app.Click("RB_Training_Help"), () => seen.Add(app.Get<Label>("Lab_WordHelp").Visible.ToString()),
                app.Answer, look, app.Answer, look, app.Answer, look, () => app.Click("RB_Stop"));
            app.Click("RB_Begin");

            // seen[0] is the "True" from the visibility check, so the helped word is read from
            // seen[1]. The first answer leaves "Remaining: 2 times", the second "1 times", and the
            // third moves on to another word with "Next word".
            string word = seen[1].Split(' ')[0];
            Assert.Equal(new[] { "True", word + " Remaining: 2 times", word + " Remaining: 1 times" }, seen.Take(3));
            Assert.NotEqual(word, seen[3].Split(' ')[0]);
            Assert.Equal("Next word", seen[3].Split(' ')[1] + " " + seen[3].Split(' ')[2]);
            // The helped word ends at 3 times asked and 1 error: asking for help counts as one
            // wrong answer and costs three right ones.
            object[] row = app.Rows().Single(r => (string)r[0] == word);
            Assert.Equal("3", row[2].ToString());
            Assert.Equal("1", row[3].ToString());
        }
    }

    [Fact]
    public void EnglishToChinese_EndsWithItsMessageOnceEveryWordIsAnswered()
    {
        using (TestApp app = new TestApp())
        {
            // Choosing an entry of RB_Game_Difficulty puts its text on the button itself, and the
            // next assert reads the mode back from there.
            app.Click("RB_Game_Difficulty", "英译中");
            Assert.Equal("英译中", app.Get<RibbonItem>("RB_Game_Difficulty").Text);
            app.PickBook("Unit2");
            // The three answers finish Unit2. The test expects the end message at that point, with
            // RB_Stop queued after it.
            app.OnTicks(app.Answer, app.Answer, app.Answer, () => app.Click("RB_Stop"));
            app.Click("RB_Begin");

            Assert.Equal(new[] { "测试完毕！" }, app.Messages);
            Assert.All(app.Rows(), r => Assert.Equal("1", r[2].ToString()));
            Assert.Equal("dog&egg&fish", Encrypt.Decrypt(Ini.GetKeyValue(app.BookFile, "Practice", "Words.English", ""), GlobalVariable.MyPass));
        }
    }

    [Fact]
    public void Exit_ClosesTheWindow()
    {
        using (TestApp app = new TestApp())
        {
            // RB_Exit must dispose frmMain; TestApp.Dispose then skips Close because IsDisposed is
            // already true.
            app.Click("RB_Exit");
            Assert.True(app.Form.IsDisposed);
        }
    }
}

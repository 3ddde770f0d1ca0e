/*
 * Runs a typing drill over the words in the training grid. The Begin handler loops on Delay(1)
 * until RunStop is set, and it moves on only when the typed text matches the current answer,
 * ignoring case and surrounding spaces. After each match it updates the grid columns and picks the
 * lowest-scored word from a shuffled list, or it keeps the same word while a help press is
 * pending. When no word remains below the mastery score, or Stop sets RunStop, the practiced words
 * are encrypted into the ini file. A report is then shown and appended to a log.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ElvaLinPublicClass;

namespace obdetia
{
    public partial class frmMain
    {
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Creates the Practice folder here because Write_PracticeReport appends its log inside
            // it.
            SysIO.CreateDirectory(GlobalVariable.Path_Program + @"\Practice");
            SysIO.CreateDirectory(GlobalVariable.Path_WordDict_Directory);
            useDataGridView.Initialize_DataGridView(dgv_Data_Training);
            useDataGridView.Initialize_DataGridView(dgv_Show_Data);
            GetDir_iniFiles();
            // An absent key yields the empty-string default.
            PlaySound_WordHttp = Use_INI.ReadIni("Setting", "PlaySound_WordHttp", string.Empty, GlobalVariable.Path_Main_Ini);
            setEnabled(false, false, true, true, false, true, false, false, false);
        }

        private void RB_Stop_Click(object sender, EventArgs e)
        {
            // The Begin loop checks this flag at the top of each pass, so the stop takes effect
            // after the current pass finishes.
            RunStop = true;
            setEnabled(true, false, true, true, true, true, false, false, false);
        }

        private void RB_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 提示：显示答案并记一次错误，该词需再输入两遍
        /// </summary>
        private void RB_Training_Help_Click(object sender, EventArgs e)
        {
            Lab_WordHelp.Visible = true;
            // Records an error for the current answer in column 3, which Write_PracticeReport sums
            // as the error record.
            setDgv_Col3_Add(Lab_WordHelp.Text, true);
            helpWord.ChineseWord = Lab_WordHelp.Text;
            // PressHelp selects which file suffix the DocumentCompleted handler uses when it saves
            // the fetched page.
            PressHelp = true;
            ShowHelp();
        }

        private void RB_Game_Difficulty_DropDownItemClicked(object sender, RibbonItemEventArgs e)
        {
            // Begin compares this text with "Level85", "Level90", "Level95" and "Level99", so menu
            // items with any other text leave the mastery score at 0.
            RB_Game_Difficulty.Text = e.Item.Text;
        }

        /// <summary>
        /// 在线查到的解释存到 ShowHelp 先查找的文件，并显示出来
        /// </summary>
        private void webBrow_GetHtml_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // This counter is reset to 0 each time Begin starts a lookup for a new word.
            WebFramesCount++;
            // The path joins the dictionary folder, a fixed segment, the current answer and a
            // suffix, chosen with argument 280 after a help press or 220 otherwise, so help
            // lookups and automatic lookups are saved under different names.
            string path = GlobalVariable.Path_WordDict_Directory + fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(214) + Lab_WordHelp.Text + fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(PressHelp ? 280 : 220);
            SysIO.WriteFile(path, webBrow_GetHtml.DocumentText, false);
            // Shows the saved copy instead of the live page.
            webBrow_Help.Navigate(path);
        }

        private void RB_Begin_Click(object sender, EventArgs e)
        {
            //练习前清空得分、错误记录、时间
            for (int index = 0; index < dgv_Data_Training.Rows.Count; index++)
            {
                // Zeroes score, error, time and column 5 for every row, so the score ordering and
                // the all-practiced check start fresh.
                dgv_Data_Training.Rows[index].Cells[2].Value = dgv_Data_Training.Rows[index].Cells[3].Value = dgv_Data_Training.Rows[index].Cells[4].Value = dgv_Data_Training.Rows[index].Cells[5].Value = 0;
            }

            setEnabled(false, true, false, false, false, false, false, true, true);
            Lab_WordHelp.Text = Lab_Word.Text = txt_Word.Text = string.Empty;
            Lab_Word.Visible = txt_Word.Visible = true;
            // RunStop must be cleared before the loop, or a previous Stop would end this run at
            // once.
            Lab_WordHelp.Visible = RunStop = false;

            #region //难度：掌握得分
            int masteryScore = 0;
            if (RB_Game_Difficulty.Text == "Level85")
            {
                masteryScore = 85;
            }
            if (RB_Game_Difficulty.Text == "Level90")
            {
                masteryScore = 90;
            }
            if (RB_Game_Difficulty.Text == "Level95")
            {
                masteryScore = 95;
            }
            if (RB_Game_Difficulty.Text == "Level99")
            {
                masteryScore = 99;
            }
            #endregion

            //当前单词
            string word = string.Empty;
            //开始时间
            int startTime = 0;

            // The loop runs inside the click handler and polls the text box. On the first pass
            // word is empty and txt_Word was cleared, so they match at once and that pass only
            // selects the first word.
            while (!RunStop)
            {
                Delay(1);
                //输入正确才进行下一个
                if (txt_Word.Text.Trim().ToLower() != word.Trim().ToLower())
                {
                    continue;
                }

                webBrow_Help.DocumentText = string.Empty;
                Lab_WordHelp.Visible = false;//隐藏提示
                setDgv_Col2_Add(word, true);
                // Elapsed milliseconds since the word was shown. On the first pass startTime is 0,
                // so the raw TickCount is passed with an empty word.
                setDgv_Col4_Add(word, Environment.TickCount - startTime, true);
                setDgv_Col5_Calculate();
                PlayWord_Mp3();//播放按Lab_Text的值查找

                #region //单词
                object[][] allWords = ElvaLinPublicClass.useDataGridView.ReadDgvToObjArray(dgv_Data_Training).ToArray();
                object[][] words2;
                if (allWords.Length > 1)
                {
                    // Shuffling before the stable OrderBy makes words with equal scores come out
                    // in random order, while the lowest score still comes first.
                    object[][] shuffled = new ElvaLinPublicClass.ArrItem<object[]>(allWords).GetDisruptedItems();
                    //cc[2] 得分升序
                    words2 = shuffled.OrderBy(cc => Convert.ToInt32(cc[2])).ToArray();
                }
                else
                {
                    words2 = allWords;
                }
                #endregion

                //都已练习过时，只练习未达到掌握得分的单词
                if (words2.Length > 0 && Convert.ToDouble(words2[0][2]) > 0)
                {
                    // Only filters once the lowest score is above zero, i.e. every word has been
                    // practiced at least once; with masteryScore 0 (no matching level text)
                    // nothing passes and practice ends.
                    words2 = words2.Where(cc => Convert.ToDouble(cc[2]) < masteryScore).ToArray();
                }

                // Reached when the grid is empty or when every word has reached the mastery score
                // after all were practiced.
                if (words2.Length < 1)
                {
                    MessageBox.Show("测试完毕！", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    RunStop = true;
                    // RunStop is already true, so this call only restores the stopped control
                    // states.
                    RB_Stop_Click(null, null);
                    // With no ini file loaded, the run ends without saving anything.
                    if (iniFile == null) { return; }

                    object[][] practiced = allWords.Where(cc => 0 < Convert.ToDouble(cc[2])).ToArray();
                    if (practiced.Length != 0)
                    {
                        Write_NewWords(practiced);
                    }
                    // The report is written even when no word was practiced; it then just omits
                    // the word list section.
                    Write_PracticeReport(practiced);
                    Write_PracticeAnalyze();
                    return;
                }

                // After a help press, Count goes 0 to 1 on the next match ("Remaining: 2 times"),
                // then 1 to 2 ("Remaining: 1 times"). The third match fails Count < 2 and falls
                // through to the next word.
                if (helpWord.ChineseWord != null && helpWord.ChineseWord != string.Empty && helpWord.Count < 2)
                {
                    //同一个词重复输入
                    helpWord.Count++;
                    Lab_TxtMess.Text = "Remaining: " + (3 - helpWord.Count).ToString() + " times";
                }
                else
                {
                    // Clears the help state so the repeat count starts again from zero on a later
                    // help press.
                    helpWord = default(ElvaLinPublicClass.HelpWord);
                    Lab_TxtMess.Text = "Next word";
                    // Column 0 is only displayed; column 1 is the answer that must be typed and
                    // also serves as the help text.
                    Lab_Word.Text = words2[0][0].ToString();
                    Lab_WordHelp.Text = word = words2[0][1].ToString();
                    //是否看图提示
                    if (RChB_Explain.Checked)
                    {
                        webBrow_GetHtml.Stop();
                        WebFramesCount = 0;
                        // A fresh automatic lookup, so the saved page takes the non-help suffix.
                        PressHelp = false;
                        //启动求词
                        ShowHelp();
                    }
                }

                //焦点到文本
                txt_Word.Text = string.Empty;
                txt_Word.Focus();
                findDgvRow(word, true);
                // Timing starts only after the new word is shown and its lookup has started.
                startTime = Environment.TickCount;
            }

            //没有初始数据不进行保存
            if (!RunStop || iniFile == null) { return; }

            // Reached when Stop ends the loop; it repeats the same save done on completion.
            object[][] rows = ElvaLinPublicClass.useDataGridView.ReadDgvToObjArray(dgv_Data_Training).ToArray();
            object[][] practicedWords = rows.Where(cc => 0 < Convert.ToDouble(cc[2])).ToArray();
            if (practicedWords.Length != 0)
            {
                Write_NewWords(practicedWords);
            }
            Write_PracticeReport(practicedWords);
            Write_PracticeAnalyze();
        }

        /// <summary>
        /// 练习写入列表
        /// </summary>
        private void Write_NewWords(object[][] words)
        {
            string English = string.Empty;
            string GB2312 = string.Empty;
            string Encrypted_English = string.Empty;
            string Encrypted_GB2312 = string.Empty;

            // Joins columns 0 and 1 into two strings with MySplit between items and none at the
            // end. For example, rows ("a","x") and ("b","y") give "a", separator, "b".
            for (int i = 0; i < words.Length; i++)
            {
                English += words[i][0];
                GB2312 += words[i][1];
                //只在最后一个索引时，不添加
                if (i < words.Length - 1)
                {
                    English += GlobalVariable.MySplit;
                    GB2312 += GlobalVariable.MySplit;
                }
            }

            //单词
            Encrypted_English = English.Encrypt(GlobalVariable.MyPass);
            // Both encrypted lists keep the same order, so entries pair up by position when they
            // are read back.
            Use_INI.WriteIni("Practice", "Words.English", Encrypted_English, iniFile);

            //中文
            Encrypted_GB2312 = GB2312.Encrypt(GlobalVariable.MyPass);
            Use_INI.WriteIni("Practice", "Words.GB2312", Encrypted_GB2312, iniFile);
        }

        /// <summary>
        /// 写入练习报告
        /// </summary>
        private void Write_PracticeReport(object[][] words)
        {
            // Returning on an empty grid also avoids dividing the time by zero rows below.
            if (dgv_Data_Training.Rows.Count < 1) { return; }

            //解析dgv
            var obj = ElvaLinPublicClass.useDataGridView.ReadDgvToObjArray(dgv_Data_Training);
            //2：得分、3：错误记录、4：时间
            double score = obj.Sum(aa => Convert.ToDouble(aa[2]));
            double error = obj.Sum(aa => Convert.ToDouble(aa[3]));
            double time = obj.Sum(aa => Convert.ToDouble(aa[4]));

            #region //报表信息
            string Practice = @"【练习信息】
    单词个数:{0}
    单词得分:{1}
    测试时间:{2}毫秒
    平均时间:{3}毫秒
    超时:{4}
    错误记录:{5}";

            // The average divides total time by all rows, not just the practiced ones. For
            // example, 3 rows totaling 4500 ms give 1500.00.
            string Report = string.Format(Practice, dgv_Data_Training.Rows.Count.ToString(),
                    score.ToString(),
                    time.ToString("N2"), (time / dgv_Data_Training.Rows.Count).ToString("N2"),
                    keyTime.ToString("N2"), error.ToString());
            #endregion

            #region //单词练习记录
            if (words.Length != 0)
            {
                string STAT = string.Empty;
                for (int i = 0; i < words.Length; i++)
                {
                    // Each word is written as "col0;col1@" with a space between items. For
                    // example, two words give "a;x@ b;y@".
                    STAT += words[i][0] + ";" + words[i][1] + "@";
                    if (i < words.Length - 1)
                    {
                        STAT += " ";
                    }
                }
                Report += string.Format(@"
【练习报表】{0}:{1}", words.Length.ToString(), STAT);
            }
            #endregion

            // The drill has stopped, so the input box is reused to show the report.
            txt_Word.Text = Report;

            //写入练习报表
            Report = string.Concat(new string[] { DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), Environment.NewLine, Environment.NewLine, Report, Environment.NewLine, Environment.NewLine, Environment.NewLine });
            // Prefixes a timestamp and appends the report to the log in the Practice folder
            // created on load.
            ElvaLinPublicClass.SysIO.WriteFile(GlobalVariable.Path_Program + @"\Practice\WordSTATReport.log", Report, true);
        }
    }
}

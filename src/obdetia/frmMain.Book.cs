/*
 * Two ribbon handlers drive book and chapter selection. Picking a book finds its row in TextBook,
 * stores that row's ini path in the shared iniFile field, rebuilds the chapter dropdown from a
 * comma-separated list, and shows the cover and summary labels. Picking a chapter reads
 * '&'-separated English and Chinese strings from that same iniFile, decrypts them with
 * GlobalVariable.MyPass, and fills dgv_Data_Training with one row per word pair. A book must
 * therefore be chosen before any chapter, because the chapter handler relies on iniFile having
 * been set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElvaLinPublicClass;

namespace obdetia
{
    public partial class frmMain:Form
    {
        /// <summary>
        /// 课本切换工作
        /// </summary>
        private void RB_Book_Select_DropDownItemClicked(object sender, System.Windows.Forms.RibbonItemEventArgs e)
        {
            // The chapters are cleared before the lookup, so clicking a book whose text matches no
            // row leaves the chapter dropdown empty.
            RB_Chapter_Select.Items.Clear();//清除章节

            bool found = false;
            int row;
            // This is a linear search that compares column 1 of each row with the clicked text,
            // and the first matching row wins.
            for (row = 0; row < TextBook.GetLength(0); row++)
            {
                if (e.Item.Text == TextBook[row, 1])
                {
                    found = true;
                    break;
                }
            }
            if (found == false)
            {
                return;
            }

            RB_Chapter_Select.Enabled = true;
            // After the loop, row is still the matched row's index because break exits before the
            // increment; column 0 holds the ini path and column 1 the menu text.
            iniFile = TextBook[row, 0];//得到新勾选的课本

            // If the key is missing, Split on the empty default still returns one empty string, so
            // the dropdown gets a single blank chapter.
            string[] UnitS = ElvaLinPublicClass.Ini.GetKeyValue(iniFile, "课本详情", "课本章节", "").Split(',');

            for (int t = 0; t < UnitS.Length; t++)
            {
                string temp = UnitS[t];
                this.RB_Chapter_Select.Items.Add(new RibbonButton(temp));

            }
            // The prompt item is added last, and the chapter handler treats a click on it as a
            // request to merge all chapters.
            this.RB_Chapter_Select.Items.Add(new RibbonButton("请选择..."));//默认提示

            // The previous book's cover is released first, so a missing or unreadable cover file
            // leaves no image instead of the previous book's.
            Image cover = this.Pic_TextBook.BackgroundImage;
            this.Pic_TextBook.BackgroundImage = null;
            if (cover != null) { cover.Dispose(); }
            try//安全地处理图片
            {
                // Any exception from the file read, such as a missing or unreadable image, is
                // swallowed, and the picture stays empty. Image.FromFile keeps the file open until
                // the image is disposed, which is why the old cover is disposed above.
                this.Pic_TextBook.BackgroundImage = Image.FromFile(ElvaLinPublicClass.GlobalVariable.Path_TextBook_Directory + @"\" + ElvaLinPublicClass.Ini.GetKeyValue(iniFile, "描述", "课本封面", ""));
            }
            catch { }
            Lab_TBShow_1.Text = "课程标题：" + ElvaLinPublicClass.Ini.GetKeyValue(iniFile, "描述", "课本名称", "");

            this.Lab_TBShow_2.Text = "【已全部完成】" + ElvaLinPublicClass.Ini.GetKeyValue(iniFile, "描述", "总单词数", "")
 + "个单词，练习" + ElvaLinPublicClass.Ini.GetKeyValue(iniFile, "描述", "总跟读数", "") + "遍";

            this.Lab_TBShow_3.Text = "【今日已完成】" + ElvaLinPublicClass.Ini.GetKeyValue(iniFile, "描述", "描述", "")
 + "个单词，练习" + ElvaLinPublicClass.Ini.GetKeyValue(iniFile, "描述", "今日跟读数", "") + "遍";

            this.Lab_TBShow_4.Text = "配置文件：" + iniFile;

            // This combines the same ini values as the labels, but without their label prefixes.
            TextBookName = ElvaLinPublicClass.Ini.GetKeyValue(iniFile, "描述", "课本名称", "")
 + ElvaLinPublicClass.Ini.GetKeyValue(iniFile, "描述", "总单词数", "")
 + "个单词，练习" + ElvaLinPublicClass.Ini.GetKeyValue(iniFile, "描述", "总跟读数", "") + "遍"
 + ElvaLinPublicClass.Ini.GetKeyValue(iniFile, "描述", "描述", "")
 + "个单词，练习" + ElvaLinPublicClass.Ini.GetKeyValue(iniFile, "描述", "今日跟读数", "") + "遍";

            this.Lab_TBShow_1.Visible = this.Lab_TBShow_2.Visible = this.Lab_TBShow_3.Visible = this.Lab_TBShow_4.Visible = true;
        }

        /// <summary>
        /// 章节选择
        /// </summary>
        private void RB_Chapter_Select_DropDownItemClicked(object sender, System.Windows.Forms.RibbonItemEventArgs e)
        {
            // The grid is cleared first, so an early return for a chapter without data still
            // leaves it empty.
            dgv_Data_Training.Rows.Clear();

            string[] Str_EnFrom = null;
            string[] Str_ZnFrom = null;

            if (e.Item.Text == "请选择...")//未指定章节时融合全部章节的数据
            {
                // This walks the dropdown in item order and skips the prompt, a "全部章节" entry, and
                // any chapter whose decrypted English or Chinese text is empty.
                for (int o = 0; o < RB_Chapter_Select.Items.Count; o++)
                {
                    string UnitName = RB_Chapter_Select.Items[o].Text;
                    if (UnitName == "请选择..." || UnitName == "全部章节")
                        continue;

                    string Cur_English = ElvaLinPublicClass.Ini.GetKeyValue(iniFile, "课本详情", UnitName + "英文", "");
                    string Cur_Chinese = ElvaLinPublicClass.Ini.GetKeyValue(iniFile, "课本详情", UnitName + "中文", "");
                    Cur_English = ElvaLinPublicClass.Encrypt.Decrypt(Cur_English, ElvaLinPublicClass.GlobalVariable.MyPass);
                    Cur_Chinese = ElvaLinPublicClass.Encrypt.Decrypt(Cur_Chinese, ElvaLinPublicClass.GlobalVariable.MyPass);
                    if (Cur_English == string.Empty || Cur_Chinese == string.Empty)
                        continue;

                    string[] Str_EnTo = Cur_English.Split('&');//分割字符
                    string[] Str_ZnTo = Cur_Chinese.Split('&');//分割字符
                    // Both arrays start as null and grow chapter by chapter, which keeps English
                    // and Chinese pieces at matching positions.
                    Str_EnFrom = ElvaLinPublicClass.MathClass.Array_MergeOne<string>(Str_EnFrom, Str_EnTo);
                    Str_ZnFrom = ElvaLinPublicClass.MathClass.Array_MergeOne<string>(Str_ZnFrom, Str_ZnTo);
                }
            }
            else
            {
                string Cur_English = ElvaLinPublicClass.Ini.GetKeyValue(iniFile, "课本详情", e.Item.Text + "英文", "");
                string Cur_Chinese = ElvaLinPublicClass.Ini.GetKeyValue(iniFile, "课本详情", e.Item.Text + "中文", "");
                Cur_English = ElvaLinPublicClass.Encrypt.Decrypt(Cur_English, ElvaLinPublicClass.GlobalVariable.MyPass);
                Cur_Chinese = ElvaLinPublicClass.Encrypt.Decrypt(Cur_Chinese, ElvaLinPublicClass.GlobalVariable.MyPass);
                if (Cur_English == string.Empty || Cur_Chinese == string.Empty)//如果没有数据
                    return;

                Str_EnFrom = Cur_English.Split('&');//分割字符
                Str_ZnFrom = Cur_Chinese.Split('&');//分割字符
            }

            // In the merge case, both the label and TextUnum hold the prompt text.
            Lab_DgvMess.Text = "当前课本：" + e.Item.Text;
            TextUnum = e.Item.Text;//记录当前章节编号

            // The null check covers a merge in which no chapter had data. Pieces are paired by
            // index, so "a&b" with "甲&乙" gives the rows (a, 甲, 0, 0, 0, 0) and (b, 乙, 0, 0, 0, 0).
            for (int i = 0; Str_EnFrom != null && i < Str_EnFrom.Length; i++)
            {
                this.dgv_Data_Training.Rows.Add(Str_EnFrom[i], Str_ZnFrom[i], 0, 0, 0, 0);//添加行
            }

            // The grid is shown and the controls switched over only when at least one row was
            // added.
            if (this.dgv_Data_Training.Rows.Count > 0)
            {
                this.dgv_Data_Training.Visible = true;//开启数据训练窗口
                setEnabled(true, false, true, true, true, true, false, false, false);
            }
        }
    }
}

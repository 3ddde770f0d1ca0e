namespace obdetia
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbon1 = new System.Windows.Forms.Ribbon();
            this.ribbonTab_Training = new System.Windows.Forms.RibbonTab();
            this.ribbonPanel_Book = new System.Windows.Forms.RibbonPanel();
            this.ribbonPanel_Training = new System.Windows.Forms.RibbonPanel();
            this.ribbonPanel_Report = new System.Windows.Forms.RibbonPanel();
            this.ribbonTab_Setting = new System.Windows.Forms.RibbonTab();
            this.ribbonPanel_Theme = new System.Windows.Forms.RibbonPanel();
            this.RB_Book_Select = new System.Windows.Forms.RibbonButton();
            this.RB_Chapter_Select = new System.Windows.Forms.RibbonButtonList();
            this.RB_Begin = new System.Windows.Forms.RibbonButton();
            this.RB_Stop = new System.Windows.Forms.RibbonButton();
            this.RB_Training_Help = new System.Windows.Forms.RibbonButton();
            this.RB_Training_Next = new System.Windows.Forms.RibbonButton();
            this.RB_Game_Difficulty = new System.Windows.Forms.RibbonButton();
            this.RChB_Explain = new System.Windows.Forms.RibbonCheckBox();
            this.RChB_PlayPronunciation = new System.Windows.Forms.RibbonCheckBox();
            this.RB_Now_Report = new System.Windows.Forms.RibbonButton();
            this.RB_History_Report = new System.Windows.Forms.RibbonButton();
            this.RB_History_Generate = new System.Windows.Forms.RibbonButton();
            this.RBB_Theme_Main = new System.Windows.Forms.RibbonButton();
            this.rb_Theme_Color = new System.Windows.Forms.RibbonButton();
            this.RB_Exit = new System.Windows.Forms.RibbonButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgv_Data_Training = new System.Windows.Forms.DataGridView();
            this.Lab_DgvMess = new System.Windows.Forms.Label();
            this.Lab_Word = new System.Windows.Forms.Label();
            this.Lab_WordHelp = new System.Windows.Forms.Label();
            this.Lab_TxtMess = new System.Windows.Forms.Label();
            this.txt_Word = new System.Windows.Forms.TextBox();
            this.webBrow_Help = new System.Windows.Forms.WebBrowser();
            this.webBrow_GetHtml = new System.Windows.Forms.WebBrowser();
            this.Pic_TextBook = new System.Windows.Forms.PictureBox();
            this.Lab_TBShow_1 = new System.Windows.Forms.Label();
            this.Lab_TBShow_2 = new System.Windows.Forms.Label();
            this.Lab_TBShow_3 = new System.Windows.Forms.Label();
            this.Lab_TBShow_4 = new System.Windows.Forms.Label();
            this.panel_PracticeReport = new System.Windows.Forms.Panel();
            this.richTextBox_PracticeReport = new System.Windows.Forms.RichTextBox();
            this.panel_Show_Data = new System.Windows.Forms.Panel();
            this.dgv_Show_Data = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Data_Training)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_TextBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Show_Data)).BeginInit();
            this.panel_PracticeReport.SuspendLayout();
            this.panel_Show_Data.SuspendLayout();
            this.SuspendLayout();
            //
            // ribbon1
            //
            this.ribbon1.Name = "ribbon1";
            this.ribbon1.Minimized = false;
            this.ribbon1.OrbDropDown.BorderRoundness = 8;
            this.ribbon1.OrbDropDown.MenuItems.Add(this.RB_Exit);
            this.ribbon1.QuickAcessToolbar.Visible = false;
            this.ribbon1.Tabs.Add(this.ribbonTab_Training);
            this.ribbon1.Tabs.Add(this.ribbonTab_Setting);
            this.ribbonTab_Training.Text = "练习";
            this.ribbonTab_Training.Panels.Add(this.ribbonPanel_Book);
            this.ribbonTab_Training.Panels.Add(this.ribbonPanel_Training);
            this.ribbonTab_Training.Panels.Add(this.ribbonPanel_Report);
            this.ribbonTab_Setting.Text = "设置";
            this.ribbonTab_Setting.Panels.Add(this.ribbonPanel_Theme);
            this.ribbonPanel_Book.Text = "课本";
            this.ribbonPanel_Book.Items.Add(this.RB_Book_Select);
            this.ribbonPanel_Book.Items.Add(this.RB_Chapter_Select);
            this.ribbonPanel_Training.Text = "练习";
            this.ribbonPanel_Training.Items.Add(this.RB_Begin);
            this.ribbonPanel_Training.Items.Add(this.RB_Stop);
            this.ribbonPanel_Training.Items.Add(this.RB_Training_Help);
            this.ribbonPanel_Training.Items.Add(this.RB_Training_Next);
            this.ribbonPanel_Training.Items.Add(this.RB_Game_Difficulty);
            this.ribbonPanel_Training.Items.Add(this.RChB_Explain);
            this.ribbonPanel_Training.Items.Add(this.RChB_PlayPronunciation);
            this.ribbonPanel_Report.Text = "报表";
            this.ribbonPanel_Report.Items.Add(this.RB_Now_Report);
            this.ribbonPanel_Report.Items.Add(this.RB_History_Report);
            this.ribbonPanel_Report.Items.Add(this.RB_History_Generate);
            this.ribbonPanel_Theme.Text = "外观";
            this.ribbonPanel_Theme.Items.Add(this.RBB_Theme_Main);
            this.ribbonPanel_Theme.Items.Add(this.rb_Theme_Color);
            this.RB_Book_Select.Text = "课本";
            this.RB_Book_Select.DropDownItemClicked += new System.EventHandler<System.Windows.Forms.RibbonItemEventArgs>(this.RB_Book_Select_DropDownItemClicked);
            this.RB_Chapter_Select.Text = "章节";
            this.RB_Chapter_Select.DropDownItemClicked += new System.EventHandler<System.Windows.Forms.RibbonItemEventArgs>(this.RB_Chapter_Select_DropDownItemClicked);
            this.RB_Begin.Text = "开始";
            this.RB_Begin.Click += new System.EventHandler(this.RB_Begin_Click);
            this.RB_Stop.Text = "停止";
            this.RB_Stop.Click += new System.EventHandler(this.RB_Stop_Click);
            this.RB_Training_Help.Text = "提示";
            this.RB_Training_Help.Click += new System.EventHandler(this.RB_Training_Help_Click);
            this.RB_Training_Next.Text = "下一个";
            this.RB_Game_Difficulty.Text = "Level85";
            this.RB_Game_Difficulty.DropDownItems.Add(new System.Windows.Forms.RibbonButton("Level85"));
            this.RB_Game_Difficulty.DropDownItems.Add(new System.Windows.Forms.RibbonButton("Level90"));
            this.RB_Game_Difficulty.DropDownItems.Add(new System.Windows.Forms.RibbonButton("Level95"));
            this.RB_Game_Difficulty.DropDownItems.Add(new System.Windows.Forms.RibbonButton("Level99"));
            this.RB_Game_Difficulty.DropDownItems.Add(new System.Windows.Forms.RibbonButton("英译中"));
            this.RB_Game_Difficulty.DropDownItems.Add(new System.Windows.Forms.RibbonButton("中译英"));
            this.RB_Game_Difficulty.DropDownItems.Add(new System.Windows.Forms.RibbonButton("图片"));
            this.RB_Game_Difficulty.DropDownItemClicked += new System.EventHandler<System.Windows.Forms.RibbonItemEventArgs>(this.RB_Game_Difficulty_DropDownItemClicked);
            this.RChB_Explain.Text = "解释";
            this.RChB_PlayPronunciation.Text = "发音";
            this.RB_Now_Report.Text = "练习报表";
            this.RB_Now_Report.Click += new System.EventHandler(this.RB_Now_Report_Click);
            this.RB_History_Report.Text = "历史报表";
            this.RB_History_Report.Click += new System.EventHandler(this.RB_History_Report_Click);
            this.RB_History_Generate.Text = "生成练习";
            this.RB_History_Generate.Enabled = false;
            this.RB_History_Generate.Click += new System.EventHandler(this.RB_History_Generate_Click);
            this.RBB_Theme_Main.Text = "样式";
            this.RBB_Theme_Main.DropDownItems.Add(new System.Windows.Forms.RibbonButton("-1-"));
            this.RBB_Theme_Main.DropDownItems.Add(new System.Windows.Forms.RibbonButton("-2-"));
            this.RBB_Theme_Main.DropDownItems.Add(new System.Windows.Forms.RibbonButton("-3-"));
            this.RBB_Theme_Main.DropDownItemClicked += new System.EventHandler<System.Windows.Forms.RibbonItemEventArgs>(this.RBB_Theme_Main_DropDownItemClicked);
            this.rb_Theme_Color.Text = "主题颜色";
            this.rb_Theme_Color.DropDownItems.Add(new System.Windows.Forms.RibbonButton("-1-"));
            this.rb_Theme_Color.DropDownItems.Add(new System.Windows.Forms.RibbonButton("-2-"));
            this.rb_Theme_Color.DropDownItems.Add(new System.Windows.Forms.RibbonButton("-3-"));
            this.rb_Theme_Color.DropDownItems.Add(new System.Windows.Forms.RibbonButton("-4-"));
            this.rb_Theme_Color.DropDownItems.Add(new System.Windows.Forms.RibbonButton("-5-"));
            this.rb_Theme_Color.DropDownItems.Add(new System.Windows.Forms.RibbonButton("-6-"));
            this.rb_Theme_Color.DropDownItems.Add(new System.Windows.Forms.RibbonButton("-7-"));
            this.rb_Theme_Color.DropDownItemClicked += new System.EventHandler<System.Windows.Forms.RibbonItemEventArgs>(this.rb_Theme_Color_DropDownItemClicked);
            this.RB_Exit.Text = "退出";
            this.RB_Exit.Click += new System.EventHandler(this.RB_Exit_Click);
            this.ribbon1.OrbStyle = System.Windows.Forms.RibbonOrbStyle.Office_2010;
            this.ribbon1.ThemeColor = System.Windows.Forms.RibbonTheme.Blue;
            //
            // splitContainer1
            //
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.dgv_Data_Training);
            this.splitContainer1.Panel1.Controls.Add(this.Lab_DgvMess);
            this.splitContainer1.Panel2.Controls.Add(this.webBrow_Help);
            this.splitContainer1.Panel2.Controls.Add(this.webBrow_GetHtml);
            this.splitContainer1.Panel2.Controls.Add(this.txt_Word);
            this.splitContainer1.Panel2.Controls.Add(this.Lab_TxtMess);
            this.splitContainer1.Panel2.Controls.Add(this.Lab_WordHelp);
            this.splitContainer1.Panel2.Controls.Add(this.Lab_Word);
            this.splitContainer1.Panel2.Controls.Add(this.Lab_TBShow_4);
            this.splitContainer1.Panel2.Controls.Add(this.Lab_TBShow_3);
            this.splitContainer1.Panel2.Controls.Add(this.Lab_TBShow_2);
            this.splitContainer1.Panel2.Controls.Add(this.Lab_TBShow_1);
            this.splitContainer1.Panel2.Controls.Add(this.Pic_TextBook);
            this.splitContainer1.Size = new System.Drawing.Size(1000, 560);
            this.splitContainer1.SplitterDistance = 460;
            this.splitContainer1.TabIndex = 1;
            //
            // dgv_Data_Training
            //
            this.dgv_Data_Training.Columns.Add("Col_English", "英文");
            this.dgv_Data_Training.Columns.Add("Col_Chinese", "中文");
            this.dgv_Data_Training.Columns.Add("Col_Count", "得分");
            this.dgv_Data_Training.Columns.Add("Col_Error", "错误记录");
            this.dgv_Data_Training.Columns.Add("Col_Time", "时间");
            this.dgv_Data_Training.Columns.Add("Col_Score", "评分");
            // Generate fills this grid with the nine-cell rows of the history report; their last
            // three cells go to hidden columns, as Mono's grid refuses cells past its columns.
            this.dgv_Data_Training.Columns.Add("Col_Date", "日期");
            this.dgv_Data_Training.Columns.Add("Col_Book", "课本");
            this.dgv_Data_Training.Columns.Add("Col_Unit", "章节");
            this.dgv_Data_Training.Columns["Col_Date"].Visible = false;
            this.dgv_Data_Training.Columns["Col_Book"].Visible = false;
            this.dgv_Data_Training.Columns["Col_Unit"].Visible = false;
            this.dgv_Data_Training.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Data_Training.Name = "dgv_Data_Training";
            this.dgv_Data_Training.Visible = false;
            this.dgv_Data_Training.TabIndex = 0;
            //
            // Lab_DgvMess
            //
            this.Lab_DgvMess.Dock = System.Windows.Forms.DockStyle.Top;
            this.Lab_DgvMess.Name = "Lab_DgvMess";
            this.Lab_DgvMess.Size = new System.Drawing.Size(460, 24);
            //
            // Pic_TextBook, Lab_TBShow_1..4: the chosen book
            //
            this.Pic_TextBook.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Pic_TextBook.Location = new System.Drawing.Point(12, 12);
            this.Pic_TextBook.Name = "Pic_TextBook";
            this.Pic_TextBook.Size = new System.Drawing.Size(120, 160);
            this.Lab_TBShow_1.AutoSize = true;
            this.Lab_TBShow_1.Location = new System.Drawing.Point(145, 16);
            this.Lab_TBShow_1.Name = "Lab_TBShow_1";
            this.Lab_TBShow_1.Visible = false;
            this.Lab_TBShow_2.AutoSize = true;
            this.Lab_TBShow_2.Location = new System.Drawing.Point(145, 56);
            this.Lab_TBShow_2.Name = "Lab_TBShow_2";
            this.Lab_TBShow_2.Visible = false;
            this.Lab_TBShow_3.AutoSize = true;
            this.Lab_TBShow_3.Location = new System.Drawing.Point(145, 96);
            this.Lab_TBShow_3.Name = "Lab_TBShow_3";
            this.Lab_TBShow_3.Visible = false;
            this.Lab_TBShow_4.AutoSize = true;
            this.Lab_TBShow_4.Location = new System.Drawing.Point(145, 136);
            this.Lab_TBShow_4.Name = "Lab_TBShow_4";
            this.Lab_TBShow_4.Visible = false;
            //
            // Lab_Word, Lab_WordHelp, Lab_TxtMess, txt_Word: the word asked, its answer and the typing
            //
            this.Lab_Word.AutoSize = true;
            this.Lab_Word.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold);
            this.Lab_Word.Location = new System.Drawing.Point(12, 190);
            this.Lab_Word.Name = "Lab_Word";
            this.Lab_Word.Visible = false;
            this.Lab_WordHelp.AutoSize = true;
            this.Lab_WordHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.Lab_WordHelp.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Lab_WordHelp.Location = new System.Drawing.Point(12, 240);
            this.Lab_WordHelp.Name = "Lab_WordHelp";
            this.Lab_WordHelp.Visible = false;
            this.Lab_TxtMess.AutoSize = true;
            this.Lab_TxtMess.Location = new System.Drawing.Point(12, 275);
            this.Lab_TxtMess.Name = "Lab_TxtMess";
            this.txt_Word.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.txt_Word.Location = new System.Drawing.Point(12, 300);
            this.txt_Word.Multiline = true;
            this.txt_Word.Name = "txt_Word";
            this.txt_Word.Size = new System.Drawing.Size(500, 120);
            this.txt_Word.TabIndex = 0;
            this.txt_Word.Visible = false;
            //
            // webBrow_Help shows the explanation; webBrow_GetHtml looks it up unseen
            //
            this.webBrow_Help.Location = new System.Drawing.Point(12, 430);
            this.webBrow_Help.Name = "webBrow_Help";
            this.webBrow_Help.ScriptErrorsSuppressed = true;
            this.webBrow_Help.Size = new System.Drawing.Size(500, 120);
            this.webBrow_GetHtml.Name = "webBrow_GetHtml";
            this.webBrow_GetHtml.ScriptErrorsSuppressed = true;
            this.webBrow_GetHtml.Visible = false;
            this.webBrow_GetHtml.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrow_GetHtml_DocumentCompleted);
            //
            // panel_PracticeReport
            //
            this.panel_PracticeReport.Controls.Add(this.richTextBox_PracticeReport);
            this.panel_PracticeReport.Name = "panel_PracticeReport";
            this.panel_PracticeReport.Visible = false;
            this.richTextBox_PracticeReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_PracticeReport.Name = "richTextBox_PracticeReport";
            this.richTextBox_PracticeReport.ReadOnly = true;
            //
            // panel_Show_Data
            //
            this.panel_Show_Data.Controls.Add(this.dgv_Show_Data);
            this.panel_Show_Data.Name = "panel_Show_Data";
            this.panel_Show_Data.Visible = false;
            this.dgv_Show_Data.Columns.Add("Show_English", "英文");
            this.dgv_Show_Data.Columns.Add("Show_Chinese", "中文");
            this.dgv_Show_Data.Columns.Add("Show_Count", "得分");
            this.dgv_Show_Data.Columns.Add("Show_Error", "错误记录");
            this.dgv_Show_Data.Columns.Add("Show_Time", "时间");
            this.dgv_Show_Data.Columns.Add("Show_Score", "评分");
            this.dgv_Show_Data.Columns.Add("Show_Date", "日期");
            this.dgv_Show_Data.Columns.Add("Show_Book", "课本");
            this.dgv_Show_Data.Columns.Add("Show_Unit", "章节");
            this.dgv_Show_Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Show_Data.Name = "dgv_Show_Data";
            this.dgv_Show_Data.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgv_Show_Data_RowPostPaint);
            //
            // frmMain
            //
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel_PracticeReport);
            this.Controls.Add(this.panel_Show_Data);
            this.Controls.Add(this.ribbon1);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "obdetia";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Data_Training)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_TextBook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Show_Data)).EndInit();
            this.panel_PracticeReport.ResumeLayout(false);
            this.panel_Show_Data.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Ribbon ribbon1;
        private System.Windows.Forms.RibbonTab ribbonTab_Training;
        private System.Windows.Forms.RibbonTab ribbonTab_Setting;
        private System.Windows.Forms.RibbonPanel ribbonPanel_Book;
        private System.Windows.Forms.RibbonPanel ribbonPanel_Training;
        private System.Windows.Forms.RibbonPanel ribbonPanel_Report;
        private System.Windows.Forms.RibbonPanel ribbonPanel_Theme;
        private System.Windows.Forms.RibbonButton RB_Book_Select;
        private System.Windows.Forms.RibbonButtonList RB_Chapter_Select;
        private System.Windows.Forms.RibbonButton RB_Begin;
        private System.Windows.Forms.RibbonButton RB_Stop;
        private System.Windows.Forms.RibbonButton RB_Training_Help;
        private System.Windows.Forms.RibbonButton RB_Training_Next;
        private System.Windows.Forms.RibbonButton RB_Game_Difficulty;
        private System.Windows.Forms.RibbonCheckBox RChB_Explain;
        private System.Windows.Forms.RibbonCheckBox RChB_PlayPronunciation;
        private System.Windows.Forms.RibbonButton RB_Now_Report;
        private System.Windows.Forms.RibbonButton RB_History_Report;
        private System.Windows.Forms.RibbonButton RB_History_Generate;
        private System.Windows.Forms.RibbonButton RBB_Theme_Main;
        private System.Windows.Forms.RibbonButton rb_Theme_Color;
        private System.Windows.Forms.RibbonButton RB_Exit;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView dgv_Data_Training;
        private System.Windows.Forms.Label Lab_DgvMess;
        private System.Windows.Forms.Label Lab_Word;
        private System.Windows.Forms.Label Lab_WordHelp;
        private System.Windows.Forms.Label Lab_TxtMess;
        private System.Windows.Forms.TextBox txt_Word;
        private System.Windows.Forms.WebBrowser webBrow_Help;
        private System.Windows.Forms.WebBrowser webBrow_GetHtml;
        private System.Windows.Forms.PictureBox Pic_TextBook;
        private System.Windows.Forms.Label Lab_TBShow_1;
        private System.Windows.Forms.Label Lab_TBShow_2;
        private System.Windows.Forms.Label Lab_TBShow_3;
        private System.Windows.Forms.Label Lab_TBShow_4;
        private System.Windows.Forms.Panel panel_PracticeReport;
        private System.Windows.Forms.RichTextBox richTextBox_PracticeReport;
        private System.Windows.Forms.Panel panel_Show_Data;
        private System.Windows.Forms.DataGridView dgv_Show_Data;
    }
}

/*
 * Keeps per-word training data for the main form: it saves the training grid with book and unit
 * details, plays a word's pronunciation, shows its help page, and bumps counters for a matched
 * word. The shared state is dgv_Data_Training. The counter methods find a word in column 0 or 1.
 * They add to column 2 or 3 as whole numbers, or add seconds to column 4. Write_PracticeAnalyze
 * then saves columns 0 to 5 of every row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Net;
using ElvaLinPublicClass;
using System.Linq;

namespace obdetia
{
	public partial class frmMain : Form
	{
		/// <summary>
		/// Each grid row becomes a nine-item record: a formatted timestamp, TextBookName, TextUnum,
		/// then the row's first six cells. All records go out in one SysIO.WriteFile call, even
		/// when the grid is empty.
		/// </summary>
		private void Write_PracticeAnalyze()
		{
			List<object[]> list = new List<object[]>();
			int row = 0;
			while (row < dgv_Data_Training.Rows.Count)
			{
				object[] rowValue = new object[9];
				// DateTime.Now is read again for each row, so the stamps of rows in one save can
				// differ.
				rowValue[0] = DateTime.Now.ToString(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(1402));
				rowValue[1] = TextBookName;
				rowValue[2] = TextUnum;
				rowValue[3] = dgv_Data_Training.Rows[row].Cells[0].Value;
				rowValue[4] = dgv_Data_Training.Rows[row].Cells[1].Value;
				rowValue[5] = dgv_Data_Training.Rows[row].Cells[2].Value;
				rowValue[6] = dgv_Data_Training.Rows[row].Cells[3].Value;
				rowValue[7] = dgv_Data_Training.Rows[row].Cells[4].Value;
				rowValue[8] = dgv_Data_Training.Rows[row].Cells[5].Value;
				list.Add(rowValue);
				row++;
			}
			SysIO.WriteFile(GlobalVariable.Path_Program + fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(650), list.ToArray(), true, true);
		}

		/// <summary>
		/// Nothing happens unless the checkbox is checked and Lab_WordHelp has text. The audio file
		/// is kept in the word dictionary folder and is downloaded only when it is not there yet.
		/// </summary>
		private void PlayWord_Mp3()
		{
			string mp3Path = string.Empty;
			string url = PlaySound_WordHttp + fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(1450) + Lab_WordHelp.Text;
			if (RChB_PlayPronunciation.Checked && Lab_WordHelp.Text != string.Empty)
			{
				mp3Path = GlobalVariable.Path_WordDict_Directory + fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(214) + Lab_WordHelp.Text + fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(1438);
				if (!File.Exists(mp3Path))
				{
					WebClient wc = new WebClient();
					try
					{
						wc.DownloadFile(url, mp3Path);
					}
					catch
					{
						// After a failed download, playback is still tried, so the message box
						// below may follow this text.
						txt_Word.Text = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(1458);
					}
					wc.Dispose();
				}
				try
				{
					AudioPlayWindows.AudioPlay player = new AudioPlayWindows.AudioPlay(new AudioPlayWindows.AudioModel(mp3Path, Guid.NewGuid().ToString(), null));
					player.Play();
					player.Dispose();
				}
				catch
				{
					MessageBox.Show(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(1498), fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(642), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
		}

		/// <summary>
		/// PressHelp picks which of two local help files to show. If that file is missing, the
		/// word's address is loaded in webBrow_GetHtml, and webBrow_Help is left unchanged.
		/// </summary>
		private void ShowHelp()
		{
			string path = GlobalVariable.Path_WordDict_Directory + fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(214) + Lab_WordHelp.Text + fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(220);
			if (PressHelp)
			{
				path = GlobalVariable.Path_WordDict_Directory + fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(214) + Lab_WordHelp.Text + fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(280);
			}
			if (!File.Exists(path))
			{
				string url = fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(1514) + Lab_WordHelp.Text;
				webBrow_GetHtml.Navigate(url);
			}
			else
			{
				try
				{
					webBrow_Help.Navigate(path);
				}
				catch
				{
					MessageBox.Show(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(1596), fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(642), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			// Focus goes back to the input box on every path.
			txt_Word.Focus();
		}

		/// <summary>
		/// Only the first row whose trimmed cell equals the trimmed word is changed. Column 1 is
		/// searched when English is true, else column 0. For example, with cell " apple" and word
		/// "apple ", a column 2 value of "3" becomes 4. A null or empty word returns at once, but a
		/// word of only spaces does not.
		/// </summary>
		private void setDgv_Col2_Add(string word, bool English = true)
		{
			int Column = 1;
			if (!English)
			{
				Column = 0;
			}
			if (word == null)
			{
				return;
			}
			if (word == string.Empty)
			{
				return;
			}
			for (int i = 0; i < dgv_Data_Training.Rows.Count; i++)
			{
				if (dgv_Data_Training.Rows[i].Cells[Column].Value.ToString().Trim() == word.Trim())
				{
					dgv_Data_Training.Rows[i].Cells[2].Value = System.Convert.ToInt32(dgv_Data_Training.Rows[i].Cells[2].Value.ToString()) + 1;
					break;
				}
			}
		}

		/// <summary>
		/// Works like setDgv_Col2_Add, but counts in column 3.
		/// </summary>
		private void setDgv_Col3_Add(string word, bool English = true)
		{
			int Column = 1;
			if (!English)
			{
				Column = 0;
			}
			if (word == null)
			{
				return;
			}
			if (word == string.Empty)
			{
				return;
			}
			for (int i = 0; i < dgv_Data_Training.Rows.Count; i++)
			{
				if (dgv_Data_Training.Rows[i].Cells[Column].Value.ToString().Trim() == word.Trim())
				{
					dgv_Data_Training.Rows[i].Cells[3].Value = System.Convert.ToInt32(dgv_Data_Training.Rows[i].Cells[3].Value.ToString()) + 1;
					break;
				}
			}
		}

		/// <summary>
		/// Adds timeCount, given in milliseconds, to the seconds total in column 4. For example,
		/// 2.5 plus 1500 ms gives 4.0, which is then stored back as formatted text.
		/// </summary>
		private void setDgv_Col4_Add(string word, int timeCount, bool English = true)
		{
			int Column = 1;
			if (!English)
			{
				Column = 0;
			}
			if (word == null)
			{
				return;
			}
			if (word == string.Empty)
			{
				return;
			}
			for (int i = 0; i < dgv_Data_Training.Rows.Count; i++)
			{
				if (dgv_Data_Training.Rows[i].Cells[Column].Value.ToString().Trim() == word.Trim())
				{
					double Val = System.Convert.ToDouble(dgv_Data_Training.Rows[i].Cells[4].Value.ToString());
					// Dividing by 1000.0 keeps the fraction. Integer division would turn 1500 into
					// 1.
					Val += timeCount / 1000.0;
					dgv_Data_Training.Rows[i].Cells[4].Value = Val.ToString(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(1612));
					break;
				}
			}
		}
	}
}

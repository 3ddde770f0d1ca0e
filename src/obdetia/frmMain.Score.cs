/*
 * Scores each training row in the grid from its time, repeat count, text length and error count,
 * writing the result to column 5. It can also pass rows whose text matches a word to the
 * grid-scrolling helper, and it releases designer components on disposal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ElvaLinPublicClass;

namespace obdetia
{
	public partial class frmMain : Form
	{
		/// <summary>
		/// The average is the total time of all rows divided by length times count over the
		/// qualifying rows. It is stored in keyTime and used as the expected time per character.
		/// </summary>
		private void setDgv_Col5_Calculate()
		{
			double average = 0.0;
			double weightSum = 0.0;
			List<object[]> rows = ElvaLinPublicClass.useDataGridView.ReadDgvToObjArray(dgv_Data_Training);
			double timeSum = rows.Sum(row => Convert.ToDouble(row[4]));
			for (int i = 0; i < dgv_Data_Training.Rows.Count; i++)
			{
				double time = Convert.ToDouble(dgv_Data_Training.Rows[i].Cells[4].Value.ToString());
				double count = Convert.ToDouble(dgv_Data_Training.Rows[i].Cells[2].Value.ToString());
				// Rows with almost no time or a count below 1 are left out of the weighting, and
				// later left unscored.
				if (time <= 0.1 || count < 1.0)
				{
					continue;
				}
				double length = dgv_Data_Training.Rows[i].Cells[1].Value.ToString().Trim().Length;
				weightSum += length * count;
			}
			if (timeSum <= 0.0)
			{
				return;
			}
			average = timeSum / weightSum;
			keyTime = average;
			double factor = 0.0;
			// The factor raises the error penalty and lowers the bonus. It stays 0 for any
			// unmatched difficulty text.
			if (this.RB_Game_Difficulty.Text == "UNREADABLE_944")
			{
				factor = 3.0;
			}
			if (this.RB_Game_Difficulty.Text == "英译中")
			{
				factor = 5.0;
			}
			if (this.RB_Game_Difficulty.Text == "中译英")
			{
				factor = 7.0;
			}
			if (this.RB_Game_Difficulty.Text == "图片")
			{
				factor = 9.0;
			}
			for (int i = 0; i < dgv_Data_Training.Rows.Count; i++)
			{
				double time = Convert.ToDouble(dgv_Data_Training.Rows[i].Cells[4].Value.ToString());
				double count = Convert.ToDouble(dgv_Data_Training.Rows[i].Cells[2].Value.ToString());
				double length = dgv_Data_Training.Rows[i].Cells[1].Value.ToString().Length;
				double errors = Convert.ToInt32(dgv_Data_Training.Rows[i].Cells[3].Value.ToString());
				if (time <= 0.1 || count < 1.0)
				{
					continue;
				}
				// With length 5, count 2, average 0.5 and factor 5, expected is 5.5. A time of 6.6
				// gives 80. One error leaves 75, and the count bonus brings it to 76.
				double expected = length * count * average + (10.0 - factor) / 10.0;
				double score;
				if (time <= expected)
				{
					score = 100.0;
				}
				else
				{
					score = time > 0.0 ? (1.0 - (time - expected) / expected) * 100.0 : 0.0;
				}
				score -= errors * factor;
				score += count * (10.0 - factor) / 10.0;
				if (score < 1.0)
				{
					score = 0.0;
				}
				if (score >= 100.0)
				{
					score = 100.0;
				}
				dgv_Data_Training.Rows[i].Cells[5].Value = score.ToString(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(1292));
			}
		}

		/// <summary>
		/// Compares case-insensitively against column 1 when English is true, otherwise column 0.
		/// </summary>
		private void findDgvRow(string word, bool English = true)
		{
			if (word == null || word == string.Empty)
			{
				return;
			}
			int column = 0;
			if (English)
			{
				column = 1;
			}
			for (int i = 0; i < dgv_Data_Training.Rows.Count; i++)
			{
				if (dgv_Data_Training.Rows[i].Cells[column].Value.ToString().ToLower() == word.ToLower())
				{
					ElvaLinPublicClass.useDataGridView.Rolling_DgvRows(dgv_Data_Training, i, true, false);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

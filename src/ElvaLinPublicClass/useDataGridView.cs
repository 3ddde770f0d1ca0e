/*
 * Static helpers that set up a WinForms DataGridView, add its columns, fill it from a list of
 * object arrays or a DataTable, and read its contents back out. They also switch double buffering
 * on through reflection, remove all columns, and scroll to a row. Most methods take the grid as
 * object and cast it to DataGridView inside, so passing any other control throws
 * InvalidCastException. The two fill methods share the static ReturnMessage: each clears it first
 * and writes errors into it, and IsNull reads it afterwards. Because it is static, one message
 * serves every grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace ElvaLinPublicClass
{
    class useDataGridView
    {
        /// <summary>
        /// Error text left by the latest FillDgv_ListObj or FillDgv_DataTable call; empty means
        /// that call recorded no error.
        /// </summary>
        public static string ReturnMessage { get; set; }

        /// <summary>
        /// True only when ReturnMessage is exactly empty, so after a fill it means no error was
        /// recorded; a null message gives false.
        /// </summary>
        public static bool IsNull
        {
            get
            {
                if (ReturnMessage == string.Empty)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Gives the grid single-row, full-row, read-only selection with fixed header sizes; users
        /// cannot add rows, so Rows.Count later counts only data rows.
        /// </summary>
        public static void Initialize_DataGridView(object Dgv)
        {
            ((DataGridView)Dgv).SelectionMode = DataGridViewSelectionMode.FullRowSelect;                   // 1.设置区域选择模式
            ((DataGridView)Dgv).RowHeadersVisible = true;                                                   // 2.行表头显示
            ((DataGridView)Dgv).RowHeadersWidth = 50;                                                       // 3.设置表头宽度
            ((DataGridView)Dgv).ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;   // 4.允许调整标题高度
            ((DataGridView)Dgv).ColumnHeadersHeight = 40;                                                                // 5.设置表头高度
            ((DataGridView)Dgv).RowHeadersDefaultCellStyle.Padding = new Padding(((DataGridView)Dgv).RowHeadersWidth); // 6.设置表头内容边距
            ((DataGridView)Dgv).RowHeadersDefaultCellStyle.Font = new Font("宋体", 12, FontStyle.Bold);     // 7.设置表头内容字体和大小
            ((DataGridView)Dgv).ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;            // 8.修改标题样式
            ((DataGridView)Dgv).AllowUserToDeleteRows = false;                                              // 9.禁止用户删除新行
            ((DataGridView)Dgv).AllowUserToAddRows = false;                                                 // 10.禁止用户添加新行
            ((DataGridView)Dgv).ReadOnly = true;                                                            // 11.只读 Dgv控件
            ((DataGridView)Dgv).MultiSelect = false;                                                        // 12.能否选中多行;
        }

        /// <summary>
        /// 初始化[标题名称] [标题宽度] 
        /// </summary>
        /// <param name="Dgv">DgvForm名称</param>
        /// <param name="TitleName">标题数组</param>
        /// <param name="TitleWidth">标题宽度数组</param>
        public static void SetDgvTitle(object Dgv, object TitleName, object TitleWidth)
        {
            // One text-box cell instance is the template for every column added below.
            var Cell = new DataGridViewTextBoxCell();// 创建标题行单元格样式对象
            // TitleName must be an object array or a covariant reference array such as string[];
            // its length sets the column count, and TitleWidth is read at the same index.
            for (int i = 0; i < ((Array)TitleName).Length; i++)
            {
                var Col = new DataGridViewColumn();
                Col.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;   // 取消自动调整宽度
                Col.Name = (string)((object[])TitleName)[i];
                // Width falls back to 100 when TitleWidth is shorter than TitleName, holds a
                // non-string entry, or holds text that does not parse; for example {"80", 5,
                // "abc"} gives widths 80, 100, 100.
                int Width = 100;
                try
                {
                    Width = System.Convert.ToInt32((string)((object[])TitleWidth)[i]);
                }
                catch
                {
                }
                Col.Width = Width;
                // Name and header text are both set to the title, so ReadDgvToTable later names
                // its table columns with the same text.
                Col.HeaderText = (string)((object[])TitleName)[i];
                Col.SortMode = DataGridViewColumnSortMode.Automatic;
                Col.CellTemplate = Cell;
                ((DataGridView)Dgv).Columns.Add(Col);
            }
        }

        /// <summary>
        /// 更改Datagridview列宽
        /// </summary>
        /// <param name="Dgv">控件名称</param>
        /// <param name="TitleWidth">要更改标题的宽度</param>
        public static void SetDgvColWidth(object Dgv, object TitleWidth)
        {
            // 创建标题行单元格样式对象
            var Cell = new DataGridViewTextBoxCell();
            // Widths go to columns 0 onward in order. Each entry must be a numeric string and the
            // array no longer than the column count; otherwise the cast, parse or index exception
            // reaches the caller, and any widths already set stay set.
            for (int i = 0; i < ((Array)TitleWidth).Length; i++)
            {
                ((DataGridView)Dgv).Columns[i].Width = Convert.ToInt32((string)((object[])TitleWidth)[i]);
            }
        }

        /// <summary>
        /// 把数组或者集合里面的数据追加到 Datagridview里面
        /// </summary>
        /// <param name="Dgv">控件名称</param>
        /// <param name="xlsData">你要输入到控件数组或者集合</param>
        /// <param name="BeginCol">从第几列开始添加标题</param>
        /// <returns></returns>
        public static bool FillDgv_ListObj(object Dgv, List<object[]> xlsData, int BeginCol)
        {
            // Clearing first means a later IsNull check reflects only this call.
            ReturnMessage = string.Empty;
            if (xlsData == null) 
            {
                ReturnMessage = "数据不能为null!";
                return false;
            }

            // BeginCol is a list index, so the first BeginCol entries are skipped; with BeginCol
            // 1, entry 0 is never added. Null entries are skipped without a message.
            for (int i = BeginCol; i < xlsData.Count; i++)
            {
                if (xlsData[i] == null) continue;
                try
                {
                    ((DataGridView)Dgv).Rows.Add(xlsData[i]);
                }
                catch (ArgumentNullException ex1)
                {
                    // Failures are appended, not returned, so later rows still load; the row
                    // number is one-based, so list index 4 is reported as row 5.
                    ReturnMessage += string.Format("\n第{0}行数据报错：{1}", (i + 1).ToString(), ex1.Message);
                }
                catch (InvalidOperationException ex2)
                {
                    ReturnMessage += string.Format("\n第{0}行数据报错：{1}", (i + 1).ToString(), ex2.Message);
                }
            }
            // Returns true even when some rows failed; callers learn of partial failure only
            // through IsNull or ReturnMessage.
            return true;
        }

        /// <summary>
        /// 将DataTable数据追加到Datagridview里面
        /// </summary>
        /// <param name="Dgv">控件名称</param>
        /// <param name="xlsData">要追加到控件的DataTable</param>
        /// <param name="BeginCol">从第几列开始追加</param>
        /// <returns></returns>
        public static bool FillDgv_DataTable(object Dgv, object xlsData, int BeginCol = 0)
        {
            bool flag;
            ReturnMessage = string.Empty;
            // A non-DataTable argument passes this check and then throws InvalidCastException from
            // the cast in the loop, which nothing here catches.
            if (xlsData == null)
            {
                ReturnMessage = "数据源填充失败!";
                flag = false;
            }
            else
            {
                // The default BeginCol = 0 starts at the table's first row.
                for (int i = BeginCol; i < ((DataTable)xlsData).Rows.Count; i++)
                {
                    // Unlike the list version, the first failing row stops the fill and replaces
                    // ReturnMessage, while rows added before it stay in the grid.
                    try
                    {
                        ((DataGridView)Dgv).Rows.Add(((DataTable)xlsData).Rows[i].ItemArray);
                    }
                    catch (ArgumentNullException ex1)
                    {
                        ReturnMessage = string.Format("数据源填充失败！\n错误：{0}", ex1.Message);
                        flag = false;
                        return flag;
                    }
                    catch (InvalidOperationException ex2)
                    {
                        ReturnMessage = string.Format("数据源填充失败！\n错误：{0}", ex2.Message);
                        flag = false;
                        return flag;
                    }
                }
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// 将Datagridview数据追加到List[object]数组里面
        /// </summary>
        /// <param name="Dgv">控件名称</param>
        /// <returns></returns>
        public static List<object[]> ReadDgvToObjArray(object Dgv)
        {
            // Each cell value is copied as-is into an array sized to ColumnCount. Any exception,
            // including a non-grid argument, discards the partial list and gives null.
            try
            {
                List<object[]> results = new List<object[]>();
                for (int i = 0; i < ((DataGridView)Dgv).Rows.Count; i++)
                {
                    object[] item = new object[((DataGridView)Dgv).ColumnCount];
                    for (int ii = 0; ii < ((DataGridView)Dgv).ColumnCount; ii++)
                    {
                        item[ii] = ((DataGridView)Dgv).Rows[i].Cells[ii].Value;
                    }
                    results.Add(item);
                }
                return results;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 将Datagridview数据追加到DataTable里面
        /// </summary>
        /// <param name="dgv">控件名称</param>
        /// <returns></returns>
        public static DataTable ReadDgvToTable(object dgv)
        {
            try
            {
                DataTable results = new DataTable();
                for (int i = 0; i < ((DataGridView)dgv).Columns.Count; i++)
                {
                    // Table columns take the grid column Names with the default string type; two
                    // grid columns with the same Name make Add throw, and the method returns null.
                    var Col = new DataColumn(((DataGridView)dgv).Columns[i].Name);
                    results.Columns.Add(Col);
                }
                for (int i = 0; i < ((DataGridView)dgv).Rows.Count; i++)
                {
                    var Row = results.NewRow();
                    for (int ii = 0; ii < ((DataGridView)dgv).Columns.Count; ii++)
                    {
                        // Convert.ToString turns a null cell into an empty string, so every table
                        // value is text.
                        Row[ii] = Convert.ToString(((DataGridView)dgv).Rows[i].Cells[ii].Value);
                    }
                    results.Rows.Add(Row);
                }
                return results;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 开启控件的双缓冲
        /// </summary>
        /// <param name="control">控件名</param>
        /// <param name="isDoubleBuffered">是否开启(Bool)</param>
        public static void SetDoubleBuffered_DataGridView(ref DataGridView control, bool isDoubleBuffered = true)
        {
            // GetType gives the runtime type, and DoubleBuffered is a non-public instance
            // property, hence the reflection lookup with those flags; the ListView and Ribbon
            // versions below repeat the same steps.
            Type dgvType = control.GetType();
            System.Reflection.PropertyInfo pi = dgvType.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            pi.SetValue(control, isDoubleBuffered, null);
        }

        /// <summary>
        /// 开启控件的双缓冲
        /// </summary>
        /// <param name="control">控件名</param>
        /// <param name="isDoubleBuffered">是否开启(Bool)</param>
        public static void SetDoubleBuffered_ListView(ref ListView control, bool isDoubleBuffered = true)
        {
            Type controlType = control.GetType();
            System.Reflection.PropertyInfo pi = controlType.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            pi.SetValue(control, isDoubleBuffered, null);
        }

        /// <summary>
        /// 开启控件的双缓冲
        /// </summary>
        /// <param name="control">控件名</param>
        /// <param name="isDoubleBuffered">是否开启(Bool)</param>
        public static void SetDoubleBuffered_Ribbon(ref Ribbon control, bool isDoubleBuffered = true)
        {
            // If the runtime type exposes no such instance property, GetProperty returns null and
            // SetValue throws NullReferenceException to the caller.
            Type controlType = control.GetType();
            System.Reflection.PropertyInfo pi = controlType.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            pi.SetValue(control, isDoubleBuffered, null);
        }

        /// <summary>
        /// 清楚Datagridview数据
        /// </summary>
        /// <param name="Dgv">要清除的控件名</param>
        public static void ClearDgv(ref DataGridView Dgv)
        {
            // The count is read once before the loop because ColumnCount drops with each removal;
            // removing index 0 each time clears every column, so 3 columns take 3 removals.
            int CountCols = Dgv.ColumnCount;
            for (var i = 0; i < CountCols; i++)
            {
                Dgv.Columns.RemoveAt(0);
            }
        }

        /// <summary>
        /// 控制DataGridView滚动（行）
        /// </summary>
        /// <param name="dgv">控件名</param>
        /// <param name="t">第几行行被选中</param>
        /// <param name="Select">被选中行了不</param>
        /// <param name="MultiSelect">是否支持多选</param>
        public static void Rolling_DgvRows(object dgv, int t, bool Select = true, bool MultiSelect = true)
        {
            // An empty grid returns at once. With rows present, an out-of-range t makes Rows[t] or
            // the scroll setter throw, and the empty catch swallows it after MultiSelect has
            // already changed.
            if (((DataGridView)dgv).Rows.Count <= 0)
                return;

            try
            {
                ((DataGridView)dgv).MultiSelect = MultiSelect;          // 是否多选

                // Selection happens before scrolling, so a failing selection also skips the
                // scroll.
                if (Select)
                    ((DataGridView)dgv).Rows[t].Selected = true;
                ((DataGridView)dgv).FirstDisplayedScrollingRowIndex = t;
            }
            catch
            { }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Threading.Tasks;

namespace ElvaLinPublicClass
{
    /// <summary>
    /// 文件与文件夹操作的公共方法。
    /// </summary>
    class SysIO
    {
        #region ==File Operate==
        /// <summary>
        /// 判断文件是否存在。存在返回TRUE，否则返回FALSE。
        /// </summary>
        /// <param name="fileUrl">绝对路径</param>
        /// <returns>bool</returns>
        public static bool FileExists(object fileUrl)
        {
            return File.Exists((string)fileUrl);
        }

        /// <summary>
        /// 获取文件后缀
        /// </summary>
        /// <param name="fileUrl">文件绝对路径</param>
        /// <returns></returns>
        public static string GetFileExtension(object fileUrl)
        {
            FileInfo f = new FileInfo((string)fileUrl);
            return f.Extension;
        }

        /// <summary>
        /// 读取文件内容至一个多维Object数组。
        /// 
        /// 以数组[ ][ ]的形式返回：
        /// 行数，列数
        /// 因为读取到数组中的内容半的不是String类型，所以这里直接填Object。
        /// </summary>
        /// <param name="fileUrl">读取文件路径</param>
        /// <returns></returns>
        public static Object[][] ReadFileContextToArray(object fileUrl)
        {
            try
            {
                //增加IsNullOrWhiteSpace(fArr[i]) 判断。防止NULL值出现带来无法解析的问题。
                #region 计算行列数，为数组能够建立内存分配服务。
                string[] fArr = ReadFileContext(fileUrl, true, Encoding.GetEncoding(936)).Replace("\r\n", "\n").Split('\n');
                int rowCount = 0;
                for (int i = 0; i < fArr.Length; i++)
                {
                   if (!String.IsNullOrWhiteSpace(fArr[i]))
                    rowCount++;
                }
                #endregion

                #region 建立多维数组并赋值

                int index;
                int row = 0;

                // The array holds one slot per non-blank line, so its length can be less than the
                // number of split lines.
                Object[][] Arr = new Object[rowCount][];    //行数，列数

                for (index = 0; index < fArr.Length; index++)
                {
                    // Blank and whitespace-only lines are skipped here as in the count above; each
                    // other line takes the next slot.
                    if (!((fArr[index] == null) || (fArr[index].Trim().Length < 1)))
                    {
                        Arr[row++] = fArr[index].Split('\t');
                    }
                }

                #endregion



                return Arr;
            }
            catch
            {
                // Any failure, including a missing file, gives null, so callers must check for
                // null.
                return null;
            }
        }


        /// <summary>
        /// 该方法用来读取文件并返回其类型是DataTable。
        /// </summary>
        /// <param name="fileUrl">文件</param>
        /// <param name="Columns">表头列内容</param>
        /// <param name="ColType">列内容类型</param>
        /// <returns></returns>
        public static DataTable ReadFileContextToDT(object fileUrl, object Columns, object ColType)
        {
            // "\r\n" endings are taken as '\n', so no '\r' stays at the end of a line's last cell.
            string[] fArr = ReadFileContext(fileUrl, true, Encoding.GetEncoding(936)).Replace("\r\n", "\n").Split('\n'); //一行行分割文件的内容
            DataTable DT = new DataTable();                                                         //创建一个表格

            // Columns and ColType are parallel arrays: entry j of ColType is the type name for
            // column j. These lines run outside the try, so a failure here throws instead of
            // returning null.
            for (int j = 0; j < ((Array)Columns).Length; j++)                                       //开始向表格中添加列表
            {
                DataColumn DC = new DataColumn((string)((Object[])Columns)[j], Type.GetType((string)((Object[])ColType)[j]));
                DT.Columns.Add(DC);
            }

            try
            {
                #region 开始为行添加内容，这时候的DataTable有了列，而且是有类型的
                for (int i = 0; i < fArr.Length; i++)                       //行数
                {
                    string line = fArr[i];
                    // A line of only whitespace counts as empty and adds no row.
                    if (line.Trim().Length < 1)                              //空行跳过
                    {
                        continue;
                    }

                    // Each cell string is converted to its column's type. A cell that cannot
                    // convert, or a line with more cells than columns, throws, and the method then
                    // returns null.
                    DT.Rows.Add(line.Split('\t'));//为每一行添加内容
                }
                #endregion

                return DT;                                                  //最后返回这个DataTable
            }

            catch
            {
                return null;
            }

        }

        /// <summary>
        /// 从默认编码格式的文件中读取文本内容。
        /// 这里需要注意，如果文本中包含字符【\n】，也就是换行符号，则该方法会将其读取为换行的。
        /// </summary>
        /// <param name="fileUrl">待读取内容文件全路径/参考格式 E:/Test123 456/1.txt  (文件夹建议所有的英文最后再输入文件名称，不要用大写字母)</param>
        /// <returns></returns>
        public static string ReadFileContext(object fileUrl)
        {
            return ReadFileContext(fileUrl, true, Encoding.GetEncoding(936));
        }

        /// <summary>
        /// 这个方法的设计是要带上编码格式的。
        /// 如果不带编码格式则无法读到正确的文本。
        /// </summary>
        /// <param name="fileUrl">文件地址</param>
        /// <param name="isReadToEnd">阅读所有内容直到末尾，否则只读取第一行</param>
        /// <param name="encoding">编码类型</param>
        /// <returns></returns>
        public static string ReadFileContext(object fileUrl, bool isReadToEnd, object encoding)
        {

            string fTempText = "";

            //文件不存在则抛出异常。
            if (FileExists(fileUrl) == false)
                throw new FileNotFoundException("文件未找到", (string)fileUrl);

            //使用ftr来修改读取方式。
            StreamReader ftr = new StreamReader((string)fileUrl, (Encoding)encoding);

            if (isReadToEnd == true)
            {
                fTempText = ftr.ReadToEnd();
            }
            else
            {
                //只读取一行
                fTempText = ftr.ReadLine();
            }

            //最后关闭StreamReader类
            ftr.Close();

            return fTempText;
        }

        /// <summary>
        /// 该方法用来写文件。
        /// </summary>
        /// <param name="fileUrl">文件绝对路径，例如：E:\\shit\\test.txt  用双\\来分割路径</param>
        /// <param name="writedContext">写入的文本内容</param>
        /// <param name="isAppend">是否附加内容限为false，因为写入文件最好明确一点。</param>
        /// 
        public static void WriteFile(object fileUrl, object writedContext, bool isAppend = false)
        {
            WriteFile(fileUrl, writedContext, isAppend, Encoding.GetEncoding(936));
        }

        public static bool WriteDataTable(object fileUrl, object DT, bool isAppend = false)
        {

            string content = String.Empty;       //默认该值为空，每一行的内容都追加到该值中。

            try
            {
                for (int i = 0; i < ((DataTable)DT).Rows.Count; i++)
                {
                    // Only item[1] to item[5] are written, so every row needs at least six
                    // columns. Column 0 is not written. A shorter row throws, and the method
                    // returns false.
                    object[] item = ((DataTable)DT).Rows[i].ItemArray;

                    content += String.Format(@"
<<<دMnemonicsنْود
""{0}""
""{1}""
""{2}""
""{3}""
""{4}""
>>>
", item[1], item[2], item[3], item[4], item[5]);
                }

                // All rows are built into one string first, so nothing is written if any row
                // fails.
                WriteFile(fileUrl, content, isAppend, Encoding.GetEncoding(936));
            }
            catch
            {
                return false;

            }

            return true;
        }

        /// <summary>
        /// 该方法为直接把数组中的东西读入至文件。
        /// 数组[][]的第一个[]中间存储的是行数，每行的列之间用分隔符隔开，行尾加换行。
        /// </summary>
        /// <param name="fileUrl">文件路径</param>
        /// <param name="Arr">文件的二维数组</param>
        /// <param name="isAppend">是否附加，如果为True，则接着添加，否则不附加</param>
        /// <param name="newLine">为True时保留末尾的换行，否则去掉首尾空白后写入</param>
        /// <returns></returns>
        public static bool WriteFile(object fileUrl, object Arr, bool isAppend = false, bool newLine = false)
        {

            try
            {
                string writedContext = String.Empty;
                #region 将数组Arr的内容写入到writedContext中

                //进行数组状数据的写入
                Object[][] rows = (Object[][])Arr;
                for (int i = 0; i < rows.Length; i++)      //读取行
                {
                    // Null rows are left out, so the line count in the file can be less than the
                    // array length.
                    if (rows[i] != null)  //当前行不是空。
                    {
                        //遍历每行的内容
                        foreach (object mItem in rows[i])
                        {
                            // Each cell is followed by a tab. Only the tab after the row's last cell,
                            // if it has one, is dropped below, so empty cells keep their place. For
                            // rows {"a","b"} and {"c","d"} the result is "a\tb\nc\td\n".
                            writedContext += mItem + "\t";
                        }

                        writedContext = writedContext.Substring(0, writedContext.Length - Math.Min(1, rows[i].Length)) + "\n";
                    }
                }

                #endregion
                // Without newLine, the final "\n" and any leading whitespace of the first cell are
                // trimmed. With "a\tb\n", the file gets "a\tb".
                if (!newLine)
                {
                    WriteFile(fileUrl, writedContext.Trim(), isAppend, Encoding.GetEncoding(936));
                }
                else
                {
                    WriteFile(fileUrl, writedContext, isAppend, Encoding.GetEncoding(936));
                }
            }
            catch
            {
                return false;//如果失败，则终止
            }

            return true;
        }

        /// <summary>
        /// 该方法用来写文件。
        /// </summary>
        /// <param name="fileUrl">文件绝对路径，例如：E:\\shit\\test.txt  用双\\来分割路径</param>
        /// <param name="writedContext">写入的文本内容</param>
        /// <param name="isAppend">是否附加内容</param>
        /// <param name="encoding">使用何种编码格式</param>
        public static void WriteFile(object fileUrl, object writedContext, bool isAppend, object encoding)
        {
            // With isAppend false, an existing file is overwritten; if it does not exist, it is
            // created.
            StreamWriter mWriter = new StreamWriter((string)fileUrl, isAppend, (Encoding)encoding);
            mWriter.Write((string)writedContext);
            mWriter.Close();
        }

        /// <summary>
        /// 读取 INI 文件中 [section] 下 key 的值，不存在时返回 defaultValue。
        /// </summary>
        public static string IniReadValue(object fileUrl, object section, object key, object defaultValue)
        {
            return Use_INI.ReadIni(section, key, defaultValue, fileUrl);
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="fileUrl"></param>
        public static void DeleteFile(object fileUrl)
        {
            // Deleting a missing file throws, it does not do nothing.
            if (FileExists(fileUrl) == false)
                throw new FileNotFoundException("文件未找到", (string)fileUrl);
            File.Delete((string)fileUrl);
        }
        #endregion
        #region ==Directory Operate==
        /// <summary>
        /// 该方法的用来删除某文件夹下的所有文件。
        /// </summary>
        /// <param name="directory">绝对路径</param>
        public static void DeleteFiles(object directory)
        {
            System.IO.DirectoryInfo p = new DirectoryInfo((string)directory);
            // Only files are listed; subfolders and what they hold stay.
            FileSystemInfo[] fsInfo = p.GetFiles();
            for (int i = 0; i < fsInfo.Length; i++)
            {
                DeleteFile(directory + @"\" + fsInfo[i].Name);
            }

        }

        /// <summary>
        /// 建立文件夹。创建成功或者文件夹已经存在都返回TRUE，创建失败返回FALSE。
        /// </summary>
        /// <param name="directory">绝对路径</param>
        /// <returns></returns>
        public static bool CreateDirectory(object directory)
        {

            bool b;
            // A folder that already exists counts as success, so callers can call this on every
            // start.
            if (DirectoryExists(directory) == true)
            {
                b = true;
            }
            else
            {
                try
                {
                    Directory.CreateDirectory((string)directory);
                    b = true;
                }
                catch
                {
                    // Any creation error, such as a bad path or no permission, is reported as
                    // false and is not rethrown.
                    b = false;
                }
            }

            return b;
        }

        /// <summary>
        /// 判断文件夹是否存在。存在返回TRUE，否则返回FALSE。
        /// </summary>
        /// <param name="directory"></param>
        /// <returns>bool</returns>
        public static bool DirectoryExists(object directory)
        {
            return Directory.Exists((string)directory);
        }

        /// <summary>
        /// 该方法有获取文件夹下的文件路径但不能够获取字文件夹下的路径文件
        /// </summary>
        /// <param name="directory"></param>
        /// <returns></returns>
        public static List<string> GetFiles(object directory)
        {
            if (DirectoryExists(directory) == false) throw new DirectoryNotFoundException("目录未找到");

            string[] path;
            // Only the top folder is searched; files in subfolders are not listed.
            path = Directory.GetFiles((string)directory);

            //通过扩展方法转为集合。
            List<string> p = path.ToList<string>();

            return p;
        }

        /// <summary>
        /// 该方法为GetFiles方法的重载，通过传入的后缀名数组判断是否该获取文件。
        /// </summary>
        /// <param name="directory"></param>
        /// <param name="extensionList"></param>
        /// <returns></returns>
        public static List<string> GetFiles(object directory, object extensionList)
        {
            string[] mylist = (string[])extensionList;
            List<string> fList = new List<string>();                   //存储匹配的文件路径。


            List<string> FoList = GetFiles(directory);
            // The loops run in parallel, so the order of fList does not follow the folder order.
            // The lock is needed because List is not thread-safe.
            Parallel.ForEach(FoList, file => // 遍历文件夹的所有文件
            {
                Parallel.ForEach(mylist, extension =>

                {
                    // Extension includes the leading dot and the compare is exact, so the list
                    // needs entries like ".txt" in the same case. A repeated extension in the list
                    // adds the same file twice.
                    if (GetFileExtension(file) == extension)//当文件后缀和列表中的后缀相匹配时，才获取路径。
                    {
                        lock (fList)
                        {
                            fList.Add(file);
                        }
                    }

                    
                }
                );
            }
            );
            return fList;
        }

        /// <summary>
        /// 该方法可以遍历文件，并返回文件夹名和文件名。
        /// </summary>
        /// <param name="directory"></param>
        /// <returns></returns>
        public static List<string> TraverseWith(object directory, bool isTraverseDirectory)
        {
            List<string> result = new List<string>();
            DirectoryInfo dir = new DirectoryInfo((string)directory);
            DirectoryInfo[] dics = dir.GetDirectories();

            #region 当函数最后一层没有文件夹的时候
            //在这儿加个判断，来使得最后一个函数层调用的TraverseWith方法能得到返回，否则return result的结果必然为空。
            if (dics.Length == 0)
            {
                Parallel.ForEach(dir.GetFiles("*.*", SearchOption.TopDirectoryOnly), fInfo =>
                {
                    lock (result)
                    {
                        result.Add(dir + @"\" + fInfo.Name);
                    }
                });
            }
            #endregion

            int t = 1;

            Parallel.ForEach(dics, dInfo =>
                {
                    // Each subfolder is visited with the same flag, and what it lists is added.
                    List<string> inner = TraverseWith(dir + @"\" + dInfo.Name, isTraverseDirectory);
                    lock (result)
                    {
                        result.AddRange(inner);
                    }
                    if (isTraverseDirectory)
                    {
                        lock (result)
                        {
                            // Folder paths are added only when isTraverseDirectory is true; file
                            // paths are always added.
                            result.Add(dir + @"\" + dInfo.Name);  //把该文件夹加进来
                        }
                    }
                    // Many parallel subfolder visits reach this point. Only the first to swap t
                    // from 1 to 2 adds this folder's files, so they are not listed once per
                    // subfolder.
                    if (Interlocked.CompareExchange(ref t, 2, 1) == 1)     //当前文件夹下的文件只加一次
                    {
                        Parallel.ForEach(dir.GetFiles("*.*", SearchOption.TopDirectoryOnly), fInfo =>
                            {
                                lock (result)
                                {
                                    result.Add(dir + @"\" + fInfo.Name);
                                }
                            }
                        );
                    }
                });

            // Result order changes between runs because the adds come from parallel threads.
            return result;
        }

        /// <summary>
        /// 返回该文件夹下的所有文件夹。
        /// 不包括其自身和子目录下的文件夹。
        /// </summary>
        /// <param name="directory"></param>
        /// <returns></returns>
        public static List<string> GetFolders(object directory)
        {
            if (DirectoryExists(directory) == false) throw new DirectoryNotFoundException("目录未找到");

            // Only direct subfolders are returned, as full paths.
            return Directory.GetDirectories((string)directory).ToList<string>();
        }

        /// <summary>
        /// 该方法用来获取指定路径下的文件夹的名称。
        /// </summary>
        /// <param name="directory">绝对路径</param>
        /// <returns></returns>
        public static string GetFolderName(object directory)
        {
            DirectoryInfo dirInfo = new DirectoryInfo((string)directory);

            // Name is the last part of the path; a trailing separator does not change it.
            return dirInfo.Name;
        }
        #endregion
    }
}

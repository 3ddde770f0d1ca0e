/*
 * Gives the form's other code one static, loosely typed entry point for WinForms controls, ribbon
 * items, grid rows, strings and helper-library calls. Each method takes plain object arguments,
 * casts them to the one concrete type it needs and forwards to a single member or library call,
 * returning the result as object or a value type. None of these methods keeps state or depends on
 * call order, so callers can chain them freely. A value of the wrong runtime type fails at the
 * cast with InvalidCastException, and a null target fails when the member is reached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using AudioPlayWindows;

namespace obdetia
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// The cast to Control means this works for any control, but a non-Control argument throws
        /// before the text is touched.
        /// </summary>
        internal static void SetControlText(object control, object text) => ((Control)control).Text = (string)text;

        internal static void InitializeDataGridView(object grid)
        {
            ElvaLinPublicClass.useDataGridView.Initialize_DataGridView(grid);
        }

        internal static void SetScriptErrorsSuppressed(object browser, bool value) => ((WebBrowser)browser).ScriptErrorsSuppressed = value;

        /// <summary>
        /// Setting Cancel to true on a cancellable event's arguments stops the pending operation
        /// once the handler returns, for example a form staying open when a closing event is
        /// cancelled.
        /// </summary>
        internal static void SetCancel(object args, bool value) => ((CancelEventArgs)args).Cancel = value;

        internal static DialogResult ShowMessageBox(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        /// <summary>
        /// Marking the script error as handled stops the browser from showing its own error dialog
        /// for that error.
        /// </summary>
        internal static void SetErrorHandled(object args, bool value) => ((HtmlElementErrorEventArgs)args).Handled = value;

        internal static bool GetRowHeadersVisible(object grid) => ((DataGridView)grid).RowHeadersVisible;

        /// <summary>
        /// This and the paint graphics and row index getters below read from the same row
        /// post-paint event arguments, so they are only meaningful inside that event's handler.
        /// </summary>
        internal static Rectangle GetRowBounds(object args) => ((DataGridViewRowPostPaintEventArgs)args).RowBounds;

        internal static int GetRowHeadersWidth(object grid) => ((DataGridView)grid).RowHeadersWidth;

        internal static object GetPaintGraphics(object args) => ((DataGridViewRowPostPaintEventArgs)args).Graphics;

        internal static int GetPaintRowIndex(object args) => ((DataGridViewRowPostPaintEventArgs)args).RowIndex;

        internal static object GetRowHeadersDefaultCellStyle(object grid) => ((DataGridView)grid).RowHeadersDefaultCellStyle;

        internal static object GetCellStyleFont(object style) => ((DataGridViewCellStyle)style).Font;

        internal static Color GetMidnightBlue()
        {
            return Color.MidnightBlue;
        }

        /// <summary>
        /// TextRenderer draws with GDI, and the flags decide alignment and clipping inside bounds.
        /// For example, centring flags place the text in the middle of the given rectangle.
        /// </summary>
        internal static void DrawText(object deviceContext, object text, object font, Rectangle bounds, Color foreColor, TextFormatFlags flags)
        {
            TextRenderer.DrawText((IDeviceContext)deviceContext, (string)text, (Font)font, bounds, foreColor, flags);
        }

        internal static void CloseForm(object form) => ((Form)form).Close();

        internal static bool IsControlKeyPressed(object args) => ((KeyEventArgs)args).Control;

        internal static Keys GetKeyCode(object args) => ((KeyEventArgs)args).KeyCode;

        internal static object GetControlText(object control) => ((Control)control).Text;

        /// <summary>
        /// Both sides are cast to string, so the string operator compares by value, not by object
        /// reference. Two null arguments count as equal and give false.
        /// </summary>
        internal static bool StringNotEquals(object left, object right)
        {
            return (string)left != (string)right;
        }

        internal static int GetKeyValue(object args) => ((KeyEventArgs)args).KeyValue;

        internal static bool FocusControl(object control) => ((Control)control).Focus();

        /// <summary>
        /// string.Concat treats a null argument as an empty string, so ("a", null, "b", "c") gives
        /// "abc" instead of throwing.
        /// </summary>
        internal static object Concat4(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        internal static object GetElementById(object browser, object id)
        {
            return ElvaLinPublicClass.WebBrowserClass.GetElement_Id(browser, id);
        }

        /// <summary>
        /// Casting both sides to HtmlElement makes the comparison go through HtmlElement's equality
        /// operator, not plain reference comparison of the boxed object arguments.
        /// </summary>
        internal static bool HtmlElementNotEquals(object left, object right)
        {
            return (HtmlElement)left != (HtmlElement)right;
        }

        internal static object GetInnerHtml(object element) => ((HtmlElement)element).InnerHtml;

        /// <summary>
        /// Trim removes leading and trailing whitespace only. A null argument throws
        /// NullReferenceException.
        /// </summary>
        internal static object TrimString(object text) => ((string)text).Trim();

        internal static object Concat2(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// Replace swaps every occurrence of oldValue, not just the first, so ("a-b-c", "-", "+")
        /// gives "a+b+c".
        /// </summary>
        internal static object ReplaceString(object text, object oldValue, object newValue) => ((string)text).Replace((string)oldValue, (string)newValue);

        internal static void SetInnerHtml(object element, object html) => ((HtmlElement)element).InnerHtml = (string)html;

        /// <summary>
        /// ToLower and ToUpper below use the current culture's casing rules, so the result can vary
        /// with the machine's regional settings.
        /// </summary>
        internal static object ToLowerString(object text) => ((string)text).ToLower();

        internal static object ToUpperString(object text) => ((string)text).ToUpper();

        internal static void NavigateBrowser(object browser, object url) => ((WebBrowser)browser).Navigate((string)url);

        internal static void SetControlVisible(object control, bool value) => ((Control)control).Visible = value;

        internal static object GetRibbonEventItem(object args) => ((RibbonItemEventArgs)args).Item;

        internal static object GetRibbonItemText(object item) => ((RibbonItem)item).Text;

        internal static void SetRibbonItemText(object item, object text) => ((RibbonItem)item).Text = (string)text;

        internal static bool StringEquals(object left, object right)
        {
            return (string)left == (string)right;
        }

        internal static void SetOrbStyle(object ribbon, RibbonOrbStyle style) => ((Ribbon)ribbon).OrbStyle = style;

        internal static void SetRibbonTheme(object ribbon, RibbonTheme theme) => ((Ribbon)ribbon).ThemeColor = theme;

        internal static bool GetControlVisible(object control) => ((Control)control).Visible;

        internal static void SetControlDock(object control, DockStyle dock) => ((Control)control).Dock = dock;

        internal static object ReadFileContext(object path)
        {
            return ElvaLinPublicClass.SysIO.ReadFileContext(path);
        }

        internal static object GetGridRows(object grid) => ((DataGridView)grid).Rows;

        internal static void ClearGridRows(object rows) => ((DataGridViewRowCollection)rows).Clear();

        internal static object ReadFileContextToArray(object path)
        {
            return ElvaLinPublicClass.SysIO.ReadFileContextToArray(path);
        }

        internal static void SetRibbonItemEnabled(object item, bool value) => ((RibbonItem)item).Enabled = value;

        /// <summary>
        /// Only a List&lt;object[]&gt; passes the cast, and a list with another element type
        /// throws.
        /// </summary>
        internal static int GetRowListCount(object list) => ((List<object[]>)list).Count;

        internal static void SetControlEnabled(object control, bool value) => ((Control)control).Enabled = value;

        internal static object ReadIni(object section, object key, object defaultValue, object path)
        {
            return ElvaLinPublicClass.Use_INI.ReadIni(section, key, defaultValue, path);
        }

        internal static object GetDropDownItems(object button) => ((RibbonButton)button).DropDownItems;

        internal static void ClearRibbonItems(object items) => ((System.Windows.Forms.Classes.Collections.RibbonCollectionBase<RibbonItem>)items).Clear();

        /// <summary>
        /// Casting to Array works for any array, whatever its element type, and a null argument
        /// throws NullReferenceException.
        /// </summary>
        internal static int GetArrayLength(object array) => ((Array)array).Length;

        /// <summary>
        /// With a null or empty separator array, Split breaks on whitespace. Adjacent separators
        /// give empty entries, so "a,,b" split on ',' gives three parts.
        /// </summary>
        internal static object SplitString(object text, object separators) => ((string)text).Split((char[])separators);

        internal static object Concat3(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// Image.FromFile keeps the file open until the image is disposed, so the file cannot be
        /// overwritten or deleted while the image is in use.
        /// </summary>
        internal static object LoadImageFromFile(object path)
        {
            return Image.FromFile((string)path);
        }

        internal static void SetPictureImage(object pictureBox, object image) => ((PictureBox)pictureBox).Image = (Image)image;

        /// <summary>
        /// Null elements in the array are treated as empty strings, while a null array throws
        /// ArgumentNullException.
        /// </summary>
        internal static object ConcatStrings(object values)
        {
            return string.Concat((string[])values);
        }

        internal static object DecryptDes3(object text, object key)
        {
            return ElvaLinPublicClass.PassWordHelper.UnDes3((string)text, (string)key);
        }

        internal static int GetRibbonItemListCount(object list) => ((List<RibbonItem>)list).Count;

        /// <summary>
        /// The return value is the index of the new row. The values fill the row's cells in column
        /// order.
        /// </summary>
        internal static int AddGridRow(object rows, object values) => ((DataGridViewRowCollection)rows).Add((object[])values);

        internal static int GetGridRowCount(object rows) => ((DataGridViewRowCollection)rows).Count;

        /// <summary>
        /// An index outside the collection's range throws ArgumentOutOfRangeException, and the cell
        /// indexer below behaves the same way.
        /// </summary>
        internal static object GetGridRow(object rows, int index) => ((DataGridViewRowCollection)rows)[index];

        internal static object GetRowCells(object row) => ((DataGridViewRow)row).Cells;

        internal static object GetCell(object cells, int index) => ((DataGridViewCellCollection)cells)[index];

        internal static void SetCellValue(object cell, object value) => ((DataGridViewCell)cell).Value = value;

        internal static void Delay(uint milliseconds)
        {
            ElvaLinPublicClass.DateTimePublic.Delay(milliseconds);
        }

        /// <summary>
        /// TickCount counts milliseconds since system start in a 32-bit signed int. It wraps to
        /// negative after about 24.9 days, so intervals should be taken as differences between two
        /// readings.
        /// </summary>
        internal static int GetTickCount()
        {
            return Environment.TickCount;
        }

        internal static object RowListToArray(object list) => ((List<object[]>)list).ToArray();

        internal static object GetShuffledItems(object items) => ((ElvaLinPublicClass.ArrItem<object[]>)items).GetDisruptedItems();

        internal static double ToDouble(object value)
        {
            return Convert.ToDouble(value);
        }

        internal static bool GetRibbonItemChecked(object item) => ((RibbonItem)item).Checked;

        internal static void StopBrowser(object browser) => ((WebBrowser)browser).Stop();

        /// <summary>
        /// The object overload of Concat turns each argument into text with ToString, and a null
        /// argument becomes an empty string. For example, ("id", 5) gives "id5".
        /// </summary>
        internal static object ConcatObjects(object first, object second)
        {
            return string.Concat(first, second);
        }

        internal static object EncryptDes3(object text, object key)
        {
            return ElvaLinPublicClass.PassWordHelper.Des3((string)text, (string)key);
        }

        internal static void WriteIni(object section, object key, object value, object path)
        {
            ElvaLinPublicClass.Use_INI.WriteIni(section, key, value, path);
        }

        /// <summary>
        /// A placeholder index beyond the array's length, such as {2} with two arguments, throws
        /// FormatException.
        /// </summary>
        internal static object FormatArgs(object format, object args)
        {
            return string.Format((string)format, (object[])args);
        }

        internal static object ConcatObjectArray(object values)
        {
            return string.Concat((object[])values);
        }

        internal static object Format2(object format, object arg0, object arg1)
        {
            return string.Format((string)format, arg0, arg1);
        }

        /// <summary>
        /// DateTime.Now is local time, so its value shifts with the machine's time zone and
        /// daylight-saving changes.
        /// </summary>
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        internal static object GetCellValue(object cell) => ((DataGridViewCell)cell).Value;

        internal static bool FileExists(object path)
        {
            return ElvaLinPublicClass.SysIO.FileExists(path);
        }

        /// <summary>
        /// DownloadFile blocks the calling thread until the transfer finishes or fails, and
        /// failures come back as WebException.
        /// </summary>
        internal static void DownloadFile(object client, object address, object fileName) => ((WebClient)client).DownloadFile((string)address, (string)fileName);

        internal static void DisposeComponent(object component) => ((Component)component).Dispose();

        internal static Guid NewGuid()
        {
            return Guid.NewGuid();
        }

        internal static void OpenAudio(object player) => ((AudioPlay)player).Open();

        internal static void PlayAudio(object player) => ((AudioPlay)player).Play();

        /// <summary>
        /// Convert.ToInt32 on a null string returns 0. Text that is not an integer throws
        /// FormatException, and a number beyond the Int32 range throws OverflowException.
        /// </summary>
        internal static int StringToInt32(object value)
        {
            return Convert.ToInt32((string)value);
        }

        internal static double StringToDouble(object value)
        {
            return Convert.ToDouble((string)value);
        }

        internal static double ParseDouble(object value)
        {
            return double.Parse((string)value);
        }

        internal static int GetStringLength(object text) => ((string)text).Length;

        internal static void DisposeObject(object disposable) => ((IDisposable)disposable).Dispose();

        /// <summary>
        /// Dispose(bool) is protected on Form, and it can be reached here only because this call is
        /// made inside frmMain on a frmMain instance.
        /// </summary>
        internal static void DisposeForm(object form, bool disposing) => ((frmMain)form).Dispose(disposing);

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        internal static void SuspendControlLayout(object control) => ((Control)control).SuspendLayout();

        /// <summary>
        /// Initialization begun this way must be closed with a matching EndInit before the
        /// component's pending settings take effect.
        /// </summary>
        internal static void BeginInit(object component) => ((ISupportInitialize)component).BeginInit();

        /// <summary>
        /// Panel1 and Panel2 are the two child panels of the split container, and each is a Control
        /// that can be passed to the layout and property helpers here.
        /// </summary>
        internal static object GetPanel1(object splitContainer) => ((SplitContainer)splitContainer).Panel1;

        internal static object GetPanel2(object splitContainer) => ((SplitContainer)splitContainer).Panel2;

        internal static void SuspendPanelLayout(object control) => ((Control)control).SuspendLayout();

        internal static void SetControlFont(object control, object font) => ((Control)control).Font = (Font)font;

        internal static void SetControlLocation(object control, Point location) => ((Control)control).Location = location;

        internal static void SetRibbonMinimized(object ribbon, bool value) => ((Ribbon)ribbon).Minimized = value;

        internal static void SetControlName(object control, object name) => ((Control)control).Name = (string)name;

        internal static object GetOrbDropDown(object ribbon) => ((Ribbon)ribbon).OrbDropDown;

        /// <summary>
        /// BorderRoundness sets the corner radius of the popup's border, so 0 gives square corners.
        /// </summary>
        internal static void SetBorderRoundness(object popup, int value) => ((RibbonPopup)popup).BorderRoundness = value;

        internal static object GetOrbMenuItems(object dropDown) => ((RibbonOrbDropDown)dropDown).MenuItems;

        internal static object GetOrbOptionItems(object dropDown) => ((RibbonOrbDropDown)dropDown).OptionItems;

        internal static object GetOrbRecentItems(object dropDown) => ((RibbonOrbDropDown)dropDown).RecentItems;

        internal static void SetControlSize(object control, Size size) => ((Control)control).Size = size;

        internal static void SetTabIndex(object control, int value) => ((Control)control).TabIndex = value;

        internal static object GetQuickAccessToolbar(object ribbon) => ((Ribbon)ribbon).QuickAcessToolbar;

        internal static void SetRibbonItemVisible(object item, bool value) => ((RibbonItem)item).Visible = value;
    }
}

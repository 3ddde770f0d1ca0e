using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ElvaLinPublicClass;
using obdetia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// frmMain created and shown as Program.Main does it, in a program folder of its own: the shipped
/// obdetia.Ini and Dictationon copied into a temp folder that the GlobalVariable paths point at.
/// Message boxes are closed as they open, and their texts kept in Messages.
/// </summary>
internal sealed class TestApp : IDisposable
{
    public static readonly Encoding GB2312 = Encoding.GetEncoding(936);
    public readonly string Folder = Path.Combine(Path.GetTempPath(), "obdetia-" + Guid.NewGuid().ToString("N"));
    public readonly List<string> Messages = new List<string>();
    public readonly frmMain Form;
    private readonly List<Timer> timers = new List<Timer> { new Timer { Interval = 50 } };

    public TestApp(string historyReport = null)
    {
        string shipped = AppDomain.CurrentDomain.BaseDirectory;
        Directory.CreateDirectory(Path.Combine(Folder, "Dictationon"));
        foreach (string file in Directory.GetFiles(Path.Combine(shipped, "Dictationon")))
        {
            File.Copy(file, Path.Combine(Folder, "Dictationon", Path.GetFileName(file)));
        }
        File.Copy(Path.Combine(shipped, "obdetia.Ini"), Path.Combine(Folder, "obdetia.Ini"));
        if (historyReport != null)
        {
            File.WriteAllText(Path.Combine(Folder, "BkPrgRptSave.txt"), historyReport, GB2312);
        }
        GlobalVariable.Path_Program = Folder;
        GlobalVariable.Path_Main_Ini = Folder + "\\obdetia.Ini";
        GlobalVariable.Path_TextBook_Directory = Folder + "\\Dictationon\\";
        GlobalVariable.Path_WordDict_Directory = Folder + "\\WordDictionary\\";
        timers[0].Tick += (sender, e) =>
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                box.Close();
            }
        };
        timers[0].Start();
        Form = new frmMain();
        Form.Show();
        Application.DoEvents();
    }

    public string BookFile => Path.Combine(Folder, "Dictationon", "Sample.ElvaLin");

    public T Get<T>(string field)
    {
        return (T)typeof(frmMain).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
    }

    public void Set(string field, object value)
    {
        typeof(frmMain).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Form, value);
    }

    public object Call(string method, params object[] args)
    {
        return typeof(frmMain).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, args);
    }

    public string Text(string control) => Get<Control>(control).Text;

    public DataGridView Grid => Get<DataGridView>("dgv_Data_Training");

    public object[][] Rows(string grid = "dgv_Data_Training")
    {
        return Get<DataGridView>(grid).Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray()).ToArray();
    }

    /// <summary>
    /// Clicks a ribbon item, or the entry of its drop-down with the given text, through the
    /// menu item that the ribbon shows for it.
    /// </summary>
    public void Click(string item, string entry = null)
    {
        ToolStripMenuItem menuItem = MenuItemOf(item);
        (entry == null ? menuItem : menuItem.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == entry)).PerformClick();
        Application.DoEvents();
    }

    public string[] Entries(string item)
    {
        return MenuItemOf(item).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
    }

    public void PickBook(string chapter = null)
    {
        Click("RB_Book_Select", Entries("RB_Book_Select").Single());
        if (chapter != null)
        {
            Click("RB_Chapter_Select", chapter);
        }
    }

    /// <summary>
    /// Types the answer of the word on show, as the user does.
    /// </summary>
    public void Answer()
    {
        Get<TextBox>("txt_Word").Text = Text("Lab_WordHelp");
    }

    /// <summary>
    /// Runs each step on its own tick of a WinForms timer, so the steps run while the practice
    /// loop waits in DoEvents; the last step should end the practice. Steps left when the test
    /// ends are dropped.
    /// </summary>
    public void OnTicks(params Action[] steps)
    {
        Queue<Action> queue = new Queue<Action>(steps);
        Timer timer = new Timer { Interval = 200 };
        timer.Tick += (sender, e) =>
        {
            if (queue.Count > 0)
            {
                queue.Dequeue()();
            }
        };
        timers.Add(timer);
        timer.Start();
    }

    /// <summary>
    /// The menu item that the ribbon shows for the frmMain field of that name.
    /// </summary>
    private ToolStripMenuItem MenuItemOf(string item)
    {
        RibbonItem ribbonItem = Get<RibbonItem>(item);
        return MenuItems(Get<Ribbon>("ribbon1")).First(i => i.Tag == ribbonItem);
    }

    private static IEnumerable<ToolStripMenuItem> MenuItems(Control control)
    {
        ToolStrip strip = control as ToolStrip;
        IEnumerable<ToolStripItem> items = strip == null ? Enumerable.Empty<ToolStripItem>() : strip.Items.Cast<ToolStripItem>();
        return Flatten(items).OfType<ToolStripMenuItem>().Concat(control.Controls.Cast<Control>().SelectMany(MenuItems));
    }

    private static IEnumerable<ToolStripItem> Flatten(IEnumerable<ToolStripItem> items)
    {
        return items.SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem ? Flatten(((ToolStripDropDownItem)i).DropDownItems.Cast<ToolStripItem>()) : Enumerable.Empty<ToolStripItem>()));
    }

    public void Dispose()
    {
        timers.ForEach(t => t.Dispose());
        if (!Form.IsDisposed)
        {
            Form.Close();
        }
        Application.DoEvents();
        Directory.Delete(Folder, true);
    }
}

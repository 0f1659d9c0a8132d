/*
 * Drives Form1 end to end under xUnit, clicking its buttons and ticking its boxes as a user would.
 * Each test gets a new Form1 and its own temporary folder. Sample workbooks from the data folder
 * are copied into that folder, so any .vcf files written beside them land there too. Dialogs
 * opened by a click are answered by a timer in Click, which records each message box text and
 * Form2 user ID in seen. Tests then assert on seen, the grid and the files written.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace VCF文件生成器.Tests
{
  public class Form1Tests : IDisposable
  {
    readonly Form1 form = new Form1();
    readonly List<string> seen = new List<string>();
    /// <summary>
    /// xUnit builds a new instance for each test, so the Guid gives every test a folder of its own.
    /// </summary>
    readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

    public Form1Tests()
    {
      // Showing the form raises its Load event, so each test starts after Form1's load-time setup.
      form.Show();
      Directory.CreateDirectory(folder);
    }

    public void Dispose()
    {
      form.Close();
      // The recursive delete also removes any .vcf files a test wrote.
      Directory.Delete(folder, true);
    }

    /// <summary>Copies a workbook of tests/data into this test's own folder.</summary>
    string Copy(string name)
    {
      string path = Path.Combine(folder, name);
      File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name), path);
      return path;
    }

    DataGridView Grid
    {
      // Searches all child controls by name; indexing [0] throws if the grid is not found.
      get { return (DataGridView)form.Controls.Find("dataGridView1", true)[0]; }
    }

    /// <summary>
    /// Depth-first search over the children, not the parent itself; returns the first match, or
    /// null if none.
    /// </summary>
    static Control Find(Control parent, Func<Control, bool> match)
    {
      foreach (Control c in parent.Controls)
      {
        if (match(c)) return c;
        Control inner = Find(c, match);
        if (inner != null) return inner;
      }
      return null;
    }

    static void Press(Control parent, string text)
    {
      ((Button)Find(parent, c => c is Button && c.Text == text)).PerformClick();
    }

    /// <summary>
    /// Clicks the named button of Form1. While its handler runs, a timer answers each dialog that
    /// opens: the file dialog with <paramref name="file"/> (null cancels it), a message box with OK,
    /// Form2 with its OK button. What the message boxes and Form2's user ID box said is in seen.
    /// </summary>
    void Click(string button, string file = null)
    {
      // A Windows Forms timer ticks on the UI thread, so it keeps firing inside a modal dialog's
      // message loop while PerformClick is blocked.
      Timer timer = new Timer { Interval = 100 };
      timer.Tick += (s, e) =>
      {
        foreach (Form f in Application.OpenForms)
        {
          // Skips Form1 itself and hidden forms; each tick handles at most one dialog, then
          // returns.
          if (f == form || !f.Visible) continue;
          if (f is Form2)
          {
            seen.Add(Find(f, c => c is TextBox).Text);
            Press(f, "确定");
          }
          else if (f.GetType().Name == "MessageBoxForm")
          {
            // The message text is read by reflection from the non-public msgbox_text field.
            seen.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
            Press(f, "OK");
          }
          else if (file == null)
          {
            Press(f, "Cancel");
          }
          else
          {
            // The file name box is taken to be the combo box that is still empty.
            Find(f, c => c is ComboBox && c.Text == "").Text = file;
            Press(f, "Open");
          }
          return;
        }
      };
      timer.Start();
      try
      {
        ((Button)form.Controls.Find(button, true)[0]).PerformClick();
      }
      finally
      {
        // Disposed in finally, so no tick fires after the click returns, even when it throws.
        timer.Dispose();
      }
    }

    [Fact]
    public void TitleShowsFreeEditionAndVersion()
    {
      Assert.Equal("VCF文件生成器-免费版V1.0", form.Text);
    }

    [Fact]
    public void SplitShowsPerFileCountOnlyWhileTicked()
    {
      CheckBox split = (CheckBox)form.Controls.Find("checkBox1", true)[0];
      TextBox perFile = (TextBox)form.Controls.Find("textBox1", true)[0];
      split.Checked = true;
      Assert.True(perFile.Visible);
      // The per-file count starts at 500.
      Assert.Equal("500", perFile.Text);
      split.Checked = false;
      Assert.False(perFile.Visible);
    }

    [Fact]
    public void AboutShowsUserId()
    {
      Click("button3");
      // Form2 shows Environment.MachineName as the user ID, and no message box appears.
      Assert.Equal(new[] { Environment.MachineName }, seen);
    }

    [Fact]
    public void HelpOpensCompiledHelpFileInViewer()
    {
      // The viewer is a script that copies the file it is given beside itself.
      string viewer = Path.Combine(folder, "viewer");
      // The script's own path is $0, so the copy it makes is viewer.chm.
      File.WriteAllText(viewer, "#!/bin/sh\ncp \"$1\" \"$0.chm\"\n");
      Process.Start("chmod", "+x " + viewer).WaitForExit();
      Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
      Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
      Click("button4");
      // The viewer runs as a separate process, so this polls for up to 50 × 100 ms, 5 seconds in
      // all.
      for (int i = 0; i < 50 && !File.Exists(viewer + ".chm"); i++) System.Threading.Thread.Sleep(100);
      // "ITSF" is the signature at the start of a compiled HTML help file.
      Assert.Equal("ITSF", Encoding.ASCII.GetString(File.ReadAllBytes(viewer + ".chm"), 0, 4));
    }

    [Fact]
    public void LoadAndGenerateWritesCards()
    {
      string book = Copy("book.xls");
      Click("button2", book);
      Assert.Equal(4, Grid.Rows.Count);
      Click("button1");
      Assert.Equal(new[] { "生成成功！与EXCEL文件保存在同一文件夹。" }, seen);
      string[] lines =
      {
        "BEGIN:VCARD", "VERSION:3.0", "N;CHARSET=UTF-8:张三", "FN;CHARSET=UTF-8:张三", "CATEGORIES:同事",
        "EMAIL;HOME:zhangsan@example.com", "ORG:某公司", "TITLE:经理", "ADR;WORK:北京市", "URL:http://example.com",
        "ADR;HOME:上海市", "X-QQ:12345678", "TEL;FAX:010-1234567", "TEL;TYPE=CELL:13800138000",
        "TEL;TYPE=CELL:13900139000", "END:VCARD",
        "BEGIN:VCARD", "VERSION:3.0", "N;CHARSET=UTF-8:李四", "FN;CHARSET=UTF-8:李四",
        "TEL;TYPE=CELL:13811112222", "TEL;TYPE=CELL:13922223333", "END:VCARD",
        "BEGIN:VCARD", "VERSION:3.0", "N;CHARSET=UTF-8:王五", "FN;CHARSET=UTF-8:王五", "CATEGORIES:朋友",
        "TEL;TYPE=CELL:13833334444", "TEL;TYPE=CELL:13955556666", "END:VCARD",
      };
      // Expects UTF-8 without a byte order mark, and a newline after every line, the last one
      // included.
      byte[] expected = new UTF8Encoding(false).GetBytes(string.Join(Environment.NewLine, lines) + Environment.NewLine);
      // The output name is the workbook's path with "0.vcf" appended.
      Assert.Equal(expected, File.ReadAllBytes(book + "0.vcf"));
    }

    [Theory]
    [InlineData(null, null, "500", "没有选择EXCEL文件")]
    [InlineData("header-only.xls", null, "500", "空文件")]
    [InlineData("no-phone.xls", null, "500", "缺少以下列：电话")]
    [InlineData("501-rows.xls", null, "500", "免费版每次最多只能转换500条记录")]
    [InlineData("book.xls", "cbimg", "500", "转换头像需要付费注册")]
    [InlineData("book.xls", "checkBox1", "500", "分卷转换需要付费注册")]
    [InlineData("book.xls", "checkBox1", "abc", "合法数值")]
    [InlineData("book.xls", null, "0", "合法数值")]
    public void GenerateRefusesAndWritesNothing(string file, string box, string perFile, string message)
    {
      // A null file clicks Generate without first loading any workbook.
      if (file != null) Click("button2", Copy(file));
      if (box != null) ((CheckBox)form.Controls.Find(box, true)[0]).Checked = true;
      form.Controls.Find("textBox1", true)[0].Text = perFile;
      Click("button1");
      // Assert.Single fails unless exactly one message was shown.
      Assert.Contains(message, Assert.Single(seen));
      Assert.Empty(Directory.GetFiles(folder, "*.vcf"));
    }

    [Fact]
    public void CancelledFileDialogLeavesGridEmpty()
    {
      Click("button2", Copy("book.xls"));
      // A second load whose file dialog is cancelled clears the rows loaded by the first.
      Click("button2");
      Assert.Equal(0, Grid.Rows.Count);
    }
  }
}

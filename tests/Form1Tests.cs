using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using VCF文件生成器;
using Xunit;

namespace VCF文件生成器.Tests
{
  public class Form1Tests : IDisposable
  {
    readonly Form1 form = new Form1();
    readonly List<string> seen = new List<string>();

    public Form1Tests()
    {
      form.Show();
    }

    public void Dispose()
    {
      form.Close();
    }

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
      Timer timer = new Timer { Interval = 100 };
      timer.Tick += (s, e) =>
      {
        foreach (Form f in Application.OpenForms)
        {
          if (f == form || !f.Visible) continue;
          if (f is Form2)
          {
            seen.Add(Find(f, c => c is TextBox).Text);
            Press(f, "确定");
          }
          else if (f.GetType().Name == "MessageBoxForm")
          {
            seen.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
            Press(f, "OK");
          }
          else if (file == null)
          {
            Press(f, "Cancel");
          }
          else
          {
            Find(f, c => c is ComboBox && c.Text == "").Text = file;
            Press(f, "Open");
          }
          return;
        }
      };
      timer.Start();
      ((Button)form.Controls.Find(button, true)[0]).PerformClick();
      timer.Stop();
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
      Assert.Equal("500", perFile.Text);
      split.Checked = false;
      Assert.False(perFile.Visible);
    }

    [Fact]
    public void AboutShowsUserId()
    {
      Click("button3");
      Assert.Equal(new[] { Environment.MachineName }, seen);
    }
  }
}

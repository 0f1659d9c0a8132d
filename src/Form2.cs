using System;
using System.Windows.Forms;

namespace VCF文件生成器
{
  public partial class Form2 : Form
  {
    public Form2()
    {
      InitializeComponent();
    }

    private void Form2_Load(object sender, EventArgs e)
    {
      // Registering needs this machine's user ID, so it is shown where it can be copied.
      textBox1.Text = new TimeControlClass.Class1().getuserID();
    }

    private void button1_Click(object sender, EventArgs e)
    {
      this.Close();
    }
  }
}

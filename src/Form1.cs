/*
 * Turns the first sheet of a chosen .xls workbook into vCard 3.0 files. Choosing a workbook clears
 * the shared DataSet, loads the sheet through the Jet OLE DB provider and binds it to the grid.
 * Generating then validates the per-file count, the loaded data and the required columns, checks
 * registration limits, and writes one card per row that has a name. Output goes next to the
 * workbook, either as one file or, with splitting on, as numbered files of N rows each. On load
 * the form title shows registration state and version, and the DataSet is disposed when the form
 * closes.
 */
#region Using directives

using System;
using System.IO;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace VCF文件生成器
{
  public partial class Form1 : Form
  {
    /// <summary>
    /// Shared between handlers: button2_Click refills it and binds its first table to the grid,
    /// button1_Click reads Tables[0] as the source rows, and Form1_FormClosing disposes it. The
    /// grid shows the same rows as Tables[0], which the duplicate-name check relies on when it
    /// walks grid rows instead of table rows.
    /// </summary>
    DataSet ds = new DataSet();
    public Form1()
    {
      InitializeComponent();
    }
    /// <summary>
    /// Checks run in a fixed order, and each failure shows a message and returns before any file is
    /// opened: count text, chosen file, non-empty sheet, registration limits, duplicate names when
    /// photos are wanted, then required columns. The FileName test must come before the Tables[0]
    /// access, since a cancelled or cleared selection leaves the DataSet without tables.
    /// </summary>
    private void button1_Click(object sender, EventArgs e)
    {
      try
      {
        // This only checks that the per-file count parses as a 16-bit integer (-32768..32767) other
        // than zero, which the loop divides by. Text that is not a number, is out of range or is
        // zero throws and is reported. The parsed value is discarded, and the loop parses the text
        // again for each card.
        int tmpint = Convert.ToInt16(textBox1.Text.Trim());
        if (tmpint == 0) throw new DivideByZeroException();
      }
      catch
      {
        MessageBox.Show("请在“每个VCF文件记录数”中输入合法数值！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      if (Ofile.FileName == "" || Ofile.FileName == null)
      {
        MessageBox.Show("没有选择EXCEL文件！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      // A sheet with only a header row loads as a table with zero rows and is refused here.
      if (ds.Tables[0].Rows.Count == 0)
      {
        MessageBox.Show("你选择的文件是空文件！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      TimeControlClass.Class1 tc = new TimeControlClass.Class1();
      TimeControlClass.LoadKey lk = new TimeControlClass.LoadKey();
      // 166*3+2 = 500 is the row limit without registration, so 500 rows pass and 501 are refused.
      int fcount = 166;
      bool isreg = false;
      // Registration holds when the string getreg returns for getuserID equals the RegCode value
      // from FLoadKey; Form1_Load makes the same comparison for the title.
      if (tc.getreg(tc.getuserID()) == lk.FLoadKey("RegCode", true))
      {
        isreg = true;
      }

      if (ds.Tables[0].Rows.Count > fcount*3+2 && !isreg)
      {
        MessageBox.Show("免费版每次最多只能转换500条记录，转换500条以上记录需要付费注册！注册方法请阅读软件的“关于”。", "提示", MessageBoxButtons.OK);
        return;
      }
      // Photos and split output are refused separately, after the row limit, so an unregistered
      // user sees only the first restriction that applies.
      if (cbimg.Checked && !isreg)
      {
        MessageBox.Show("转换头像需要付费注册！注册方法请阅读软件的“关于”。", "提示", MessageBoxButtons.OK);
        return;
      }
      if (checkBox1.Checked && !isreg)
      {
        MessageBox.Show("分卷转换需要付费注册！注册方法请阅读软件的“关于”。", "提示", MessageBoxButtons.OK);
        return;
      }

      //检查重名
      bool isSame = false;
      // Photos are looked up by name, so two rows with the same name would get the same photo
      // file. Every pair of grid rows is compared, O(n²), and both rows of each clash are marked
      // before the run is refused. A sheet without a 姓名 column is left to the column check below.
      if (cbimg.Checked && ds.Tables[0].Columns.IndexOf("姓名") != -1)
      {
        for (int i = 0; i < dataGridView1.Rows.Count; i++)
        {
          for (int j = i + 1; j < dataGridView1.Rows.Count; j++)
          {
            if (dataGridView1.Rows[i].Cells["姓名"].Value.ToString().Trim() == dataGridView1.Rows[j].Cells["姓名"].Value.ToString().Trim())
            {
              dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(255, 222, 210);
              dataGridView1.Rows[j].DefaultCellStyle.BackColor = Color.FromArgb(255, 222, 210);
              isSame = true;
            }
          }
        }
        if (isSame)
        {
          MessageBox.Show("检查到重复姓名，重复姓名红色背景显示。\n转换头像时，姓名不能重复，请打开excel文件处理！", "提示", MessageBoxButtons.OK);
          return;
        }
      }

      //检查excel格式
      String colNames = "";
      // Only 姓名 and 电话 are required. Missing ones are collected into a comma list whose trailing
      // comma is trimmed, so with both missing "姓名,电话," becomes "姓名,电话". Matching is exact, so a
      // header spelled with extra spaces counts as missing.
      Boolean isname = false;
      for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
      {
        if (ds.Tables[0].Columns[i].ColumnName == "姓名") isname = true;
      }
      if (!isname)
      {
        colNames += "姓名,";
      }

      Boolean istel = false;
      for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
      {
        if (ds.Tables[0].Columns[i].ColumnName == "电话") istel = true;
      }
      if (!istel)
      {
        colNames += "电话,";
      }

      if (colNames != "")
      {
        if (colNames.Substring(colNames.Length - 1, 1) == ",") colNames = colNames.Substring(0, colNames.Length - 1);
        MessageBox.Show("excel文件不符合要求！缺少以下列：" + colNames);
        return;
      }

      // The button stays disabled while cards are written and is enabled again after the success
      // message.
      button1.Enabled = false;
      string vfn = Ofile.FileName + ".vcf";
      int count = 0;
      bool FP = false;
      string imgfile = "";
      TimeControlClass.ImagetoBase64 itb = new TimeControlClass.ImagetoBase64();
      
      StreamWriter sw = null;
      // UTF-8 without a byte order mark; every N and FN line also declares CHARSET=UTF-8.
      System.Text.UTF8Encoding utf8 = new System.Text.UTF8Encoding(false);
      // ii numbers the output files and advances each time a file is closed.
      int ii = 0;
      #region 在excel转换
      for (int j = 0; j < ds.Tables[0].Rows.Count; j++)   //在excel转换
      {


        if (sw == null)
        {
          // A writer is opened for the first row after each close. The name is the workbook path
          // plus the file number, so book.xls gives book.xls0.vcf, then book.xls1.vcf; an existing
          // file of that name is overwritten.
          sw = new StreamWriter(Ofile.FileName.Trim() + ii.ToString().Trim() + ".vcf", false, utf8);
        }

        FP = false;
        if (!FP)
        {
          // A row with a blank name writes no card at all, even if it has phone numbers.
          if (ds.Tables[0].Rows[j]["姓名"].ToString().Trim() != "")
          {
            sw.WriteLine("BEGIN:VCARD");
            sw.WriteLine("VERSION:3.0");
            // Photos are found by name in an img folder beside the workbook, so a row named A uses
            // img\A.jpg. A missing photo just leaves out the PHOTO line.
            imgfile = Path.GetDirectoryName(Ofile.FileName) + "\\img\\" + ds.Tables[0].Rows[j]["姓名"].ToString().Trim() + ".jpg";
            if (isreg && cbimg.Checked)
            {
              if (File.Exists(imgfile))
              {
                sw.WriteLine("PHOTO;ENCODING=BASE64;JPEG:" + itb.ImgToBase64String_String(imgfile));
              }
            }
            sw.WriteLine("N;CHARSET=UTF-8:" + ds.Tables[0].Rows[j]["姓名"].ToString().Trim());
            sw.WriteLine("FN;CHARSET=UTF-8:" + ds.Tables[0].Rows[j]["姓名"].ToString().Trim());

            // Each optional column is tested with IndexOf before its value is read, because
            // indexing a DataRow by a column name the table lacks throws. An empty value writes no
            // line.
            if (ds.Tables[0].Columns.IndexOf("所在分组") != -1)
            {
              if (ds.Tables[0].Rows[j]["所在分组"].ToString().Trim() != "")
              {
                sw.WriteLine("CATEGORIES:" + ds.Tables[0].Rows[j]["所在分组"].ToString().Trim());
              }
            }

            if (ds.Tables[0].Columns.IndexOf("邮箱") != -1)
            {
              if (ds.Tables[0].Rows[j]["邮箱"].ToString().Trim() != "")
              {
                sw.WriteLine("EMAIL;HOME:" + ds.Tables[0].Rows[j]["邮箱"].ToString().Trim());
              }
            }

            if (ds.Tables[0].Columns.IndexOf("工作单位") != -1)
            {
              if (ds.Tables[0].Rows[j]["工作单位"].ToString().Trim() != "")
              {
                sw.WriteLine("ORG:" + ds.Tables[0].Rows[j]["工作单位"].ToString().Trim());
              }
            }
            if (ds.Tables[0].Columns.IndexOf("职位") != -1)
            {
              if (ds.Tables[0].Rows[j]["职位"].ToString().Trim() != "")
              {
                sw.WriteLine("TITLE:" + ds.Tables[0].Rows[j]["职位"].ToString().Trim());
              }
            }

            if (ds.Tables[0].Columns.IndexOf("单位地址") != -1)
            {
              if (ds.Tables[0].Rows[j]["单位地址"].ToString().Trim() != "")
              {
                sw.WriteLine("ADR;WORK:" + ds.Tables[0].Rows[j]["单位地址"].ToString().Trim());
              }
            }

            if (ds.Tables[0].Columns.IndexOf("网址") != -1)
            {
              if (ds.Tables[0].Rows[j]["网址"].ToString().Trim() != "")
              {
                sw.WriteLine("URL:" + ds.Tables[0].Rows[j]["网址"].ToString().Trim());
              }
            }

            if (ds.Tables[0].Columns.IndexOf("家庭地址") != -1)
            {
              if (ds.Tables[0].Rows[j]["家庭地址"].ToString().Trim() != "")
              {
                sw.WriteLine("ADR;HOME:" + ds.Tables[0].Rows[j]["家庭地址"].ToString().Trim());
              }
            }
            if (ds.Tables[0].Columns.IndexOf("qq号码") != -1)
            {
              if (ds.Tables[0].Rows[j]["qq号码"].ToString().Trim() != "")
              {
                sw.WriteLine("X-QQ:" + ds.Tables[0].Rows[j]["qq号码"].ToString().Trim());
              }
            }
            if (ds.Tables[0].Columns.IndexOf("传真") != -1)
            {
              if (ds.Tables[0].Rows[j]["传真"].ToString().Trim() != "")
              {
                sw.WriteLine("TEL;FAX:" + ds.Tables[0].Rows[j]["传真"].ToString().Trim());
              }
            }
            // 电话 is read without an IndexOf test because the column check above guarantees it. It
            // and 电话1 to 电话3 each become a separate TEL;TYPE=CELL line.
            if (ds.Tables[0].Rows[j]["电话"].ToString().Trim() != "")
            {
              sw.WriteLine("TEL;TYPE=CELL:" + ds.Tables[0].Rows[j]["电话"].ToString().Trim());
            }
            if (ds.Tables[0].Columns.IndexOf("电话1") != -1)
            {
              if (ds.Tables[0].Rows[j]["电话1"].ToString().Trim() != "")
              {
                sw.WriteLine("TEL;TYPE=CELL:" + ds.Tables[0].Rows[j]["电话1"].ToString().Trim());
              }
            }
            if (ds.Tables[0].Columns.IndexOf("电话2") != -1)
            {
              if (ds.Tables[0].Rows[j]["电话2"].ToString().Trim() != "")
              {
                sw.WriteLine("TEL;TYPE=CELL:" + ds.Tables[0].Rows[j]["电话2"].ToString().Trim());
              }
            }
            if (ds.Tables[0].Columns.IndexOf("电话3") != -1)
            {
              if (ds.Tables[0].Rows[j]["电话3"].ToString().Trim() != "")
              {
                sw.WriteLine("TEL;TYPE=CELL:" + ds.Tables[0].Rows[j]["电话3"].ToString().Trim());
              }
            }
            sw.WriteLine("END:VCARD");
            count += 1;
          }
          // With splitting on, the current file is closed after every N-th row, where N is the
          // per-file count; a row with no name gives no card but is counted. Integer division
          // equals decimal division only when j+1 is a multiple of N. For N=500: j=499 gives
          // 500/500 = 1 and 1.0, so the file closes; j=500 gives 501/500 = 1 against 1.002, so it
          // stays open. The last row always closes the file, split or not.
          if ((((j + 1) / Convert.ToInt16(textBox1.Text.Trim()) == Convert.ToDecimal(j + 1) / Convert.ToInt16(textBox1.Text.Trim())) && checkBox1.Checked) || j == (ds.Tables[0].Rows.Count) - 1)
          {
            sw.Flush();
            sw.Close();
            sw = null;
            ii += 1;
          }
        }
      }
      #endregion
      // Closes a writer still open after the loop; with at least one row, the last iteration has
      // already closed it.
      if (sw != null)
      {
        sw.Flush();
        sw.Close();
        sw = null;
      }

      MessageBox.Show("生成成功！与EXCEL文件保存在同一文件夹。");
      button1.Enabled = true;
    }

    /// <summary>
    /// State is reset before the dialog, so a cancelled choice leaves no stale table, file name or
    /// grid. The sheet is read with HDR=YES, so the first row supplies the column names the
    /// generator matches, and with IMEX=1, which makes the provider read mixed-type columns as
    /// text.
    /// </summary>
    private void button2_Click(object sender, EventArgs e)
    {
      ds.Tables.Clear();
      Ofile.FileName = "";
      dataGridView1.DataSource = null;
      Ofile.ShowDialog();

      string fName = Ofile.FileName;
      if (fName == null || fName == "")
      { return; }
      else
      {
        string constr = " Provider = Microsoft.Jet.OLEDB.4.0 ; Data Source = " + fName + "; Extended Properties='Excel 8.0;HDR=YES;IMEX=1'";
        OleDbConnection con = new OleDbConnection(constr);
        try
        {
          con.Open();
          // Only the first table this schema query lists is loaded, whatever other sheets the
          // workbook has.
          DataTable dt = con.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });

          // 其中GetOleDbSchemaTable是OleDbConnection的方法
          string tablename = dt.Rows[0]["TABLE_NAME"].ToString();
          string strSql = "select * from [" + tablename + "]";
          OleDbDataAdapter cmd = new OleDbDataAdapter(strSql, con);
          // The data lands in a table named temp, which is Tables[0] because the collection was
          // cleared above. An open or query failure propagates once finally has closed the
          // connection, and the grid then stays unbound.
          cmd.Fill(ds, "temp");
        }
        finally
        {
          con.Close();
        }
        dataGridView1.DataSource = ds.Tables[0];
      }
    }

    private void Form1_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Releases the DataSet that button2_Click filled.
      ds.Dispose();
    }

    private void button3_Click(object sender, EventArgs e)
    {
      Form2 fm = new Form2();
      fm.ShowDialog();
    }

    private void button4_Click(object sender, EventArgs e)
    {
      // Opens the help file vcf_scq.chm by a relative path, with a throwaway Control passed as the
      // parent.
      Help.ShowHelp(new Control(), "vcf_scq.chm");
    }

    /// <summary>
    /// The title becomes the designer title plus -注册版 or -免费版, then the Ver value from FLoadKey. It
    /// uses the same registration comparison as button1_Click.
    /// </summary>
    private void Form1_Load(object sender, EventArgs e)
    {
      TimeControlClass.Class1 tc = new TimeControlClass.Class1();
      TimeControlClass.LoadKey lk = new TimeControlClass.LoadKey();
      if (tc.getreg(tc.getuserID()) == lk.FLoadKey("RegCode", true))
      {
        this.Text += "-注册版";
      }
      else
      {
        this.Text += "-免费版";
      }
      this.Text += lk.FLoadKey("Ver", true);
    }

    private void label2_Click(object sender, EventArgs e)
    {

    }

    private void button5_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// The per-file count controls are shown only while splitting is on. button1_Click still
    /// validates the text when it is hidden, and its default 500 passes.
    /// </summary>
    private void checkBox1_CheckedChanged(object sender, EventArgs e)
    {
      if (checkBox1.Checked)
      {
        label1.Visible = true;
        textBox1.Visible = true;
      }
      else
      {
        label1.Visible = false;
        textBox1.Visible = false;
      }
    }

    /// <summary>
    /// Writes the first data row as 100000 identical cards, with no checks on the count text, file
    /// or data. It uses big-endian UTF-16 instead of UTF-8 and writes no photos. Files split by the
    /// same rule as button1_Click and close at j == 99999, so with splitting on and N=500 it writes
    /// 200 files.
    /// </summary>
    private void button5_Click_1(object sender, EventArgs e)
    {
      #region 测试
      int count = 0;
      bool FP = false;
      string imgfile = "";
      TimeControlClass.ImagetoBase64 itb = new TimeControlClass.ImagetoBase64();

      StreamWriter sw = null;

      System.Text.UTF8Encoding utf8 = new System.Text.UTF8Encoding(false);
      int ii = 0;
      for (int j = 0; j < 100000; j++)
      {


        if (sw == null)
        {
          sw = new StreamWriter(Ofile.FileName.Trim() + ii.ToString().Trim() + ".vcf", false, Encoding.BigEndianUnicode);
        }

        FP = false;
        if (!FP)
        {
          if (ds.Tables[0].Rows[0]["姓名"].ToString().Trim() != "")
          {
            sw.WriteLine("BEGIN:VCARD");
            sw.WriteLine("VERSION:3.0");
            imgfile = Path.GetDirectoryName(Ofile.FileName) + "\\img\\" + ds.Tables[0].Rows[0]["姓名"].ToString().Trim() + ".jpg";
            sw.WriteLine("N;CHARSET=UTF-8:" + ds.Tables[0].Rows[0]["姓名"].ToString().Trim());
            sw.WriteLine("FN;CHARSET=UTF-8:" + ds.Tables[0].Rows[0]["姓名"].ToString().Trim());

            if (ds.Tables[0].Columns.IndexOf("所在分组") != -1)
            {
              if (ds.Tables[0].Rows[0]["所在分组"].ToString().Trim() != "")
              {
                sw.WriteLine("CATEGORIES:" + ds.Tables[0].Rows[0]["所在分组"].ToString().Trim());
              }
            }

            if (ds.Tables[0].Columns.IndexOf("邮箱") != -1)
            {
              if (ds.Tables[0].Rows[0]["邮箱"].ToString().Trim() != "")
              {
                sw.WriteLine("EMAIL;HOME:" + ds.Tables[0].Rows[0]["邮箱"].ToString().Trim());
              }
            }

            if (ds.Tables[0].Columns.IndexOf("工作单位") != -1)
            {
              if (ds.Tables[0].Rows[0]["工作单位"].ToString().Trim() != "")
              {
                sw.WriteLine("ORG:" + ds.Tables[0].Rows[0]["工作单位"].ToString().Trim());
              }
            }
            if (ds.Tables[0].Columns.IndexOf("职位") != -1)
            {
              if (ds.Tables[0].Rows[0]["职位"].ToString().Trim() != "")
              {
                sw.WriteLine("TITLE:" + ds.Tables[0].Rows[0]["职位"].ToString().Trim());
              }
            }

            if (ds.Tables[0].Columns.IndexOf("单位地址") != -1)
            {
              if (ds.Tables[0].Rows[0]["单位地址"].ToString().Trim() != "")
              {
                sw.WriteLine("ADR;WORK:" + ds.Tables[0].Rows[0]["单位地址"].ToString().Trim());
              }
            }

            if (ds.Tables[0].Columns.IndexOf("网址") != -1)
            {
              if (ds.Tables[0].Rows[0]["网址"].ToString().Trim() != "")
              {
                sw.WriteLine("URL:" + ds.Tables[0].Rows[0]["网址"].ToString().Trim());
              }
            }

            if (ds.Tables[0].Columns.IndexOf("家庭地址") != -1)
            {
              if (ds.Tables[0].Rows[0]["家庭地址"].ToString().Trim() != "")
              {
                sw.WriteLine("ADR;HOME:" + ds.Tables[0].Rows[0]["家庭地址"].ToString().Trim());
              }
            }
            if (ds.Tables[0].Columns.IndexOf("qq号码") != -1)
            {
              if (ds.Tables[0].Rows[0]["qq号码"].ToString().Trim() != "")
              {
                sw.WriteLine("X-QQ:" + ds.Tables[0].Rows[0]["qq号码"].ToString().Trim());
              }
            }
            if (ds.Tables[0].Columns.IndexOf("传真") != -1)
            {
              if (ds.Tables[0].Rows[0]["传真"].ToString().Trim() != "")
              {
                sw.WriteLine("TEL;FAX:" + ds.Tables[0].Rows[0]["传真"].ToString().Trim());
              }
            }
            if (ds.Tables[0].Rows[0]["电话"].ToString().Trim() != "")
            {
              sw.WriteLine("TEL;TYPE=CELL:" + ds.Tables[0].Rows[0]["电话"].ToString().Trim());
            }
            if (ds.Tables[0].Columns.IndexOf("电话1") != -1)
            {
              if (ds.Tables[0].Rows[0]["电话1"].ToString().Trim() != "")
              {
                sw.WriteLine("TEL;TYPE=CELL:" + ds.Tables[0].Rows[0]["电话1"].ToString().Trim());
              }
            }
            if (ds.Tables[0].Columns.IndexOf("电话2") != -1)
            {
              if (ds.Tables[0].Rows[0]["电话2"].ToString().Trim() != "")
              {
                sw.WriteLine("TEL;TYPE=CELL:" + ds.Tables[0].Rows[0]["电话2"].ToString().Trim());
              }
            }
            if (ds.Tables[0].Columns.IndexOf("电话3") != -1)
            {
              if (ds.Tables[0].Rows[0]["电话3"].ToString().Trim() != "")
              {
                sw.WriteLine("TEL;TYPE=CELL:" + ds.Tables[0].Rows[0]["电话3"].ToString().Trim());
              }
            }
            sw.WriteLine("END:VCARD");
            count += 1;
          }
          if ((((j + 1) / Convert.ToInt16(textBox1.Text.Trim()) == Convert.ToDecimal(j + 1) / Convert.ToInt16(textBox1.Text.Trim())) && checkBox1.Checked)||j==99999)
          {
            sw.Flush();
            sw.Close();
            sw = null;
            ii+=1;
          }

        }
      }
      #endregion
    }
  }
}

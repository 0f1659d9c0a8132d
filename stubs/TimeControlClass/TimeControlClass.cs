// Stand-in for the maker's TimeControlClass library, which can't be had here.
// It holds only the members Form1 calls. The maker's registration-code algorithm is not rebuilt:
// getreg issues no code, so the registration check never passes and the program stays the free edition.
using System;
using System.Configuration;
using System.IO;

namespace TimeControlClass
{
  public class Class1
  {
    /// <summary>This machine's user ID.</summary>
    public string getuserID()
    {
      return Environment.MachineName;
    }

    /// <summary>The registration code for a user ID: none is issued by this stand-in.</summary>
    public string getreg(string userID)
    {
      return null;
    }
  }

  public class LoadKey
  {
    /// <summary>The value of <paramref name="name"/> from the program's appSettings, "" when there is none.</summary>
    public string FLoadKey(string name, bool flag)
    {
      return ConfigurationManager.AppSettings[name] ?? "";
    }
  }

  public class ImagetoBase64
  {
    /// <summary>The image file's bytes as a Base64 string.</summary>
    public string ImgToBase64String_String(string path)
    {
      return Convert.ToBase64String(File.ReadAllBytes(path));
    }
  }
}

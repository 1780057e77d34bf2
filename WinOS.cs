/*
 * Reads operating system details once, at construction, through a WMI query on
 * Win32_OperatingSystem and exposes four of its properties as read-only strings. A property that
 * no result carries leaves its field empty, and if several objects come back, the last one's
 * values win.
 */
namespace winIneDB
{
  using System;
  using System.Management;

  public class WinOS
  {
    private string lCaption = "";
    private string lCSDVersion = "";
    private string lBuildNumber = "";
    private string lVersion = "";
			
    public WinOS()
    {
      SelectQuery query = new SelectQuery("Win32_OperatingSystem");
      ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
      foreach (ManagementObject result in searcher.Get())
      {
        foreach (PropertyData pd in result.Properties)
        {
          // Concatenating with an empty string turns a null property value into "" instead of
          // throwing.
          if (pd.Name.Equals("Caption")) lCaption = @""+(pd.Value);
          else if (pd.Name.Equals("CSDVersion")) lCSDVersion = @""+(pd.Value);
          else if (pd.Name.Equals("BuildNumber")) lBuildNumber = @""+(pd.Value);
          else if (pd.Name.Equals("Version")) lVersion = @""+(pd.Value);
        }
      }
    }

    public string Caption
    {
      get
      {
        return this.lCaption;
      }
    }
		
    public string CSDVersion
    {
      get
      {
        return this.lCSDVersion;
      }
    }
		
    public string BuildNumber
    {
      get
      {
        return this.lBuildNumber;
      }
    }
		
    public string Version
    {
      get
      {
        return this.lVersion;
      }
    }
  }
}

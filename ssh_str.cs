namespace winIneDB
{
	public class ssh_str
	{
		private string lipaddress = System.Configuration.ConfigurationManager.AppSettings["SftpHost"];
		private int lport = int.Parse(System.Configuration.ConfigurationManager.AppSettings["SftpPort"]);
		private string lusername = "sshuser";
		private string lpassw = "<PASSWORD>";

		/// <summary>
		/// Only user name and password are set here; host and port come from the settings
		/// (SftpHost, SftpPort).
		/// </summary>
		public ssh_str(string username, string passwd)
		{
			lusername = username;
			lpassw = passwd;
		}

		public string ipaddress{
			get{return lipaddress;}
		}

		public int port{
			get{return lport;}
		}

		public string username{
			get{return lusername;}
		}

		public string passw
		{
			get{return lpassw;}
		}
	}
}

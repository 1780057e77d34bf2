namespace winIneDB
{
	public class ssh_str
	{
		private string lipaddress = "ssh.example";
		private int lport = 22;
		private string lusername = "sshuser";
		private string lpassw = "<PASSWORD>";

		/// <summary>
		/// Only user name and password are set here; host and port always keep the field defaults,
		/// 22 for the port.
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

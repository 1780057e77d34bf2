/*
 * Starts the application. It reads database and SFTP settings from App.config, opens one
 * PgConnect, and shows the login dialog. Only if login returns OK does it run the menu form, which
 * gets the same connection and settings.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// 起動：設定の読込み、ログイン、メニュー
	/// </summary>
	public class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			// setSettings must run before new PgConnect(), because it hands the database settings
			// to the static PgConnect.setParameters. A missing key makes
			// AppSettingsReader.GetValue throw, which ends startup.
			ineConfigData ineConfig = setSettings();
			PgConnect oraCn = new PgConnect();
			// A false pgErrorFlg is treated as a failed connection, and the program ends after the
			// message, before login.
			if (!oraCn.pgErrorFlg)
			{
				MessageBox.Show("データベースに接続できません。\n" + oraCn.ErrMessage, "Postgresエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			frmLogin login = new frmLogin(oraCn, ineConfig);
			if (login.ShowDialog() != DialogResult.OK) return;
			Application.Run(new frmMenu(oraCn, ineConfig));
		}

		/// <summary>
		/// App.config の設定を PgConnect と ineConfigData に渡す
		/// </summary>
		public static ineConfigData setSettings()
		{
			AppSettingsReader s = new AppSettingsReader();
			PgConnect.setParameters((string)s.GetValue("DbUser", typeof(string)), (string)s.GetValue("DbPassword", typeof(string)),
				(string)s.GetValue("DbName", typeof(string)), (string)s.GetValue("DbServer", typeof(string)), (string)s.GetValue("DbPort", typeof(string)));
			ineConfigData ineConfig = new ineConfigData();
			ineConfig.ine_web_home = (string)s.GetValue("WebHome", typeof(string));
			ineConfig.ssh_username = (string)s.GetValue("SftpUser", typeof(string));
			ineConfig.ssh_passwd = (string)s.GetValue("SftpPassword", typeof(string));
			return ineConfig;
		}
	}
}

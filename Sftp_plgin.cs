/*
 * Wraps SSH.NET's SftpClient for creating directories, deleting files, uploading and downloading
 * on one host. Each public method opens its own connection through connect and disposes it when
 * its using block ends, so no connection outlives a call. Errors are caught in every public
 * method: MakeDir and Delete give no sign of failure, and the two transfers report it only by
 * returning false.
 */
using System;
using System.IO;
using Renci.SshNet;

namespace winIneDB
{
	/// <summary>
	/// SFTPでサーバーのファイルを操作する（SSH.NET）。
	/// 呼び出しごとに接続して閉じる。失敗は例外にせず、UploadFile・DownloadFileはfalseを返す。
	/// </summary>
	public class Sftp_plgin
	{
		private string host;
		private int port;
		private string user;
		private string pass;

		public Sftp_plgin(string host, int port, string user, string pass)
		{
			this.host = host;
			this.port = port;
			this.user = user;
			this.pass = pass;
		}

		private SftpClient connect()
		{
			SftpClient client = new SftpClient(host, port, user, pass);
			client.Connect();
			return client;
		}

		// ディレクトリの作成（既にあればそのまま）
		public void MakeDir(string dir)
		{
			try
			{
				using (SftpClient client = connect())
				{
					makeDir(client, dir);
				}
			}
			catch (Exception)
			{
			}
		}

		private void makeDir(SftpClient client, string dir)
		{
			string path = "";
			// The path is rebuilt from the root, so "x/y" is treated as /x then /x/y, and doubled
			// or trailing slashes add nothing.
			foreach (string name in dir.Split(new char[] {'/'}, StringSplitOptions.RemoveEmptyEntries))
			{
				path += "/" + name;
				if (!client.Exists(path))
					client.CreateDirectory(path);
			}
		}

		// ファイルの削除（無ければそのまま）
		public void Delete(string path)
		{
			try
			{
				using (SftpClient client = connect())
				{
					client.DeleteFile(path);
				}
			}
			catch (Exception)
			{
			}
		}

		// アップロード（同名ファイルは上書き、無いディレクトリは作成）
		public bool UploadFile(string local, string remote)
		{
			try
			{
				using (SftpClient client = connect())
				using (FileStream fs = File.OpenRead(local))
				{
					// The part up to and including the last slash is the directory. For
					// "/a/b/f.txt", makeDir gets "/a/b/" and creates /a and /a/b if they are
					// absent. A name with no slash gives "" and nothing is created.
					makeDir(client, remote.Substring(0, remote.LastIndexOf('/') + 1));
					client.UploadFile(fs, remote, true);
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		// ダウンロード（localがフォルダならサーバーと同じファイル名で保存）
		public bool DownloadFile(string remote, string local)
		{
			try
			{
				// When local is an existing folder, the remote file name is added to it. Otherwise
				// local is the target file itself, and File.Create overwrites it.
				if (Directory.Exists(local))
					local = Path.Combine(local, remote.Substring(remote.LastIndexOf('/') + 1));
				using (SftpClient client = connect())
				using (Stream rs = client.OpenRead(remote))
				using (FileStream fs = File.Create(local))
				{
					rs.CopyTo(fs);
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}

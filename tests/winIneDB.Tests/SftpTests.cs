/*
 * Runs Sftp_plgin against a live SFTP server, with each connection built from the program settings
 * and every remote or local file given a unique random name so that runs do not collide. Tests
 * cover directory creation, overwrite, download, deletion, missing parent folders and a failed
 * login.
 */
using System;
using System.IO;
using Xunit;
using winIneDB;

namespace winIneDB.Tests
{
	// Sftp_plgin against the local sshd that db/sshd.sh starts.
	public class SftpTests
	{
		static string Root;

		static SftpTests()
		{
			Program.setSettings();
			// Replace removes every "picture/", so Root is the folder that holds both picture/ and
			// kouhaihosoku/.
			Root = PgConnect.getPicturePath().Replace("picture/", "");
		}

		// As the forms build it: ssh_str (host and port from the settings) and ineConfig's SFTP login.
		static Sftp_plgin Connect(string passSuffix = "")
		{
			// passSuffix is appended to the configured password, so passing "x" forces a failed
			// login.
			ineConfigData ineConfig = Program.setSettings();
			ssh_str ssh = new ssh_str(ineConfig.ssh_username, ineConfig.ssh_passwd + passSuffix);
			return new Sftp_plgin(ssh.ipaddress, ssh.port, ssh.username, ssh.passw);
		}

		static string NewName()
		{
			return Guid.NewGuid().ToString("N").Substring(0, 10);
		}

		static string LocalFile(string text)
		{
			string path = Path.Combine(Path.GetTempPath(), NewName() + ".txt");
			File.WriteAllText(path, text);
			return path;
		}

		[Fact]
		public void UploadDownloadDelete()
		{
			Sftp_plgin sftp = Connect();
			string dir = Root + "picture/T" + NewName();
			string remote = dir + "/a.png";
			sftp.MakeDir(dir);
			// MakeDir is called a second time on the same directory, so it must not throw when the
			// directory already exists.
			sftp.MakeDir(dir);
			Assert.True(sftp.UploadFile(LocalFile("first"), remote));
			Assert.True(sftp.UploadFile(LocalFile("second"), remote));

			string folder = Path.Combine(Path.GetTempPath(), NewName()) + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(folder);
			// A target that ends in the separator is a folder, so the file keeps the remote name
			// a.png; the next call gives the local file name itself.
			Assert.True(sftp.DownloadFile(remote, folder));
			Assert.Equal("second", File.ReadAllText(folder + "a.png"));
			Assert.True(sftp.DownloadFile(remote, folder + "b.png"));
			Assert.Equal("second", File.ReadAllText(folder + "b.png"));

			sftp.Delete(remote);
			// After Delete, the download must return false and must not leave a local file behind.
			Assert.False(sftp.DownloadFile(remote, folder + "c.png"));
			Assert.False(File.Exists(folder + "c.png"));
			Directory.Delete(folder, true);
		}

		// frmSetKeifuzu uploads into kouhaihosoku/<first letter>/ without MakeDir.
		[Fact]
		public void UploadMakesMissingFolders()
		{
			Sftp_plgin sftp = Connect();
			string remote = Root + "kouhaihosoku/T" + NewName() + "/x.png";
			Assert.True(sftp.UploadFile(LocalFile("png"), remote));
			sftp.Delete(remote);
		}

		[Fact]
		public void WrongPasswordUploadReturnsFalse()
		{
			Sftp_plgin sftp = Connect("x");
			Assert.False(sftp.UploadFile(LocalFile("x"), Root + "picture/" + NewName() + ".png"));
		}
	}
}

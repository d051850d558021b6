using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using EnterpriseDT.Net.Ftp;

namespace BririDor.FTP
{
	/// <summary>
	/// Wraps file transfer to and from a server over FTP; the public methods turn any failure into
	/// a message box instead of an exception.
	/// </summary>
	internal class FTPManager
	{
		/// <summary>
		/// upload file to FTP server
		/// </summary>
		public void Upload(string fileName, string ftpServerIP , string userName , string password)
		{
			// Every exception from the upload, including a bad address or rejected login, ends in
			// the same settings message.
			try
			{
				NativeUpload(fileName, ftpServerIP, userName, password);
			}
			catch (Exception)
			{
				System.Windows.Forms.MessageBox.Show("FTP server error.  Please check your FTP server settings", "BririDor");
			}
		}

		private static void NativeUpload( string    fileName , string ftpServerIP , string    userName , string password )
		{
			if ( fileName != null )
			{
				FileInfo fileInf                  = new FileInfo( fileName );
				// The remote name is the local file name without its folder, placed at the server
				// root.
				string   uri                      = "ftp://" + ftpServerIP + "/" + fileInf.Name;
				FtpWebRequest reqFTP;

				// Create FtpWebRequest object 
				reqFTP = ( FtpWebRequest )FtpWebRequest.Create( new Uri( "ftp://" + ftpServerIP + "/" + fileInf.Name ) );
				reqFTP.Credentials = new NetworkCredential( userName, password );
				reqFTP.KeepAlive   = false;
				reqFTP.Method      = WebRequestMethods.Ftp.UploadFile;
				reqFTP.UseBinary   = true;
				// The declared length is taken from the file before it is opened, so it must not
				// change while the upload runs.
				reqFTP.ContentLength = fileInf.Length;
				int buffLength       = 2048;
				byte[] buff          = new byte[buffLength];
				int contentLen;

				// Open a File Stream to Read the file for upload 
                FileStream         fs = fileInf.OpenRead();
			    try
			    {
					Stream strm      = reqFTP.GetRequestStream();
					// Copies in 2048-byte chunks; a read of zero marks end of file and ends the
					// loop.
					contentLen = fs.Read( buff , 0 , buffLength );
					while( contentLen != 0 )
					{
						strm.Write( buff , 0 , contentLen );
						contentLen = fs.Read(buff, 0, buffLength);
					} 
					
					strm.Close();
				}
				finally
				{
					fs.Close();
				}
			}
		}

		public string Download(string    fileName , string ftpServerIP , string    userName , string    password )
		{
		    try
		    {
		        return NativeDownload(fileName, ftpServerIP, userName, password);
		    }
		    catch(Exception)
			{
			    System.Windows.Forms.MessageBox.Show("FTP server error.  Please check your FTP server settings", "BririDor");
				// An empty string is returned on failure, so callers must check for it before
				// opening the result.
				return "";
			}
		}

		/// <summary>
		/// Saves the remote file in the working directory under a time prefix and returns that
		/// local name.
		/// </summary>
		private static string NativeDownload(string fileName, string ftpServerIP, string userName, string password)
		{
			string time5Code;
			System.DateTime vDate = System.DateTime.Now;
			// The prefix is minute, hour, second with no padding, so 5 min 14 h 9 s gives "5149";
			// different times can yield the same prefix, and FileMode.Create then overwrites.
			time5Code = vDate.Minute.ToString() + System.DateTime.Now.Hour.ToString() + System.DateTime.Now.Second.ToString();
			FileStream newFile            = new FileStream( time5Code + fileName , FileMode.Create );
			
			FtpWebRequest reqFTP;
			reqFTP = ( FtpWebRequest )FtpWebRequest.Create( new Uri( "ftp://" + ftpServerIP + "/" + fileName ) );

			reqFTP.Method    = WebRequestMethods.Ftp.DownloadFile;
			reqFTP.UseBinary = true;
			reqFTP.Credentials = new NetworkCredential( userName, password );

			FtpWebResponse response = ( FtpWebResponse )reqFTP.GetResponse();
			Stream ftpStream        = response.GetResponseStream();

			long cl = response.ContentLength;
			int bufferSize          = 2048;
			int readCount;
			byte[] buffer           = new byte[ bufferSize ];

			readCount = ftpStream.Read( buffer , 0 , bufferSize );

			while ( readCount > 0 )
			{
			      newFile.Write( buffer , 0 , readCount );
				  readCount = ftpStream.Read( buffer , 0 , bufferSize );
			}

            ftpStream.Close();
            newFile.Close();
            response.Close();

		    // The returned name matches the file written above only because both use the same
		    // time5Code.
		    return time5Code + fileName;
		}


		#region STFPnet library

		/// <summary>
		/// Upload through the edtFTPnet client in active mode; the remote name drops the local
		/// folder.
		/// </summary>
		private static void FTPNetUpload(string    fileName , string ftpServerIP , string    userName , string    password )
		{
			FTPClient ftp = new FTPClient( ftpServerIP );
			ftp.Login( userName, password );

			ftp.ConnectMode  = FTPConnectMode.ACTIVE;
			ftp.TransferType = FTPTransferType.BINARY ;
			ftp.Put(fileName, Path.GetFileName( fileName ) );
			ftp.Quit();
			}

		/// <summary>
		/// Download through the edtFTPnet client in passive mode, using the same time-prefixed
		/// local name as NativeDownload.
		/// </summary>
		private static string FTPNetDownlaod(string    fileName , string ftpServerIP , string    userName , string    password )
		{
			string time5Code;
			System.DateTime vDate = System.DateTime.Now;
			time5Code =  vDate.Minute.ToString() + System.DateTime.Now.Hour.ToString() + System.DateTime.Now.Second.ToString();
			FTPClient ftp = new FTPClient( ftpServerIP );
			ftp.Login( userName, password );

			ftp.ConnectMode  = FTPConnectMode.PASV;
			ftp.TransferType = FTPTransferType.BINARY;

			string serverPathName     = Path.GetFileName( fileName );
			string localFile          = time5Code. ToString() + serverPathName;
			ftp.Get( localFile , serverPathName );
			return localFile;
		}

		#endregion
	}
}

/*
 * Reads and writes files and creates directories on an FTP server through the framework's
 * FtpWebRequest. Each request is built by appending a path to the base URL stored by Setup and is
 * sent with the stored user name and password. Setup must be called first; until then all three
 * fields are empty strings and the request URL is only the given path. ReadTextFile returns null
 * on any failure and CreateDirectory returns false, while the upload in CreateTextFile lets its
 * exceptions reach the caller.
 */
using System.Windows.Forms;
using System.Net;
using System.IO;

namespace AlvoRio {
	// ***********************************************************
	// FTP methodes that uses the frameworks network access.
	// Read/Write files.
	// ***********************************************************
	public class CFTP {
		// -----------------------------------
		public void Setup(string baseurl, string username, string password) {
			m_baseurl = baseurl;
			m_username = username;
			m_password = password;
		}

		public string ReadTextFile(string uri) {
			FtpWebRequest request = (FtpWebRequest)WebRequest.Create(m_baseurl+uri);
			request.Method = WebRequestMethods.Ftp.DownloadFile;
			request.Credentials = new NetworkCredential (m_username, m_password);
			try{
				// The response and its stream are closed on success and on error alike. On any
				// error, null is returned.
				using(FtpWebResponse response = (FtpWebResponse)request.GetResponse())
				using(Stream responseStream = response.GetResponseStream()){
					// The text is decoded as UTF-8, the same encoding CreateTextFile writes with.
					StreamReader sReader = new StreamReader( responseStream, System.Text.Encoding.UTF8 );
					string text = sReader.ReadToEnd();
					return (text);
				}
			}catch{}
			// This is reached only after an exception.
			return(null);
		}

		public bool CreateTextFile(string name, string stringcontent) {
			// Delete any existing file first.
			bool result = false;
			FtpWebRequest request = (FtpWebRequest)WebRequest.Create(m_baseurl+name);
			request.Method = WebRequestMethods.Ftp.DeleteFile;
			request.Credentials = new NetworkCredential(m_username, m_password);
			// Deleting first makes the upload replace an existing file, and any error from the
			// delete, such as a missing file, is ignored.
			try{
				request.GetResponse().Close();
			}catch{}
			// A request's properties cannot be changed once it has been sent, so a new request is
			// built for the upload.
			request = (FtpWebRequest)WebRequest.Create(m_baseurl+name);
			request.Method = WebRequestMethods.Ftp.UploadFile;
			request.Credentials = new NetworkCredential(m_username, m_password);			
			// The length is counted in UTF-8 bytes, not characters: "aé" has 2 characters but 3
			// bytes.
			request.ContentLength = System.Text.Encoding.UTF8.GetByteCount(stringcontent);
			using(Stream requestStream = request.GetRequestStream()){
				byte [] buffer = System.Text.Encoding.UTF8.GetBytes(stringcontent);
				requestStream.Write(buffer,0,buffer.Length);
				requestStream.Close();
				// The upload completes only when the server reply is received, so result becomes
				// true only if no exception was thrown up to here.
				using(request.GetResponse()){
					result = true;
				}
			}
			return(result);
		}

		public bool CreateDirectory(string name) {
			FtpWebRequest request = (FtpWebRequest)WebRequest.Create(m_baseurl+name);
			request.Method = WebRequestMethods.Ftp.MakeDirectory;
			request.Credentials = new NetworkCredential(m_username, m_password);						
			try{
				// Any error reply from the server, for example when the directory cannot be
				// created, is caught and reported as false.
				request.GetResponse().Close();
				return(true);
			}catch{}
			return(false);
		}

		private string m_baseurl = "";
		private string m_username = "";
		private string m_password = "";
	}
}

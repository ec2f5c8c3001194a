using System.Management;
using System.Net;
using System.IO;
using System.Text;


namespace AlvoRio {
	// ***********************************************************
	// HTTP methodes that uses the frameworks network access.
	//
	// public string Get(url=null)
	// public bool DownLoad(target, url=null)
	// ***********************************************************
	public class CHTTP {
		// --------------------------------------
		public string Url;
		public CHTTP() {}
		public CHTTP(string url) {
			Url = url;
		}

		public string Get(string url=null) {
			// A URL passed in here replaces the stored Url, so it also applies to later calls.
			if(url!=null) Url = url;
			try{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
				// A non-success HTTP status throws, and that case returns null just like a network
				// failure does. The response and its stream are closed on every path.
				using(HttpWebResponse response = (HttpWebResponse)request.GetResponse())
				using(Stream responseStream = response.GetResponseStream()){
					// The body is always decoded as UTF-8, whatever charset the server declares.
					StreamReader sReader = new StreamReader( responseStream, System.Text.Encoding.UTF8 );
					string text = sReader.ReadToEnd();
					return (text);
				}
			}catch{}
			return(null);
		}

		public bool DownLoad(string targetfile, string fromurl=null)
		{
			if(fromurl!=null) Url = fromurl;
			WebClient client = new WebClient();
			try {
				// Any failure is reported only as false. The exception is not passed on.
				client.DownloadFile(Url, targetfile);
				return(true);
			}catch{
				return(false);
			}
		}
	}

}

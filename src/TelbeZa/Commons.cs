/*
 * Static helpers that fetch text over HTTP through CHTTP, cut the HTML down to its body and drop
 * blank lines using CArgStr, collapse strings that have a NUL in every second position, and add or
 * strip a slash at either end of a path.
 */
using System;
using VelraLio;
using AlvoRio;


namespace TelbeZa {
	public static class Commons
	{
		// ***********************************************************************************
		public static string Decode64(string instr) {
			try{
				int len = instr.Length;
				if(len==0) return(instr);
				if(len%2>0) return(instr);
				// Only the character at index 1 is tested: "A\0B\0" becomes "AB", while any string
				// of odd length or with a non-NUL second character is returned unchanged.
				if(instr.Substring(1,1)!="\0")return(instr);
				// Else clean every second char,
				string outstr = "";
				for(int i=0;i<len;i=i+2){
					outstr += instr.Substring(i,1);
				}
				return(outstr);
			}catch{
				return(instr);
			}
		}

		public static string HTTPReadTextFileX(string url) {
			CHTTP http = new CHTTP();
			http.Url = url;
			return(http.Get());
		}

		public static string HTTPReadTextFile(string url, bool extractbody=true) {
			CHTTP http = new CHTTP();
			http.Url = url;
			string content = http.Get();
			// When Get fails it returns null, and HTMLExtractBody passes that null straight
			// through.
			if(extractbody) return(HTMLExtractBody(content));
			return (content);
		}

		public static bool HTTPDownload(string fromurl, string target) {
			CHTTP http = new CHTTP();
			http.Url = fromurl;
			return (http.DownLoad(target));
		}

		// ***********************************************
		public static string HTMLExtractBody(string content, bool removeemptylines=true) {
			if(content==null) return(content);
			int idx = content.IndexOf("<body>");
			int idx2 = content.IndexOf("</body");
			if(idx<0 || idx2<=idx) return(content);
			// The 6 is the length of "<body>": for "<body>hi</body>", idx=0 and idx2=8, giving
			// Substring(6,2)="hi". Only a bare "<body>" tag with no attributes is found.
			content = content.Substring(idx+6, idx2-idx-6);
			if(removeemptylines) {
				// With checklast set to true, a trailing "\n" is added so that the last line is
				// read too. Stray "\r" characters are stripped, and the kept lines are rejoined
				// with "\r\n".
				CArgStr arg = new CArgStr(content, "\n", true);
				content = "";
				string str = arg.GetString();
				while(str!=null) {
					str = str.Replace("\r","");
					if(str!="") {
						if(content!="") {
							content += ("\r\n" + str);
						}else{
							content += (str);
						}
					}
					str = arg.GetString();
				}
			}
			return(content);
		}
		//---------------------------
		public static string GetMTCommonFolder() {
			try{
				string dir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
				// A fixed subfolder path is appended under the roaming application-data folder.
				dir += "\\MetaQuotes\\Terminal\\Common";
				return(AddEndSlash(dir, "\\"));
			}catch{}
			return(null);
		}

		public static string AddEndSlash(string str, string slash="/") {
			if(str==null)return(slash);
			if(str=="")return(slash);
			int len = slash.Length;
			if(str.Substring(str.Length-len, len)!=slash) str += slash;
			return(str);
		}

		public static string RemoveLeadSlash(string str, string slash="/") {
			if(str==null)return(null);
			// Unlike AddEndSlash, an empty string gives null here, not the slash.
			if(str=="")return(null);
			int len = slash.Length;
			if(str.Substring(0, len)==slash) str = str.Substring(len);
			return(str);
		}
	}
}

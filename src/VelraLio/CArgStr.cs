/*
 * Reads fields from a string split by a separator (";" by default), keeping a cursor in
 * m_startpos, m_index and m_eoa that all methods share. Reset stores the string and can append a
 * closing separator, then Index(0) places the cursor on the first field. GetString returns the
 * field at the cursor and advances it, while Index(n) rescans from the start to reach field n. The
 * typed getters convert GetString's result with Convert. Add appends a value followed by a
 * separator and writes null as "&null&", which GetString turns back into null.
 */
using System;

namespace VelraLio {
	// *************************************************************************
	// Separated argument string reader.
	// *************************************************************************
	public class CArgStr {
		// ------------------------------
		private string m_string;
		private string m_sep;
		private int m_seplen;
		private bool m_eoa;
		private int m_startpos;
		private int m_len;
		private int m_index;
		// ------------------------------
		public bool Args(string value, string sep=null, bool checklastsep=false) {	return(Reset(value, sep, checklastsep));}
		public string Args() {	return(m_string);}
		public int ArgsLen() {	return(m_len);}
		public string Separator() {	return (m_sep);}
		// ------------------------------
		public bool Add(string value) {
			if(value==null)value="&null&";
			// Passing true for checklastsep appends a separator after every value, so Add(1) then
			// Add(2) builds "1;2;". Each call also moves the cursor back to field 0.
			return(Reset(m_string+value, null, true));
		}
		public bool Add(int value) {
			return (Add(value.ToString()));
		}
		public bool Add(long value) {
			return (Add(value.ToString()));
		}
		public bool Add(double value) {
			return (Add(value.ToString()));
		}
		public bool Add(bool value) {
			return (Add(value.ToString()));
		}
		public bool Add(uint value) {
			return (Add(value.ToString()));
		}
		// ------------------------------
		public int GetInt(int index=-1) {return(Convert.ToInt32(GetString(index)));}
		public uint GetUint(int index=-1) {return(Convert.ToUInt32(GetString(index)));}
		public long GetLong(int index=-1) {return(Convert.ToInt64(GetString(index)));}
		public double GetDouble(int index=-1) {return(Convert.ToDouble(GetString(index)));}
		public bool GetBool(int index=-1) {return(Convert.ToBoolean(GetString(index)));}
		// ---------------------------
		public bool EndOfArgs() {return(m_eoa);}
		public string GetRemainingArgs() {return(m_string.Substring(m_startpos));}
		public int Index() {return(m_index);}
		/// <summary>
		/// m_index is the number of the field the cursor stands on, because GetString increments it
		/// as it advances. After reading field 0, Skip(1) calls Index(2) and passes over field 1.
		/// </summary>
		public bool Skip(int count) {return(Index(m_index+count));}
		// ------------------------------
		public CArgStr () {
			m_sep = ";";
			m_eoa = true;
			m_seplen = 1;
			m_index = -1;
			// Reset(null) leaves the object empty, with m_eoa set to true and m_index set to -1.
			Reset (null);
		}
		// ------------------------------
		public CArgStr (string arguments, string sep=null, bool checklast=false) {
			m_sep = ";";
			m_eoa = true;
			m_seplen = 1;
			m_index = -1;
			Reset (arguments, sep, checklast);
		}
		// ------------------------------
		~CArgStr () {}


		// ------------------------------
		public bool Separator(string sep) {
			m_sep = sep;
			if(m_sep=="\n"){
				m_seplen = 1;
			}else if(m_sep=="\r\n"){
				m_seplen = 2;
			}else{
				m_seplen = m_sep.Length;}
			return (true);
		}
		// ------------------------------
		public bool Reset(string value, string sep=null, bool checklastsep=false) {
			if(sep!=null) Separator(sep);
			m_string = value;
			m_len = (m_string==null) ? 0 : m_string.Length;
			// No separator is appended to an empty string, so "" returns false below.
			if(checklastsep && m_len>=m_seplen){
				if(m_string.Substring(m_len-m_seplen,m_seplen)!=m_sep) {
					m_string += m_sep;
					m_len += m_seplen;
				}
			}
			if(m_string==null || m_len < m_seplen) {
				m_startpos = 0;
				m_eoa = true;
				m_index = -1;
				m_len = 0;
				return(false);
			}
			// Index(0) fails if the string holds no separator at all, for example "abc".
			return (Index (0));
		}

		// ------------------------------
		public bool Index(int no) {
			int soff=0;	// Startpos
			int ix = -1;	// Temp
			int spos;	// Temp
			int len = m_len;	// Temp
			m_eoa = false;
			// ix counts separators found. A field can be reached only if a separator follows it,
			// so in "a;b" (without checklastsep) field 1 is not reachable.
			while(soff < len)
			{
				spos=m_string.IndexOf(m_sep, soff);
				if(spos<0){
					break;
				}else{
					ix++;
					if(ix==no)
					{	//Found.
						m_startpos = soff;
						m_index = no;
						return (true);
					}
					soff = spos + m_seplen;
				}						
			}
			m_startpos = 0;
			m_eoa = true;
			m_index = -1; //Not found
			return(false);
		}

		// Not in use in this library:
		// ------------------------------
		public int GetArgCount(string arguments=null) {
			// Args resets without adding a closing separator, so "a;b;" counts 2 but "a;b" counts
			// 1. The cursor is also moved back to field 0.
			if(arguments!=null) Args(arguments);
			int soff=0;		// Startpos for curent substring to search.
			int ac = 0;		// Arg count.
			int spos;
			int len = m_len;
			m_eoa = false;
			while(soff < len)
			{
				spos=m_string.IndexOf(m_sep, soff);
				if(spos<0) return(ac);
				ac++;
				soff = spos + m_seplen;
			}
			m_eoa = true;
			return(ac);
		}

		// ------------------------------
		public string GetString(int index=-1) {
			string value;
			/* -1 index reads next arg */
			/* endofarg returns empty line. */
			/* These two circumstanes are prevented by checklastsep in argstr.Reset(). */

			if(index>=0) {
				// An explicit index moves the cursor there first, and a missing field gives null.
				if(Index(index)==false) return(null);
			}
			/* Startpos is beyond string-end. */
			if(m_startpos >= m_len){
				m_eoa = true;
				return(null);
			}
			/* Find next separator position, get string if any */
			m_eoa = false;
			int soffset = m_startpos;
			int spos = m_string.IndexOf(m_sep, soffset);
			if(spos>=0)
			{
				/* Calc next start pos, return substring etc. */
				m_startpos = spos + m_seplen;
				int len = spos - soffset;	// Count chars.
				m_index ++;
				// An empty field returns "" so callers can tell it apart from the end, which
				// returns null.
				if(len==0)	/* Empty string found. */
					return("");
				else {	/* Normal string. */
					value = m_string.Substring (soffset, len);
					if(value=="&null&")value=null; 
					return (value);
				}
			}else{
				/* We are on the last string set start postition to eoa */
				m_eoa = true;
				// The cursor is parked at the end so that later calls return null at the check
				// above. This is also why, for "a;b", the last field "b" is never returned unless
				// checklastsep added a closing ";".
				m_startpos = m_len;
				return (null);
			}
		}
		// ------------------------------
		public string GetStringTrim(int index=-1) {
			string rval = GetString(index);
			if(rval==null) return(null);
			// Trim.
			while(rval.Length>0 && rval.Substring(0,1)==" "){
				rval = rval.Substring(1);
			}

			int ln = rval.Length;
			while(ln>0){
				if(rval.Substring(ln-1)!=" ")break;
				rval = rval.Substring(0,ln-1);
				ln = rval.Length;
			}
			return(rval);
		}
	}
}

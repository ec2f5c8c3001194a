using System;

namespace VelraLio {
	// ***************************************************
	// Class that contains one element name and the element content.
	// ***************************************************
	public class CXMLElement {
		private string m_content;
		private string m_name;

		public CXMLElement(string name, string content) {
			m_name = name;
			m_content = content;
		}

		public void Assign(string name, string content) {
			m_name = name;
			m_content = content;
		}

		public CXMLAttribute Attribute(string attributename) {
			CXMLAttribute att = new CXMLAttribute();
			att.Assign(attributename);
			try{
				// Find attribute name
				string fattr = attributename+"=\"";
				// Only a match at the start of the content or after white space counts, so a longer
				// attribute name that ends with the same text (localname=" for name=") is passed over.
				int idx = m_content.IndexOf(fattr);
				while(idx>0 && !char.IsWhiteSpace(m_content[idx-1])) idx = m_content.IndexOf(fattr, idx+1);
				// Check if not exists.
				if(idx<0) return(att);				
				string attrpart = m_content.Substring(idx+fattr.Length);
				// Find end of attribute.
				idx = attrpart.IndexOf("\"");
				// If there is no closing quote, Substring throws, and the attribute comes back
				// with its name set and a null value.
				attrpart = attrpart.Substring(0,idx);
				// Return attribute with attribute name and content.
				att.Assign(attributename, attrpart);
				// Return
				return(att);
			}catch{
				// On failure, and when the attribute is not found, the attribute still carries the
				// requested name, with a null value.
				return(att);
			}
		}

		public string Value() {
			return(m_content);
		}

		public string Name() {
			return(m_name);
		}

		// -------------------------------------
		// Get a list of attributes if any.
		// -------------------------------------
		private string attrpart = null;
		
		/// <summary>
		/// Starts from the whole element content. Each call to GetNextAtrribute removes the
		/// attribute it has just returned from the front.
		/// </summary>
		public CXMLAttribute GetFirstAtrribute() {			
			attrpart = m_content;
			return(GetNextAtrribute());			
		}
		// -------------------------------------
		public CXMLAttribute GetNextAtrribute() {				
			try{
				// Find attribute name End.
				int idx = attrpart.IndexOf("=");
				// Stop processing if no more attributes..
				if(idx<=0) return(null);
				// The attribute name
				string name = attrpart.Substring(0, idx).Trim();
				// Find attribute content suprounded by ".
				int cntidx1 = attrpart.IndexOf("\"");
				// Assumes the first quote after the name opens the value. A bare "=" inside
				// earlier text puts the name and the value out of step.
				int cntidx2 = attrpart.IndexOf("\"", cntidx1+1);
				// Return attribute with attribute name and content.
				CXMLAttribute attr = new CXMLAttribute(name, attrpart.Substring(cntidx1+1, cntidx2-cntidx1-1));
				// Remove this attribute from the list,
				attrpart = attrpart.Substring(cntidx2+1);
				// Return
				return(attr);
			}catch{
				// Returning null here ends the iteration, and it also does so when the remaining
				// text has no closing quote.
				return(null);
			}
		}
	}

	// ***********************************************
	// Attribute class
	// ***********************************************
	public class CXMLAttribute {
		// -----------------------------
		protected string m_name;
		protected string m_content;

		public CXMLAttribute(string name=null, string content=null) {
			m_name = name;
			m_content = content;
		}

		public void Assign(string name=null, string content=null) {
			m_name = name;
			m_content = content;
		}

		public string Name() {
			return(m_name);
		}

		public string Value() {
			return(m_content);
		}

		public int Int() {
			if(m_content!=null) {
				// Throws FormatException when the value is not a number. Only a null value gives
				// 0.
				return(Convert.ToInt32(m_content));
			}
			return(0);
		}
		public double Double() {
			if(m_content!=null) {
				// Parsed with the invariant culture: "." is the decimal separator on every system.
				return(Convert.ToDouble(m_content, System.Globalization.CultureInfo.InvariantCulture));
			}
			return(0);
		}

		public bool Bool() {
			if(m_content!=null) {
				// Only the exact strings "true" and "1" count as true. This check is
				// case-sensitive.
				if(m_content=="true" || m_content=="1")return(true);
			}
			return(false);
		}
	}
}

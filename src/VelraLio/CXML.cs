using System;

namespace VelraLio {
	// ********************************************************************
	// Class that reads one content field from a given semi colon ";"
	// separated tag list.
	//
	// Initialize the class by assigning xml file content to it:
	// CXML xml = new CXML(content);
	// CXML xml = new CXML();
	// 	 xml.Assign(content);
	//
	// Get a praticular element:
	// Initialize the xml class as above and
	// twrite the element you are looking for as shown below: 
	//
	// CXMLElement el = xml.GetFirstElement("xml;nodename1;nodename2;elementname", ";");
	//
	// You can test for assignment of xml content with:
	// xml.IsAssigned()
	//
	// HINT: Read on all elements in a tag list leaving the content in the tag list untouched:
	// CXMLElement el = xml.GetFirstElement("xml;nodename1;nodename2;elementname", ";");
	//		while(el!=null) {
	//			// Do somthing with the element ...
	//
	//			el = xml.GetNextElement();
	//		}
	// ********************************************************************
	public class CXML
	{
		//-------------------------------------
		protected string m_content;
		//------------------------------------
		public CXML() {
			m_content = null;
		}
		//------------------------------------
		public CXML(string content) {
			m_content = content;
		}
		//------------------------------------
		public void Assign(string content) {
			m_content = content;
		}
		//------------------------------------
		public bool IsAssigned() {
			// Assigning an empty string still counts as assigned. Only null counts as unassigned.
			if(m_content==null) return(false);
			return(true);
		}

		private string elementlist = null;		
		// ------------------------------------
		public CXMLElement GetFirstElement(string taglist, string delimiter=";") {
			// NON-recursive, content in string array and taglist untouched.
			elementlist = GetElementContent(taglist, delimiter);
			return(GetNextElement());
		}
		// ----------------------------------------------
		public CXMLElement GetNextElement() {
			// Returns null when no element list is held, either before GetFirstElement was called
			// or when the tag path was not found.
			if(elementlist==null)return(null);
			try{				
				elementlist = elementlist.TrimStart();
				// Find open element name.
				int idx = elementlist.IndexOf("<");
				if(idx<0)return(null); // Not found.
				// The name ends at the first space or the first ">", whichever comes first, so
				// "<item a=\"1\">" gives the name "item". Both searches run over the whole
				// remaining list, not just the current tag.
				int len = elementlist.IndexOf(" ");
				int len2 = elementlist.IndexOf(">");
				string name = null;
				if(len<0 || len>len2)len = len2;
				// Any failed IndexOf or Substring below, such as a missing close tag, ends up in
				// the catch and returns null, which stops the iteration.
				name = elementlist.Substring(idx+1, len-idx-1);
				// Find element close bracket
				idx = elementlist.IndexOf("</"+name+">");				
				// Element content
				string content = elementlist.Substring(len+1, idx-len-1);
				// Remove this element tag from the taglist.
				elementlist = elementlist.Substring(idx+1+name.Length+2);
				// Return element with name and content.
				CXMLElement el = new CXMLElement(name, content);
				return el;
			}catch{}
			return(null);
		}
		// ----------------------------------------------
		public CXMLElement GetElementByName(string node, string name, string delimiter=";") {
			// This methode allways need a starting node supplied as parameter.
			//
			// Extract element content using GetElementContent on taglist-> 
			// nodename + name ignoring any other childelements defined for nodename.			
			
			// Get element-content
			string content = GetElementContent(node+name+delimiter, delimiter);
			// Return element
			CXMLElement el = new CXMLElement(name, content);
			return(el);
		}

		// Non-recursive
		// **********************************************
		private string GetElementContent(string taglist, string delimiter=";") {
			if(m_content==null)return(null);

			// checklast=true adds a trailing delimiter, so the last tag in the list is also read.
			CArgStr tags = new CArgStr(taglist, delimiter, true);
			// Passing -1 reads the next tag in order. When the tags run out it gives null, which
			// ends the loop.
			string tag = tags.GetString(-1);
			// Loop trough all tags in the taglist.
			int startidx = 0;
			// Upper bound for the first search only. Each later tag must start before its parent's
			// close tag, so a match that lies outside the parent ends the lookup with null.
			int endidx = 999999999;
			while(tag!=null){
				// Find start position.
				int idx = m_content.IndexOf("<"+tag+">", startidx);
				// Root element could have attributes.
				if(idx<0) idx = m_content.IndexOf("<"+tag+" ", startidx);
				// Return if not found
				if(idx<0 || idx>endidx) return(null);
				// Collect start indexes for the next search. Take near parent end tags for next search for errorchecking.
				startidx = idx+tag.Length+2;
				// The first close tag found after the open tag is taken, so a nested child that
				// has the same name as its parent cuts the content short.
				endidx = m_content.IndexOf("</"+tag+">", startidx);
				if(endidx<0)return(null);
				// Next tag if any.
				tag = tags.GetString(-1);
			}			
			// Returns the text between the last tag's open tag and its close tag. For "a;b" on
			// "<a><b>x</b></a>" this gives "x".
			return(m_content.Substring(startidx, endidx-startidx));
		}
	}
}

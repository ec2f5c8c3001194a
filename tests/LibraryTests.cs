/*
 * Unit tests for the helper libraries. CArgStr splits a separator-delimited string and reads its
 * fields in order or by index. CXML finds elements and attributes through tag lists and iterates
 * child elements, and Commons decodes text, extracts HTML bodies and handles slashes. Each test
 * pins edge cases such as missing fields, empty and null markers, a missing final separator, the
 * thread culture and null input.
 */
using TelbeZa;
using VelraLio;
using Xunit;

namespace STIM.Tests
{
    public class ArgStrTests
    {
        [Fact]
        public void ReadsInOrderAndByIndex()
        {
            // The trailing ';' closes the last field, so three fields are counted. Reading past
            // the end gives null, and GetString(3) is out of range, so it is null too.
            CArgStr args = new CArgStr("EN;DE;12;");
            Assert.Equal(3, args.GetArgCount());
            Assert.Equal("EN", args.GetString());
            Assert.Equal("DE", args.GetString());
            Assert.Equal(12, args.GetInt());
            Assert.Null(args.GetString());
            Assert.Equal("DE", args.GetString(1));
            Assert.Null(args.GetString(3));
        }

        [Fact]
        public void EmptyAndNullArgumentsAndTheLastSeparator()
        {
            // An empty field between two separators reads as "", and &null& reads as null.
            CArgStr args = new CArgStr("a;;&null&;");
            Assert.Equal("a", args.GetString());
            Assert.Equal("", args.GetString());
            Assert.Null(args.GetString());
            Assert.False(args.EndOfArgs());

            // Without a final separator, the text after the last ';' is neither counted nor read.
            // Passing true as the third argument, here with '\n' as the separator, makes that last
            // field readable.
            Assert.Equal(1, new CArgStr("a;b").GetArgCount());
            CArgStr unchecked_ = new CArgStr("a;b");
            Assert.Equal("a", unchecked_.GetString());
            Assert.Null(unchecked_.GetString());
            CArgStr checkedlast = new CArgStr("a\nb", "\n", true);
            Assert.Equal("a", checkedlast.GetString());
            Assert.Equal("b", checkedlast.GetString());
            // A null string gives zero fields.
            Assert.Equal(0, new CArgStr(null).GetArgCount());
        }
    }

    public class XmlTests
    {
        /// <summary>
        /// Welcome_en has Title, Text and VisitText attributes but no Subtitle.
        /// </summary>
        private const string Setup = "<SIM><Main Name=\"Inst\" SetupName=\"Setup\"></Main>"
            + "<Welcome_en Title=\"Hello\" Text=\"t\" VisitText=\"v\"></Welcome_en></SIM>";

        [Fact]
        public void TagListsFindElementsAndAttributes()
        {
            CXML xml = new CXML(Setup);
            Assert.True(xml.IsAssigned());
            Assert.False(new CXML().IsAssigned());
            // A lookup path is a ';'-separated tag list. A missing attribute, and any attribute of
            // a missing element, end in Value() returning null without throwing; a missing element
            // path returns null itself.
            Assert.Equal("Hello", xml.GetElementByName("SIM;", "Welcome_en", ";").Attribute("Title").Value());
            Assert.Null(xml.GetElementByName("SIM;", "Welcome_en", ";").Attribute("Subtitle").Value());
            Assert.Null(xml.GetElementByName("SIM;", "Welcome_de", ";").Attribute("Title").Value());
            Assert.Null(xml.GetFirstElement("SIM;Missing;"));
        }

        [Fact]
        public void AttributeTakesTheWholeName()
        {
            // Attribute matches whole names only: Name must not be found inside SetupName in
            // either order.
            CXMLElement main = new CXML(Setup).GetElementByName("SIM;", "Main", ";");
            Assert.Equal("Inst", main.Attribute("Name").Value());
            // Attributes may be separated by a newline instead of a space.
            CXMLElement swapped = new CXMLElement("Main", "SetupName=\"Setup\"\nName=\"Inst\"");
            Assert.Equal("Inst", swapped.Attribute("Name").Value());
            // Text must not be matched inside VisitText.
            CXMLElement welcome = new CXML(Setup).GetElementByName("SIM;", "Welcome_en", ";");
            Assert.Equal("t", welcome.Attribute("Text").Value());
        }

        [Fact]
        public void NestedTagWithAttributesIsLookedForInsideItsParent()
        {
            // Both b elements carry attributes, and looking under c must return c's own b, not the
            // first b in the text.
            CXML xml = new CXML("<a><b x=\"1\"></b></a><c><b y=\"2\"></b></c>");
            Assert.Equal("2", xml.GetElementByName("c;", "b", ";").Attribute("y").Value());
            Assert.Null(xml.GetElementByName("c;", "b", ";").Attribute("x").Value());
        }

        [Fact]
        public void DoubleReadsADotWhateverTheCulture()
        {
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // de-DE uses a comma as its decimal separator, so this checks that "1.25" still reads
            // as 1.25. The finally restores the thread culture for later tests.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Assert.Equal(1.25, new CXMLAttribute("Lots", "1.25").Double());
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void IteratesElementsOfATagList()
        {
            CXML xml = new CXML("<PRODUCTS>\n<product name=\"a\" target=\"MT4\"></product>\n<product name=\"b\"></product>\n</PRODUCTS>");
            // GetFirstElement enters PRODUCTS past the newlines, and GetNextElement continues from
            // there until it returns null after the last element.
            CXMLElement e = xml.GetFirstElement("PRODUCTS;", ";");
            Assert.Equal("product", e.Name());
            Assert.Equal("MT4", e.Attribute("target").Value());
            Assert.Equal("b", xml.GetNextElement().Attribute("name").Value());
            Assert.Null(xml.GetNextElement());
        }
    }

    public class CommonsTests
    {
        [Fact]
        public void Decode64DropsTheZeroBytesOfUtf16Text()
        {
            // Every second character of the input is '\0', and the result drops them; text without
            // them and the empty string come back unchanged.
            Assert.Equal("MT4;1;", Commons.Decode64("M\0T\04\0;\01\0;\0"));
            Assert.Equal("MT4;", Commons.Decode64("MT4;"));
            Assert.Equal("", Commons.Decode64(""));
        }

        [Fact]
        public void HtmlExtractBodyKeepsTheNonEmptyBodyLines()
        {
            // Only the body content is kept, with empty lines dropped and the rest joined by CRLF.
            // Input without a body comes back as is, and null stays null.
            Assert.Equal("setups/\r\nmore", Commons.HTMLExtractBody("<html><body>\r\nsetups/\r\n\r\nmore</body></html>"));
            Assert.Equal("<xml></xml>", Commons.HTMLExtractBody("<xml></xml>"));
            Assert.Null(Commons.HTMLExtractBody(null));
        }

        [Fact]
        public void SlashHelpers()
        {
            // AddEndSlash adds the separator only when it is missing, treats null as empty and
            // takes another separator as an optional second argument. RemoveLeadSlash drops the
            // leading '/' and turns "" into null.
            Assert.Equal("a/", Commons.AddEndSlash("a"));
            Assert.Equal("a/", Commons.AddEndSlash("a/"));
            Assert.Equal("/", Commons.AddEndSlash(null));
            Assert.Equal("a\\", Commons.AddEndSlash("a", "\\"));
            Assert.Equal("a/", Commons.RemoveLeadSlash("/a/"));
            Assert.Equal("a", Commons.RemoveLeadSlash("a"));
            Assert.Null(Commons.RemoveLeadSlash(""));
        }
    }
}

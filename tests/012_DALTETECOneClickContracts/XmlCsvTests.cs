using System.IO;
using System.Linq;
using System.Text;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.Contracts.LMG.PuZ;
using Xunit;

namespace Daltetec.Lohn.Tests.Contracts
{
    public class XmlCsvTests
    {
        [Fact]
        public void Xml_WritesReadsValidatesAndConverts()
        {
            using var folder = new TestFolder();
            var dir = folder.Path;
            var file = Path.Combine(dir, "sample.xml");
            XMLSerializer.Serialize(new Sample { Name = "Müller & Söhne", Count = 3 }, file);
            Assert.Equal("Müller & Söhne", XMLSerializer.Deserialize<Sample>(file).Name);

            var latin1 = Path.Combine(dir, "latin1.xml");
            File.WriteAllText(latin1, "<?xml version=\"1.0\" encoding=\"iso-8859-1\"?><Sample><Name>Größe</Name><Count>1</Count></Sample>", Encoding.GetEncoding("iso-8859-1"));
            Assert.Equal("Größe", XMLSerializer.DeserializeLookingForEncoding<Sample>(latin1).Name);

            var ansi = "<?xml version=\"1.0\" encoding=\"windows-1252\"?><Sample><Name>Müller & Söhne &amp; Co &#228;</Name><Count>2</Count></Sample>";
            using (var raw = new MemoryStream(Encoding.GetEncoding(1252).GetBytes(ansi)))
                Assert.Equal("Müller & Söhne & Co ä", XMLSerializer.Deserialize<Sample>(raw).Name);

            var xsdDir = Directory.CreateDirectory(Path.Combine(dir, "xsd")).FullName;
            File.WriteAllText(Path.Combine(xsdDir, "sample.xsd"),
                "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'><xs:element name='Sample'><xs:complexType><xs:sequence>" +
                "<xs:element name='Name' type='xs:string'/><xs:element name='Count' type='xs:int'/></xs:sequence></xs:complexType></xs:element></xs:schema>");
            var bad = Path.Combine(dir, "bad.xml");
            File.WriteAllText(bad, "<Sample><Name>x</Name><Count>viele</Count></Sample>");
            var validation = new XsdValidation(xsdDir);
            Assert.Equal(ValidationMessagesResult.NoValidationMessages, validation.Validate(file).ValidateResult);
            var result = validation.Validate(bad);
            Assert.Equal(ValidationMessagesResult.WithErrorsOnly, result.ValidateResult);
            Assert.Contains("viele", result.GetErrorsOnly().Single().Value);

            var generic = Path.Combine(dir, "generic.xml");
            GenericXmlSerializer.Serialize(new Sample { Name = "g", Count = 7 }, generic);
            Assert.Equal(7, GenericXmlSerializer.Deserialize<Sample>(generic).Count);
            GenericXmlSerializer.SerializeIt(new Sample { Name = "dc", Count = 8 }, generic);
            Assert.Equal("dc", GenericXmlSerializer.DeserializeByDataContract<Sample>(generic).Name);
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(new Sample { Name = "j", Count = 9 });
            Assert.Equal(9, GenericJsonSerializer.DeserializeItByJsonConvert<Sample>(json).Count);
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
                Assert.Equal("j", GenericJsonSerializer.DeserializeItByJsonConvert<Sample>(stream).Name);

            Assert.Equal("a &lt;b&gt; &amp; &quot;c&quot;", "a <b> & \"c\"".EscapeXml());
            Assert.Equal("a <b> & \"c\"", "a &lt;b&gt; &amp; &quot;c&quot;".UnescapeXml());
            var asXml = XmlTools.GetXMLFromObject(new Sample { Name = "x", Count = 4 });
            Assert.Equal(4, ((Sample)XmlTools.ObjectToXML(asXml, typeof(Sample))).Count);
        }

        [Fact]
        public void Csv_BuildsLinesWithEachEnclosing()
        {
            string Line(EnclosingType enclosing)
            {
                var builder = new CsvLineBuilder { Enclosing = enclosing };
                builder.AddField("a");
                builder.AddField(null);
                builder.AddField("b c");
                return builder.GetCsvLine();
            }

            Assert.Equal("a;;b c", Line(EnclosingType.NoEnclosing));
            Assert.Equal("\"a\";\"\";\"b c\"", Line(EnclosingType.Quotes));
            Assert.Equal("'a';'';'b c'", Line(EnclosingType.SingleQuotes));
        }
    }
}

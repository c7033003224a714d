using System.Xml.Linq;

namespace DALTETEC.OneClick.Contracts
{
    /// <summary>
    /// Builds one element with child elements: new XElementBuilder().Create("a").AddElement("b", v).Build().
    /// </summary>
    public class XElementBuilder
    {
        private XElement _element;

        public XElementBuilder Create(string name)
        {
            _element = new XElement(name);
            return this;
        }

        public XElementBuilder AddElement(string name, object value)
        {
            _element.Add(new XElement(name, value));
            return this;
        }

        public XElement Build() => _element;
    }
}

// Stand-in for Aspose.Words.Node and NodeCollection: a node of a document over its Office Open XML element, and a list of them.
using System.Collections;
using System.Collections.Generic;
using DocumentFormat.OpenXml;

namespace Aspose.Words
{
    public abstract class Node
    {
        internal Node(Document document, OpenXmlElement element)
        {
            Document = document;
            Element = element;
        }

        public Document Document { get; }

        internal OpenXmlElement Element { get; }

        /// <summary>
        /// The node's text; a paragraph's ends with a carriage return, as in Word.
        /// </summary>
        public virtual string GetText()
        {
            return Document.TextOf(Element);
        }
    }

    public class NodeCollection : IEnumerable<Node>
    {
        private readonly List<Node> _nodes;

        internal NodeCollection(List<Node> nodes)
        {
            _nodes = nodes;
        }

        public int Count => _nodes.Count;

        public Node this[int index] => _nodes[index];

        public IEnumerator<Node> GetEnumerator() => _nodes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

// Stand-in for Aspose.Words.NodeType: the kinds of document nodes that can be listed.
namespace Aspose.Words
{
    public enum NodeType
    {
        Paragraph
    }
}

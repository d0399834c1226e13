/*
 * Directed weighted link between two nodes, identified by their IDs.
 */
namespace PdfEditor.Controls.AnnotationCtrls
{
   public class Edge
    {
        public string StartNodeID;
        public string EndNodeID;
        public double Weight;

        public Edge()
        {

        }
    }
}

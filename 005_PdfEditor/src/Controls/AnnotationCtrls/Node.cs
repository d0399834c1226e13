namespace PdfEditor.Controls.AnnotationCtrls
{
    /// <summary>
    /// 节点类
    /// </summary>
   public class Node
    {

        string iD;
        /// <summary>
        /// 节点标识
        /// </summary>
        public string ID
        {
            get { return iD; }
        }

        System.Collections.ArrayList edgeList;
        /// <summary>
        /// 经过的边
        /// </summary>
        public System.Collections.ArrayList EdgeList
        {
            get { return edgeList; }
        }

        /// <summary>
        /// 节点类
        /// </summary>
        /// <param name="id">节点标识</param>
        public Node(string id)
        {
            this.iD = id;
            // Edges start empty; a node without edges leaves every other cost at Double.MaxValue.
            this.edgeList = new System.Collections.ArrayList();
        }

    }
}

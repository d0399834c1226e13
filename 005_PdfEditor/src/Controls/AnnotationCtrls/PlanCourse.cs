/*
 * Builds the starting cost table for a lowest-cost path search from one origin node. Every other
 * node gets a PassedPath with weight Double.MaxValue; the origin's direct neighbours then take
 * their edge weight and the origin as first passed node. The indexer looks entries up by ID.
 */
using System;
using System.Collections;

namespace PdfEditor.Controls.AnnotationCtrls
{
   public class PlanCourse
    {
        Hashtable htPassedPath = null;
        public PlanCourse(ArrayList nodeList, string originID)
        {
            this.htPassedPath = new Hashtable();
            Node originNode = null;
            PassedPath pass = null;

            // A duplicate non-origin ID makes Hashtable.Add throw; if the origin ID repeats, the
            // last match is used.
            foreach (Node node in nodeList)
            {
                if (node.ID == originID)
                {
                    originNode = node;
                }
                else
                {
                    pass = new PassedPath(node.ID);
                    htPassedPath.Add(node.ID, pass);
                }
            }

            if (originNode == null)
                throw new Exception("The origin node is not exist !");

            InitializeWeight(originNode);
        }
        /// <summary>
        /// 初始化最小成本数据
        /// </summary>
        /// <param name="originNode">起始节点</param>
        private void InitializeWeight(Node originNode)
        {
            if (originNode.EdgeList == null || originNode.EdgeList.Count == 0)
            {
                return;
            }
            PassedPath tmpPass = null;
            // Edges to an ID with no entry, such as the origin itself, are skipped. Of two edges
            // to one node, the later weight stays.
            foreach (Edge edge in originNode.EdgeList)
            {
                tmpPass = this[edge.EndNodeID];
                if (tmpPass != null)
                {
                    tmpPass.PassedIDList.Add(originNode.ID);
                    tmpPass.Weight = edge.Weight;
                }
            }
        }
        /// <summary>
        /// 索引器
        /// </summary>
        public PassedPath this[string nodeID]
        {
            get
            {
                // Hashtable gives null for an unknown ID instead of throwing.
                return (PassedPath)htPassedPath[nodeID];
            }
        }
    }
}

/*
 * Finds the lowest-weight route between two node IDs with a Dijkstra-style search and returns it
 * as a RoutePlanResult. Paln builds a PlanCourse that holds one PassedPath per node ID, each with
 * a weight, the IDs passed through and a processed flag. It then repeatedly takes the lightest
 * unprocessed node from GetMinWeightRudeNode, lowers the weights its edges lead to, and marks that
 * node processed. GetResult finally reads the destination's PassedPath.
 */
using System.Collections;
using System.Timers;

namespace PdfEditor.Controls.AnnotationCtrls
{
    /**//// <summary>
    /// 设计思路
    ///     数据结构
    ///         1、节点列表：所有的节点ID
    ///         2、边线列表：所有的边线及与之相关联的两个节点的ID，权值
    ///         3、节点：具有一个与换乘机相路路径的列表
    ///         
    ///     算法流程
    ///         1、根据起点ID与所有从起点出发的线路生成当前路线集
    /// </summary>
    public class RoutePlanner
    {
        public RoutePlanner()
        {
        }

        /**//// <summary>
        /// 当前算法总共分为如下几步，
        /// 
        ///     1、首先将所有端点加入到集合中，存储为node；
        ///     2、遍历所有节点，将所有与该节点连续的节点计算出从起点出发时、在每个节点时所用的时间；
        ///     3、遍历完所有节点之后，我们将获取到每个节点到起点之间的时间，从该结果中选择出终点所用的时间，即为最终结果
        /// 
        /// </summary>
        /// <param name="nodeList"></param>
        /// <param name="originID"></param>
        /// <param name="destID"></param>
        /// <returns></returns>
        public RoutePlanResult Paln(ArrayList nodeList, string originID, string destID)
        {
            // GetMinWeightRudeNode never chooses the origin, so the origin's own edges are not
            // relaxed in the loop below; the search depends on the weights PlanCourse starts with.
            PlanCourse planCourse = new PlanCourse(nodeList, originID);
            //节点遍历
            Node node = GetMinWeightRudeNode( planCourse, nodeList, originID);
            // Each pass marks one node processed, so the loop runs at most once per non-origin
            // node.
            while (node != null)
            {
                //获取从起点到当前节点的所有经过节点信息
                PassedPath curNodePath = planCourse[node.ID];
                foreach (Edge e in node.EdgeList)
                {
                    // Edges back to the origin are skipped, so the origin's entry is never
                    // rewritten.
                    if (e.EndNodeID == originID)
                        continue;
                    PassedPath endNodePath = planCourse[e.EndNodeID];
                    double weight = curNodePath.Weight + e.Weight;
                    // Example: the current node B has weight 2 and an edge of weight 3 to C, which
                    // holds 7; C drops to 5, and its list becomes B's list followed by B. A node's
                    // own ID is never in its own list.
                    if (weight < endNodePath.Weight)
                    {
                        endNodePath.Weight = weight;
                        endNodePath.PassedIDList.Clear();
                        for (int i = 0; i < curNodePath.PassedIDList.Count; i++)
                        {
                            endNodePath.PassedIDList.Add(curNodePath.PassedIDList[i].ToString());
                        }
                        endNodePath.PassedIDList.Add(node.ID);
                    }
                }
                //设置当前节点为已经处理过的
                planCourse[node.ID].BeProcessed = true;
                //获取当前所在未处理过的权值最小的节点
                node = GetMinWeightRudeNode(planCourse, nodeList, originID);
            }

            return GetResult( planCourse, destID);
        }

        /**//// <summary>
        /// 该方法主要为了计算最终的结果，确定所用的时间以及经过的节点ID
        /// </summary>
        /// <param name="planCourse"></param>
        /// <param name="destID"></param>
        /// <returns></returns>
        private RoutePlanResult GetResult(PlanCourse planCourse, string destID)
        {
            RoutePlanResult routePlanResult;

            PassedPath pathResult = planCourse[destID];
            // A weight equal to int.MaxValue is taken as no route, which gives null node IDs and a
            // weight of int.MaxValue.
            if (pathResult.Weight == int.MaxValue)
            {
                routePlanResult = new RoutePlanResult(null, int.MaxValue);
                return routePlanResult;
            }
            string[] nodes = new string[pathResult.PassedIDList.Count];
            for (int i = 0; i < nodes.Length; i++)
            {
                nodes[i] = pathResult.PassedIDList[i].ToString();
            }
            RoutePlanResult result = new RoutePlanResult(nodes, pathResult.Weight);
            return result;
        }

        /**//// <summary>
        /// 从节点列表里选出一个距离起点最近的节点
        /// </summary>
        /// <param name="nodeList"></param>
        /// <returns></returns>
        private Node GetMinWeightRudeNode(PlanCourse planCourse, ArrayList nodeList, string originID)
        {
            // num starts at double.MaxValue and the test is a strict less-than, so a node still at
            // double.MaxValue is never picked. On ties the first node in list order wins, and a
            // null return ends the search in Paln.
            double num = double.MaxValue;
            Node node = null;
            foreach (Node n in nodeList)
            {
                if(n.ID == originID)
                    continue;
                PassedPath pp = planCourse[n.ID];
                if (pp.BeProcessed == false && pp.Weight < num)
                {
                    num = pp.Weight;
                    node = n;
                }
            }
            return node;
        }
    }

    /**//// <summary>
    /// 计算出的结果
    /// </summary>
    public class RoutePlanResult
    {
        //计划路径经过的节点ID
        private string[] passedNodeIDs;
        //计划路径的权值
        private double weight;
        /// <summary>
        /// The array is null when GetResult found no route.
        /// </summary>
        public RoutePlanResult(string[] strings, double d)
        {
            this.passedNodeIDs = strings;
            this.weight = d;
        }

        public double Weight
        {
            get { return weight; }
            set { weight = value; }
        }

        public string[] PassedNodeIDs
        {
            get { return passedNodeIDs; }
            set { passedNodeIDs = value; }
        }
    }
}

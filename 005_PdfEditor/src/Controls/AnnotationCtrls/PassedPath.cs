/*
 * Holds the search state for one target node: the best cost known so far, the IDs of the nodes
 * passed to reach it, and a processed flag. PlanCourse creates one of these for each node other
 * than the origin and fills in the origin's direct neighbours.
 */
using System;

namespace PdfEditor.Controls.AnnotationCtrls
{
    /// <summary>
    /// 路径类
    /// </summary>
   public class PassedPath
    {
        string curNodeID;
        bool beProcessed;

        double weight;
        /// <summary>
        /// 成本
        /// </summary>
        public double Weight
        {
            get { return weight; }
            set { weight = value; }
        }

        System.Collections.ArrayList passedIDList;
        /// <summary>
        /// 经过的路径
        /// </summary>
        public System.Collections.ArrayList PassedIDList
        {
            get { return passedIDList; }
        }


        public PassedPath(string ID)
        {
            curNodeID = ID;
            // Double.MaxValue marks a node with no known route yet, so any real edge weight is
            // lower than it.
            weight = Double.MaxValue;
            passedIDList = new System.Collections.ArrayList();

            beProcessed = false;
        }
        /// <summary>
        /// 是否被处理过
        /// </summary>
        public bool BeProcessed
        {
            get { return beProcessed; }
            set { beProcessed = value; }
        }
        /// <summary>
        /// 当前路径终点标识
        /// </summary>
        public string CurNodeID
        {
            get { return curNodeID; }
        }

    }
}

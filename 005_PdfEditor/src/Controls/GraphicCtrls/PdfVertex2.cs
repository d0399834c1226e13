/*
 * Describes a lightweight control point with no control or mouse binding. It holds a centre and a
 * radius, derives its square on demand, and paints it with an optional fill and border. The owner
 * does hit-testing with IsPointOnVertex, moves the point with Offset or Point, and calls
 * DrawVertex or DrawVertexOffset during its own painting.
 */
using System;
using System.Linq;
using PdfEditor.Utils;
using System.Drawing;

namespace PdfEditor.Controls.GraphicCtrls {
    /// <summary>
    /// 描述控制点
    /// </summary>
    public class PdfVertex2 {
        #region 域
        //顶点标志
        private PdfEditor.Controls.GraphicCtrls.VertexFlag flag;
        //拖动状态
        private VertexDragingStatus dragStatus;
        //顶点半径
        int ptRadius = 3;
        //边界颜色
        Color borderColor = Color.Black;
        //顶点边界宽度
        int borderWidth = 1;
        //顶点颜色
        Color fillColor = Color.Transparent;
        #endregion

        #region 构造函数
        public PdfVertex2() {

        }
        
        /// <summary>
        /// Only the centre is set here; radius, colours and flag keep their defaults, which are
        /// radius 3, a black 1-pixel border and no fill.
        /// </summary>
        public PdfVertex2(PointF centerPt) {
            Point = centerPt;
        }

        #endregion

        #region 公有函数
        /// <summary>
        /// 绘制控制点
        /// </summary>
        /// <param name="g"></param>
        public void DrawVertex(Graphics g) {
            // Colours are compared by ARGB value, so any colour equal in value to Transparent
            // skips the fill. With the default fill, nothing is filled.
            if (FillColor.ToArgb() != Color.Transparent.ToArgb()) {
                using (var brush = new SolidBrush(this.FillColor)) {
                    g.FillRectangle(brush, this.Rect);
                }
            }
            // Setting BorderColor to Transparent leaves only the fill.
            if (BorderColor.ToArgb() != Color.Transparent.ToArgb()) {
                using (var pen = new Pen(BorderColor, this.borderWidth)) {
                    GraphUtil.DrawRectangle(g, pen, this.Rect);
                }
            }
        }

        public void DrawVertexOffset(Graphics g, float dx, float dy) {
            // Restoring the saved state undoes the translation, so the caller's transform is
            // unchanged afterwards and the vertex's own Point never moves.
            var gs = g.Save();
            g.TranslateTransform(dx, dy);
            this.DrawVertex(g);
            g.Restore(gs);
        }

        /// <summary>
        /// 判断坐标点是否在顶点上
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool IsPointOnVertex(PointF pt) {
            return this.Rect.Contains(pt);
        }

        /// <summary>
        /// 偏移
        /// </summary>
        /// <param name="dx">x偏移量</param>
        /// <param name="dy">y偏移量</param>
        public void Offset(float dx, float dy) {
            // Rect follows automatically, because it is derived from Point on each read.
            this.Point += new SizeF(dx, dy);
        }
        #endregion

        #region 公有属性
        /// <summary>
        /// 标签
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// 顶点中心坐标
        /// </summary>
        public PointF Point { get; set; }

        /// <summary>
        /// 顶点半径
        /// </summary>
        public int Radius {
            get { return ptRadius; }
            set {
                ptRadius = value;
            }
        }

        /// <summary>
        /// 获取顶点的矩形
        /// </summary>
        public RectangleF Rect {
            get {
                // Recomputed from Point and Radius on every read; nothing is cached.
                return Pt2Retangle(this.Point, this.Radius);
            }
        }

        /// <summary>
        /// 顶点标志
        /// </summary>
        public PdfEditor.Controls.GraphicCtrls.VertexFlag Flag {
            get { return flag; }
            set {
                flag = value;
            }
        }

        /// <summary>
        /// 边界颜色
        /// </summary>
        public Color BorderColor {
            get { return borderColor; }
            // Nothing is repainted here; a new colour shows at the owner's next paint.
            set {
                if (value != this.borderColor) {
                    borderColor = value;
                }
            }
        }

        /// <summary>
        /// 顶点边界宽度
        /// </summary>
        public int BorderWidth {
            get { return borderWidth; }
            set {
                if (value != borderWidth) {
                    borderWidth = value;
                }
            }
        }

        /// <summary>
        /// 顶点颜色
        /// </summary>
        public Color FillColor {
            get { return fillColor; }
            set {
                if (value != fillColor) {
                    fillColor = value;
                }
            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 由坐标点和半径确定矩形
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        static RectangleF Pt2Retangle(PointF pt, float radius) {
            // Spans from the centre minus the radius to the centre plus the radius. For example,
            // centre (10,10) with radius 3 gives (7,7)-(13,13), a 6 by 6 square.
            return RectangleF.FromLTRB(
                pt.X - radius,
                pt.Y - radius,
                pt.X + radius,
                pt.Y + radius
            );
        }

        #endregion
    }
}

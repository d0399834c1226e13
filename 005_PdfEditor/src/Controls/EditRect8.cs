/*
 * Describes one editable rectangle with eight handles, four at the corners and four at the side
 * midpoints, and draws it with its frame onto a Graphics. Every handle point and handle square is
 * computed from Rect on each read, so assigning Rect moves all the handles at once. Unlike the
 * collection class, handle size is read from AppSetting on every access, so a change to the
 * setting applies at the next draw or hit test. The two static helpers hit-test a point against
 * the handle squares and the body, treat a null object as no hit, and change no state.
 */
using System;
using System.Linq;
using System.Drawing;
using PdfEditor.Utils;
using PdfEditor.BLL;
using System.Drawing.Drawing2D;

namespace PdfEditor.Controls
{
    /// <summary>
    /// 一个编辑区域对象，包含具体位置和四个角及四边中点的8个编辑点；
    /// 用于图形对象类的在线编辑各种图形
    /// </summary>
    public class EditRect8
    {
        /// <summary>
        /// 编辑区域的标记；
        /// 如果一次编辑多个编辑区域对象，
        /// 根据标记可以区别编辑对象对应的物件；
        /// 如：编辑选择状态下的多个控制按钮物件对象；
        /// 在线编辑拖放后，保存到标记中的图形转换完成的矩形可以移动到编辑区域中，重绘设计；完成后把转换的结果保存到对应物件中；
        /// </summary>
        public object Tag { get; set; }
        #region 公共属性
        /// <summary>
        /// 区域位置
        /// </summary>
        public RectangleF Rect { get; set; }

        /// <summary>
        /// 编辑区域块的直径；这是个全局属性，不是此区域的私有属性
        /// </summary>
        public float EditRectDotWidth { get { return AppSetting.Insance.EditRectDotWidth; } }

        /// <summary>
        /// 边框的画笔
        /// </summary>
        public Color BorderColor { get { return borderColor; } }

        /// <summary>
        /// 边框画笔的类型；
        /// </summary>
        public DashStyle BorderDashStyle
        {
            // Applied only to the frame pen in Draw; the handle outlines use a pen with its
            // default dash style.
            get { return borderDashStyle; }
            set { borderDashStyle = value; }
        }

        /// <summary>
        /// 角点的填充色；默认为Blue;
        /// </summary>
        public Color ConnerFillColor
        {
            // Used by Draw to fill all eight handle squares before they are outlined.
            get { return connerFillColor; }
            set { connerFillColor = value; }
        }
        /// <summary>
        /// 角点的边框颜色；
        /// </summary>
        public Color ConnerBorderColor
        {
            get { return connerBorderColor; }
            set { connerBorderColor = value; }
        }
        #endregion

        #region 编辑点属性
        /// <summary>
        /// 左上点
        /// </summary>
        public PointF LeftTop { get { return GraphUtil.RectLeftTop(Rect); } }
        /// <summary>
        /// 左下点
        /// </summary>
        public PointF LeftBottom { get { return GraphUtil.RectLeftBottom(Rect); } }
        /// <summary>
        /// 右上点
        /// </summary>
        public PointF RightTop { get { return GraphUtil.RectRightTop(Rect); } }
        /// <summary>
        /// 右下点
        /// </summary>
        public PointF RightBottom { get { return GraphUtil.RectRightBottom(Rect); } }
        /// <summary>
        /// 左中点
        /// </summary>
        public PointF MidLeft { get { return GraphUtil.RectMidLeft(Rect); } }
        /// <summary>
        /// 右中点
        /// </summary>
        public PointF MidRight { get { return GraphUtil.RectMidRight(Rect); } }
        /// <summary>
        /// 上中点
        /// </summary>
        public PointF MidTop { get { return GraphUtil.RectMidTop(Rect); } }
        /// <summary>
        /// 下中点
        /// </summary>
        public PointF MidBottom { get { return GraphUtil.RectMidBottom(Rect); } }
        /// <summary>
        /// 左上角矩形块
        /// </summary>
        public RectangleF LeftTopRect { get { return Point2Rect(LeftTop, EditRectDotWidth); } }
        /// <summary>
        /// 左下角矩形块
        /// </summary>
        public RectangleF LeftBottomRect { get { return Point2Rect(LeftBottom, EditRectDotWidth); } }
        /// <summary>
        /// 右上角矩形块
        /// </summary>
        public RectangleF RightTopRect { get { return Point2Rect(RightTop, EditRectDotWidth); } }
        /// <summary>
        /// 右下角矩形块
        /// </summary>
        public RectangleF RightBottomRect { get { return Point2Rect(RightBottom, EditRectDotWidth); } }
        /// <summary>
        /// 左中角矩形块
        /// </summary>
        public RectangleF MidLeftRect { get { return Point2Rect(MidLeft, EditRectDotWidth); } }
        /// <summary>
        /// 右中角矩形块
        /// </summary>
        public RectangleF MidRightRect { get { return Point2Rect(MidRight, EditRectDotWidth); } }
        /// <summary>
        /// 上中角矩形块
        /// </summary>
        public RectangleF MidTopRect { get { return Point2Rect(MidTop, EditRectDotWidth); } }
        /// <summary>
        /// 下中角矩形块
        /// </summary>
        public RectangleF MidBottomRect { get { return Point2Rect(MidBottom, EditRectDotWidth); } }
        #endregion

        #region 公共方法
        /// <summary>
        /// 绘制区域
        /// </summary>
        /// <param name="g"></param>
        public void Draw(Graphics g)
        {
            // BorderColor has only a getter, so the frame color stays at its field default for
            // every instance.
            using (Pen pen = new Pen(this.BorderColor))
            {
                pen.DashStyle = this.BorderDashStyle;
                RectangleF rect = this.Rect;
                // The frame is pushed one unit outward on every side so it sits just outside Rect;
                // for example, Rect (10,10,50,20) is framed as (9,9,52,22).
                rect.Inflate(1.0f, 1.0f);
                GraphUtil.DrawRectangle(g, pen, rect);
            }
            // The handles are filled first and outlined afterwards, so the outline stays visible
            // over the edge of the fill.
            using (Brush brush = new SolidBrush(ConnerFillColor))
            {
                g.FillRectangle(brush, this.LeftTopRect);
                g.FillRectangle(brush, this.LeftBottomRect);
                g.FillRectangle(brush, this.RightTopRect);
                g.FillRectangle(brush, this.RightBottomRect);
                g.FillRectangle(brush, this.MidLeftRect);
                g.FillRectangle(brush, this.MidRightRect);
                g.FillRectangle(brush, this.MidTopRect);
                g.FillRectangle(brush, this.MidBottomRect);
            }
            using (Pen pen = new Pen(ConnerBorderColor))
            {
                GraphUtil.DrawRectangle(g, pen, this.LeftTopRect);
                GraphUtil.DrawRectangle(g, pen, this.LeftBottomRect);
                GraphUtil.DrawRectangle(g, pen, this.RightTopRect);
                GraphUtil.DrawRectangle(g, pen, this.RightBottomRect);
                GraphUtil.DrawRectangle(g, pen, this.MidLeftRect);
                GraphUtil.DrawRectangle(g, pen, this.MidRightRect);
                GraphUtil.DrawRectangle(g, pen, this.MidTopRect);
                GraphUtil.DrawRectangle(g, pen, this.MidBottomRect);
            }
        }

        /// <summary>
        /// 判断鼠标的位置在编辑区域中
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="editRect"></param>
        /// <returns></returns>
        public static bool PointInEditRect(PointF pt, EditRect8 editRect)
        {
            // A null object counts as no hit, so callers may pass an unset edit rectangle without
            // checking it first.
            if (editRect == null)
            {
                return false;
            }
            // Handles are tested before the body, so a point inside a handle square counts even
            // where that square extends beyond Rect.
            if (PointInEditPoints(pt, editRect))
            {
                return true;
            }
            if (editRect.Rect.Contains(pt))
            {
                return true;
            }
            return false;
        }
        public static bool PointInEditPoints(PointF pt, EditRect8 editRect)
        {
            if (editRect == null)
            {
                return false;
            }
            // The test stops at the first handle square that contains the point; the body of Rect
            // is not checked here.
            if (editRect.LeftTopRect.Contains(pt)
            || editRect.LeftBottomRect.Contains(pt)
            || editRect.RightTopRect.Contains(pt)
            || editRect.RightBottomRect.Contains(pt)
            || editRect.MidLeftRect.Contains(pt)
            || editRect.MidRightRect.Contains(pt)
            || editRect.MidTopRect.Contains(pt)
            || editRect.MidBottomRect.Contains(pt))
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 私有定义
        /// <summary>
        /// 根据中心点获取矩形块；
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="diameter">外切矩形的直径；</param>
        /// <returns></returns>
        static RectangleF Point2Rect(PointF pt, float diameter)
        {
            // Forwards to GraphUtil.Point2Rect, building the square handle around pt with the
            // given size.
            return GraphUtil.Point2Rect(pt, diameter);
        }

        /// <summary>
        /// It is never reassigned inside the class, because the BorderColor property exposes no
        /// setter.
        /// </summary>
        Color borderColor = Color.Black;
        /// <summary>
        /// Left at the enum's default value, which is DashStyle.Solid, until BorderDashStyle is
        /// set.
        /// </summary>
        DashStyle borderDashStyle;
        /// <summary>
        /// Fill and handle outline both default to blue, so the handles look solid until one of the
        /// two colors is changed.
        /// </summary>
        Color connerFillColor = Color.Blue;
        Color connerBorderColor = Color.Blue;
        #endregion
    }
}

/*
 * Wraps a native text layout for editing. Characters, strings and control keys are queued under a
 * buffer lock and applied to the native layout later by a timer, while font changes, deletion and
 * queries call the layout directly. The timer starts when ClrConvertTools is first set to a new
 * value and ticks every 50 ms. Each tick takes the whole queue, applies it in order under the
 * render lock, and raises InsertComplete if every item succeeded. Dispose clears the queue, stops
 * the timer and drops the native layout; after that, queuing calls are ignored.
 */
using nsPDFEditor_CLR;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Threading.Timer;

namespace PdfEditor.Base
{

    /// <summary>
    /// 文字输入行的封闭对象，可以读取文本信息和输入字符。
    /// </summary>
    public class TextLayout : TextReader, IDisposable
    {
        /// <summary>
        /// Pending input in typing order. It is guarded by insertItemsBufferLock and set to null by
        /// Dispose, and every queuing method checks for that null.
        /// </summary>
        List<InsertItem> insertItemsBuffer = new List<InsertItem>();
        //锁
        object insertItemsBufferLock = new object();
        //计时器
        Timer insertTextTimer;

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="clrTextlayout"></param>
        public TextLayout(ClrTextLayout clrTextlayout)
            : base(clrTextlayout)
        {

        }
        /// <summary>
        /// The finalizer passes false, so the timer is neither stopped nor disposed here; only the
        /// queue and fields are cleared.
        /// </summary>
        ~TextLayout()
        {
            Dispose(false);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Only the first call clears the queue and, when disposing is true, stops and disposes the
        /// timer. The field resets below that block run on every call.
        /// </summary>
        public void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                lock (insertItemsBufferLock)
                {
                    if (insertItemsBuffer != null && insertItemsBuffer.Count > 0)
                    {
                        this.insertItemsBuffer.Clear();
                    }
                }
                if (disposing && insertTextTimer != null)
                {
                    this.insertTextTimer.Change(0, 0);
                    this.insertTextTimer.Dispose();

                }
            }
            // Setting ClrTextLayout to null goes through the virtual property. After these resets,
            // a tick finds a null buffer and does nothing, and queuing calls skip their Add.
            this.insertTextTimer = null;
            this.ClrTextLayout = null;
            lock (insertItemsBufferLock)
            {
                this.insertItemsBuffer = null;
            }
            IsDisposed = true;
        }

        public override ClrTextReader ClrTextReader
        {
            get
            {
                return ClrTextLayout;
            }
            set
            {
                ClrTextLayout = (ClrTextLayout)value;
            }
        }
        public virtual ClrTextLayout ClrTextLayout
        {
            get
            {
                return (ClrTextLayout)base.ClrTextReader;
            }
            set
            {
                base.ClrTextReader = value;
            }
        }
        /// <summary>
        /// 设置并连接坐标转换工具。
        /// </summary>
        public new ClrConvertTools ClrConvertTools
        {
            get
            {
                return base.ClrConvertTools;
            }
            set
            {
                // Assigning the same converter again does nothing. The first distinct assignment
                // also starts the insert timer, so queued input is never applied before a
                // converter exists; the render lock needs one, because that lock is the converter
                // itself.
                if (value != ClrConvertTools)
                {
                    base.ClrConvertTools = value;
                    if (insertTextTimer == null)
                    {
                        // The first tick comes after 50 ms and then every 50 ms on a thread-pool
                        // thread. The timer is created once and is not recreated when the
                        // converter changes again.
                        this.insertTextTimer = new Timer(InsertTextTimer, null, 50, 50);
                    }
                }
            }
        }

        public bool IsDisposed { get; private set; }
        /// <summary>
        /// 静态方法，获取指定TextLayout对象的文本字体信息。
        /// </summary>
        /// <param name="layout"></param>
        /// <returns></returns>
        public static List<FontInfo> GetLayoutFontInfo(TextLayout layout)
        {
            if (layout == null)
            {
                return null;
            }
            List<FontInfo> fntInfoList = new List<FontInfo>();
            List<TextAttr> textAttrsInfo = layout.GetTextAttr();
            if (textAttrsInfo != null && textAttrsInfo.Count > 0)
            {
                foreach (TextAttr attr in textAttrsInfo)
                {
                    if (attr != null)
                    {
                        fntInfoList.Add(new FontInfo(attr.FontName, attr.FontStyle, attr.FontSize, attr.FontColor));
                    }
                }
            }
            return fntInfoList;
        }
        //获取是否支持指定字型
        public bool CheckFont(string fontName)
        {
            return this.ClrTextLayout.CheckFont(fontName);
        }
        public bool CheckString(string str)
        {
            return this.ClrTextLayout.CheckWString(str);
        }
        /// <summary>
        /// 删除字符。
        /// </summary>
        /// <param name="deleteCharType"></param>
        /// <returns></returns>
        public bool DeleteAChar(DeleteCharType deleteCharType)
        {
            bool retValue;
            // Direct native edits take the render lock so they cannot interleave with a timer tick
            // that is applying queued input.
            lock (ModifyRenderLockObject)
            {
                retValue = ClrTextLayout.DeleteAChar((ClrDeleteCharType)deleteCharType);
            }
            return retValue;
        }
        /// <summary>
        /// 获的当前光标的坐标。
        /// </summary>
        /// <returns></returns>
        public PointF[] GetCaretPoint()
        {
            ClrPoint p1 = null;
            ClrPoint p2 = null;
            ((ClrTextReader)ClrTextLayout).GetCaretPoint(ref p1, ref p2);
            // Returns the two caret points reported natively, in that order, converted to view
            // coordinates.
            return new PointF[] 
            {
                this.ClrConvertTools.ClrPoint2Point(p1),
                this.ClrConvertTools.ClrPoint2Point(p2)
            };
        }
        public RectangleF GetRect()
        {
            RectangleF rectf = RectangleF.Empty;
            ClrRect clrRect = null;
            // If the native call fails, the result is RectangleF.Empty.
            if (ClrTextLayout.GetRect(ref clrRect))
            {
                rectf = ClrConvertTools.ClrRect2Rect(clrRect);
            }
            return rectf;
        }
        public List<Regn> GetRefRegn()
        {
            List<Regn> regns = new List<Regn>();
            var clrRegns = new List<ClrRegn>();
            // On failure, the empty list created above is returned.
            if (((ClrTextReader)ClrTextLayout).GetRefRegn(ref clrRegns))
            {
                regns = this.ClrConvertTools.ClrRegns2Regns(clrRegns);
            }
            return regns;
        }
        /// <summary>
        /// 插入文本信息。
        /// </summary>
        /// <param name="ucs"></param>
        public void InsertAChar(char ucs)
        {
            // The character is queued, not inserted: it reaches the native layout on the next
            // timer tick, and it is dropped once the layout is disposed.
            lock (insertItemsBufferLock)
            {
                if (insertItemsBuffer != null)
                    insertItemsBuffer.Add(new InsertItem(InsertItemType.Chars,
                        ucs.ToString()));
            }
        }
        public void InsertChars(string insertString)
        {
            lock (insertItemsBufferLock)
            {
                // The whole string is one queue item and is applied with a single native
                // InsertChars call.
                if (insertItemsBuffer != null)
                    insertItemsBuffer.Add(new InsertItem(InsertItemType.Chars, insertString));
            }
        }
        public bool SetFont(string fontName, FontStyle fontStyle)
        {
            // Regular, Bold and Italic have the same values in FontStyle and ClrFontStyle.
            ClrFontStyle nativeStyle = (ClrFontStyle)fontStyle;
            bool retValue;
            lock (ModifyRenderLockObject)
            {
                retValue = ClrTextLayout.SetFont(fontName, nativeStyle);
            }
            return retValue;
        }
        public bool SetFontName(string fontName)
        {
            bool retValue;
            lock (ModifyRenderLockObject)
            {
                retValue = ClrTextLayout.SetFontName(fontName);
            }
            return retValue;
        }
        public bool SetFontStyle(FontStyle fontStyle)
        {
            ClrFontStyle nativeStyle = (ClrFontStyle)fontStyle;
            bool retValue;
            lock (ModifyRenderLockObject)
            {
                retValue = ClrTextLayout.SetFontStyle(nativeStyle);
            }
            return retValue;
        }
        public bool SetFontColor(Color color)
        {
            ClrColor cclColor = ClrConvertTools.Color2ClrColor(color);
            bool retValue;
            lock (ModifyRenderLockObject)
            {
                retValue = ClrTextLayout.SetFontColor(cclColor);
            }
            return retValue;
        }
        public bool SetFontSize(float fontSize)
        {
            bool retValue;
            lock (ModifyRenderLockObject)
            {
                retValue = ClrTextLayout.SetFontSize(fontSize);
            }
            return retValue;
        }
        public bool SetTextAttr(string fontName, FontStyle fontStyle, Color color, float fontSize)
        {
            // All four setters run even if an earlier one fails, because each result is stored
            // before they are combined. The result is true only if all four succeed. Each setter
            // takes the render lock on its own.
            bool r1 = SetFontName(fontName);
            bool r2 = SetFontStyle(fontStyle);
            bool r3 = SetFontColor(color);
            bool r4 = SetFontSize(fontSize);
            return r1 && r2 && r3 && r4;
        }

        /// <summary>
        /// Raised from the timer callback, on a thread-pool thread, after a batch in which every
        /// item succeeded.
        /// </summary>
        public event EventHandler InsertComplete;
        /// <summary>
        /// keyString must be a name Enum.Parse accepts for Keys, such as "Left" or "Left, Shift".
        /// It is parsed only when a tick applies it, and an unknown name makes that item fail.
        /// </summary>
        public void InsrtControl(string keyString)
        {
            lock (insertItemsBufferLock)
            {
                if (insertItemsBuffer != null)
                    insertItemsBuffer.Add(new InsertItem(InsertItemType.Contrl, keyString));
            }
        }

        protected virtual void OnInsertComplete(EventArgs e)
        {
            // After disposal no event is raised, even for a batch that finished just before it.
            if (IsDisposed)
            {
                return;
            }
            // Copying the delegate first means that a handler removed by another thread between
            // the check and the call cannot lead to invoking null.
            EventHandler handler = InsertComplete;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// The batch is taken under the render lock, so a tick that fires while the previous one
        /// still applies its batch waits for it and batches are applied in the order they were
        /// typed; the buffer lock is held only for the swap, so queuing is not blocked while
        /// native inserts run.
        /// </summary>
        void InsertTextTimer(object state)
        {
            // Starts true so that a tick with nothing queued does not count as a failure.
            bool retValue = true;
            List<InsertItem> _insertItems = null;
            lock (ModifyRenderLockObject)
            {
                lock (insertItemsBufferLock)
                {
                    if (insertItemsBuffer != null && insertItemsBuffer.Count != 0)
                    {
                        // Example: with A and B queued, this tick copies [A, B] and clears the
                        // buffer, so C, typed while the native inserts run, waits for the next
                        // tick.
                        _insertItems = ListClone<InsertItem>(insertItemsBuffer);
                        insertItemsBuffer.Clear();
                    }
                }
                if (_insertItems != null && _insertItems.Count != 0)
                {
                    retValue = InsertItems(_insertItems);
                }
            }
            if (_insertItems != null && _insertItems.Count != 0)
            {
                if (retValue && !IsDisposed)
                {
                    OnInsertComplete(EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// An empty batch returns true.
        /// </summary>
        bool InsertItems(List<InsertItem> isnertItems)
        {
            var r = true;
            foreach (var item in isnertItems)
            {
                // Every item of the batch is applied even after a failure; the result is false if
                // any item failed.
                r = InsertOneItem(item) && r;
            }
            return r;
        }
        bool InsertOneItem(InsertItem item)
        {
            // Any exception, including the ArgumentException for an unknown item type and
            // Enum.Parse errors, is written to Trace and counted as a failure.
            try
            {
                switch (item.InsertItemType)
                {
                    case InsertItemType.Chars:
                        return InsertOneString(item.Value);
                    case InsertItemType.Contrl:
                        return InsertOneControl(item.Value);
                    default:
                        throw new ArgumentException();
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message + "\r\n" + e.StackTrace);
            }
            return false;
        }
        bool InsertOneString(string str)
        {
            // Re-entering the render lock is allowed because C# locks are reentrant, and the timer
            // tick already holds this one. The layout is read once into a local and checked
            // together with IsDisposed.
            lock (ModifyRenderLockObject)
            {
                ClrTextLayout _ClrTextLayout = ClrTextLayout;
                if (_ClrTextLayout != null && IsDisposed == false)
                {
                    return _ClrTextLayout.InsertChars(str);
                }
            }
            return false;
        }
        bool InsertOneControl(string keyString)
        {
            bool retValue = false;
            // Parsing throws for names that are not Keys values; InsertOneItem catches that.
            Keys key = (Keys)Enum.Parse(typeof(Keys), keyString);
            lock (ModifyRenderLockObject)
            {
                // The tests run in this order and the first match wins. Shift and Ctrl are read
                // from the modifier bits of the same value. Example: "Left, Shift" fails the Right
                // and Delete tests, then moves the caret left with shift true.
                if ((key & Keys.Right) == Keys.Right)
                {
                    retValue = MoveCaret(MoveCaretType.Right, (key & Keys.Shift) == Keys.Shift, (key & Keys.Control) == Keys.Control);
                }
                else if ((key & Keys.Delete) == Keys.Delete)
                {
                    retValue = ClrTextLayout.DeleteAChar(ClrDeleteCharType.Del);
                }
                else if ((key & Keys.Left) == Keys.Left)
                {
                    retValue = MoveCaret(MoveCaretType.Left, (key & Keys.Shift) == Keys.Shift, (key & Keys.Control) == Keys.Control);
                }
                else if ((key & Keys.Return) == Keys.Return)
                {
                    // The key code itself is inserted as a character, so plain Return inserts '\r'
                    // (13).
                    retValue = ClrTextLayout.InsertAChar((char)key);
                }
                else if ((key & Keys.Up) == Keys.Up)
                {
                    retValue = MoveCaret(MoveCaretType.Up, (key & Keys.Shift) == Keys.Shift, (key & Keys.Control) == Keys.Control);
                }
                else if ((key & Keys.End) == Keys.End)
                {
                    retValue = MoveCaret(MoveCaretType.End, (key & Keys.Shift) == Keys.Shift, (key & Keys.Control) == Keys.Control);
                }
                else if ((key & Keys.Home) == Keys.Home)
                {
                    retValue = MoveCaret(MoveCaretType.Home, (key & Keys.Shift) == Keys.Shift, (key & Keys.Control) == Keys.Control);
                }
                else if ((key & Keys.Down) == Keys.Down)
                {
                    retValue = MoveCaret(MoveCaretType.Down, (key & Keys.Shift) == Keys.Shift, (key & Keys.Control) == Keys.Control);
                }
                else if ((key & Keys.Back) == Keys.Back)
                {
                    // A key that matches none of the tests leaves the result false, so the batch
                    // reports failure.
                    retValue = ClrTextLayout.DeleteAChar(ClrDeleteCharType.BackSpace);
                }
            }
            return retValue;
        }
        /// <summary>
        /// Splits text into runs of ordinary characters and single control characters, keeping
        /// their order. "ab\r\ncd" gives "ab", "\r", "\n", "cd", and an empty string gives an empty
        /// list.
        /// </summary>
        static List<string> SplitCtrlChars(string bufferString)
        {
            var list = new List<string>();
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < bufferString.Length; i++)
            {
                var ch = bufferString[i];
                if (Char.IsControl(ch))
                {
                    if (sb.Length > 0)
                    {
                        list.Add(sb.ToString());
                        sb.Remove(0, sb.Length);
                    }
                    list.Add(ch.ToString());
                }
                else
                {
                    sb.Append(ch);
                }
            }
            if (sb.Length > 0)
            {
                list.Add(sb.ToString());
            }
            return list;
        }
        /// <summary>
        /// Shallow copy: the list is new, but it holds the same InsertItem objects.
        /// </summary>
        static List<T> ListClone<T>(List<T> source)
        {
            var list2 = new List<T>();
            foreach (var one in source)
            {
                list2.Add(one);
            }
            return list2;
        }
    }
}

/*
 * Wraps native annotation colour and alpha pointers in two parallel class pairs. In each pair, a
 * base class only stores the pointer and returns it, while an owning subclass deletes it through
 * Module1.delete when it was constructed with needRelease true. Both disposal paths release at
 * most once, because the flag is cleared after the first release call. The empty base
 * Dispose(bool) always runs last, through a finally block.
 */
using System;

namespace renviTra
{
    namespace nsPdfEditor.Interop.detail
    {
        /// <summary>
        /// 批注颜色基类
        /// </summary>
        public abstract partial class AnnotColorHandle : IDisposable
        {
            #region 变量
            /// <summary>
            /// 颜色类型指针
            /// </summary>
            private unsafe AnnotColor* mPointer;
            #endregion

            #region 构造函数、析构函数
            unsafe public AnnotColorHandle(AnnotColor* ptr)
            {
                // The pointer is kept as given; this base class never frees it.
                mPointer = ptr;
            }
            #endregion

            #region 几个方法
            /// <summary>
            /// AnnotColor*
            /// </summary>
            unsafe public static implicit operator AnnotColor*(AnnotColorHandle a)
            {
                return a.mPointer;
            }

            unsafe protected AnnotColor* GetPointer()
            {
                return mPointer;
            }
            unsafe protected AnnotColor* GetReference()
            {
                // Returns the same pointer as GetPointer.
                return mPointer;
            }

            /// <summary>
            /// There is nothing to release at this level; the owning subclasses call this after
            /// their own release.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            #endregion
        }

        /// <summary>
        /// 批注颜色类
        /// </summary>
        public abstract class OwnedAnnotColor : AnnotColorHandle
        {
            #region 变量
            /// <summary>
            /// 是否在析构函数中释放指针
            /// </summary>
            private bool mNeedRelease;
            #endregion

            #region 构造函数、析构函数
            unsafe public OwnedAnnotColor(AnnotColor* ptr, bool needRelease): base(ptr)
            {
                // With needRelease true, this object becomes responsible for deleting the colour.
                mNeedRelease = needRelease;
            }

            unsafe private void ReleaseOnFinalize()
            {
                if (mNeedRelease)
                {
                    Module1.delete(GetPointer());
                }
                // The flag is cleared even when it was already false, so once either release
                // method has run, neither deletes again.
                mNeedRelease = false;
            }

            unsafe private void ReleaseOnDispose()
            {
                if (mNeedRelease)
                {
                    Module1.delete(GetPointer());
                }
                mNeedRelease = false;
            }
            #endregion

            #region IDispose成员
            unsafe protected override void Dispose(bool a)
            {
                if (a)
                {
                    try
                    {
                        this.ReleaseOnDispose();
                        // The return still runs the finally block, so base.Dispose(true) follows
                        // the release and the code after the if is skipped.
                        return;
                    }
                    finally
                    {
                        base.Dispose(true);
                    }
                }
                try
                {
                    // The Dispose(false) path applies the same release and then calls the base
                    // with false.
                    ReleaseOnFinalize();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
            #endregion
        }

        /// <summary>
        /// 批注alpha基类
        /// </summary>
        public abstract partial class AnnotAlphaHandle : IDisposable
        {
            #region 变量
            /// <summary>
            /// alpha指针
            /// </summary>
            private unsafe AnnotColor.Alpha* mPointer;
            #endregion

            #region 构造函数、析构函数
            unsafe public AnnotAlphaHandle(AnnotColor.Alpha* ptr)
            {
                mPointer = ptr;
            }
            #endregion

            #region 几个方法
            /// <summary>
            /// AnnotColor.Alpha*
            /// </summary>
            unsafe public static implicit operator AnnotColor.Alpha*(AnnotAlphaHandle a)
            {
                return a.mPointer;
            }

            unsafe protected AnnotColor.Alpha* GetPointer()
            {
                return mPointer;
            }
            unsafe protected AnnotColor.Alpha* GetReference()
            {
                return mPointer;
            }

            protected virtual void Dispose(bool disposing)
            {
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            #endregion
        }

        /// <summary>
        /// 批注alpha具体实现类
        /// </summary>
        public abstract class OwnedAnnotAlpha : AnnotAlphaHandle
        {
            #region 变量
            /// <summary>
            /// 是否在析构函数中释放指针
            /// </summary>
            private bool mNeedRelease;
            #endregion

            #region 构造函数、析构函数
            unsafe public OwnedAnnotAlpha(AnnotColor.Alpha* ptr, bool needRelease): base(ptr)
            {
                // The same ownership rule as OwnedAnnotColor: with needRelease true, this object
                // deletes the alpha.
                mNeedRelease = needRelease;
            }

            unsafe private void ReleaseOnFinalize()
            {
                if (mNeedRelease)
                {
                    Module1.delete(GetPointer());
                }
                // Clearing the flag here means the alpha is deleted at most once across both
                // disposal paths.
                mNeedRelease = false;
            }

            unsafe private void ReleaseOnDispose()
            {
                if (mNeedRelease)
                {
                    Module1.delete(GetPointer());
                }
                mNeedRelease = false;
            }
            #endregion

            #region IDispose成员
            unsafe protected override void Dispose(bool a)
            {
                if (a)
                {
                    try
                    {
                        this.ReleaseOnDispose();
                        // As in OwnedAnnotColor, the finally block runs base.Dispose(true) after
                        // this return.
                        return;
                    }
                    finally
                    {
                        base.Dispose(true);
                    }
                }
                try
                {
                    ReleaseOnFinalize();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
            #endregion
        }
    }
}

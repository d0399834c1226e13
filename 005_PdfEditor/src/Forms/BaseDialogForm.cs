/*
 * Base class for dialogs. When a dialog is shown it records itself as EditorFormMgr.ModelForm, and
 * when it closes it clears that slot. Setting NoModelForm leaves the slot alone in both steps.
 */
using System;
using System.Windows.Forms;
using DORLAVIO.Configuration;
using DORLAVIO.Ctrls;

using BLL;
using PdfEditor.BLL;

namespace PdfEditor.Forms
{
    public partial class BaseDialogForm : BaseForm
    {
        public BaseDialogForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 是否非模态窗体
        /// </summary>
        public bool NoModelForm { get; set; }

        public EditorProj EditorProj { get; set; }


        /// <summary>
        /// 显示时 指定模态窗体
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            #region 指定 模态 WinForm 对象 --  注意对 当前程序 的影响
            // NoModelForm has to keep the same value between showing and closing. Otherwise the
            // slot is set without being cleared, or cleared without having been set.
            if (!this.NoModelForm)
            {
                EditorFormMgr.ModelForm = this;
            }
            
            #endregion
        }

        /// <summary>
        /// 设置MainForm的模态窗体表示该form已经关闭了
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);


            #region 清除 模态 WinForm 对象 --  注意对 当前程序 的影响
            if (!this.NoModelForm)
            {
                // The slot is set to null unconditionally, even if another dialog registered
                // itself after this one.
                EditorFormMgr.ModelForm = null;
            }
            #endregion
        }
    }
}

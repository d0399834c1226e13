/*
 * A TreeView subclass that creates a component container when it is constructed and disposes of
 * that container together with the control.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Common.Utils;

namespace PdfEditor.Controls {

    /// <summary>
    /// PDF Application Toolbox BookMarkTree
    /// </summary>
    public class PdfBookMarkTree : TreeView {

        #region fields

        private IContainer components;

        #endregion

        #region ctors

        public PdfBookMarkTree() {
            this.InitializeComponent();
        }

        #endregion

        #region methods

        /// <summary>
        /// Disposes of the container only on explicit disposal, then lets TreeView release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new Container();
        }

        #endregion
    }
}

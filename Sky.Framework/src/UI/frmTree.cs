/*
 * MyForm subclass holding a single TreeView field; its static constructor makes the shared Startup
 * call.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Sky.Framework.UI
{
    public class frmTree : Sky.Framework.UI.MyForm
    {
        private IContainer components;
        private TreeView treeView;
        static frmTree()
        {
            ElberexCopyRight.Startup();
        }
    }
}

/*
 * Serializable list of SysPerm entries with a Parent reference that only this class can set.
 * InitialItems does nothing, so building one from a DataTable adds no items.
 */
using System;
using System.Collections;
using System.Windows.Forms;
#pragma warning disable 1591
namespace Sky.Framework
{
	[Serializable]
    public partial class SysPermCollection:CollectionBase<SysPerm>
    {
       
        SysPerm _parent;
        public SysPerm Parent
        {
            get;
            private set;
        }
		
		
        protected override void InitialItems()
        {
        }


        static SysPermCollection()
        {
            ElberexCopyRight.Startup();

        }
    }
}

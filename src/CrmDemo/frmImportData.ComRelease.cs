using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CrmDemo
{
    public partial class frmImportData : Form
    {
        /// <summary>
        /// Releases an Excel interop object: the COM reference count is dropped to zero. An object
        /// that is not a COM object (or any failure) is ignored; callers collect garbage afterwards.
        /// </summary>
        private void NAR(object o)
        {
            try
            {
                if (o != null && Marshal.IsComObject(o))
                {
                    while (Marshal.ReleaseComObject(o) > 0)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                o = null;
            }
        }
    }
}

using System;

namespace Org.Snmp.Snmp_pp
{
   /// <summary>
   /// So that anyone who uses this language cane still do the magic memory management
   /// Be it implementationly correct or not
   /// </summary>
   sealed class DummyMemoryManager:IMemoryManager
   {
      #region IMemoryManager Members

      public bool Remove(object o)
      {
         // Always reports success, for any argument including null, without tracking or releasing
         // anything.
         return true;
      }
      public int Count
      {
         // Nothing is ever tracked, so the count stays zero.
         get { return 0; }
      }
      #endregion
      #region IDisposable Members

      public void Dispose()
      {
         this.Dispose(true);
         // No finalizer is declared here, so this only follows the usual dispose pattern.
         GC.SuppressFinalize(this);
      }

      #endregion
      protected void Dispose(bool iCanHasFinalize)
      {
      }
   }
}

using System;
using Enterprise.Common.Remoting;

namespace Enterprise.Common.ServiceInfrastructure
{
   /// <summary>
   /// This class provides method to terminate current process in failfast manner. It should be used very carefully,
   /// because it brakes all cleanup mechanism within the process and could lead to failure. It should be the only
   /// way of ending the process which is in unexpected state.
   /// </summary>
   public sealed class FailfastingTerminator : IProcessTerminator
   {
      public void Terminate()
      {
         // Ends the process at once. No finally blocks or finalizers run, and an event log entry
         // is written.
         Environment.FailFast(string.Empty);
      }
   }
}

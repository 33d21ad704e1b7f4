/*
 * Gives a single place to validate task ids and to build the exception for an unsupported id.
 */
using System;

namespace Enterprise.Common.Scheduling
{
   public static class TaskIdHelper
   {
      public static void Check(string taskId)
      {
         Guard.CheckNotEmpty(taskId, "taskId");
      }

      /// <summary>
      /// The exception is returned, not thrown; the caller has to throw it.
      /// </summary>
      public static Exception CreateNotSupportedException(string taskId)
      {
         return new NotSupportedException(string.Format("taskId={0} not supported.", taskId));
      }
   }
}

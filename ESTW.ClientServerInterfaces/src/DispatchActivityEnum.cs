/*
 * Serializable activities; NullActivity is -1, and the rest count up from 0.
 */
using System;

namespace ESTW {
   [Serializable]
   public enum DispatchActivityEnum {
      NullActivity = -1,
      ThrowSocketExceptionActivity = 0,
      /// <summary>
      /// Numbering is implicit: WaitEvent1 to WaitEvent5 are 1 to 5, SetEvent1 to SetEvent5 are 6
      /// to 10, and ThrowFileNotFoundExceptionActivity is 13.
      /// </summary>
      WaitEvent1,
      WaitEvent2,
      WaitEvent3,
      WaitEvent4,
      WaitEvent5,
      SetEvent1,
      SetEvent2,
      SetEvent3,
      SetEvent4,
      SetEvent5,
      ThrowRemotingExceptionActivity,
      ChangeClusterServerUrl,
      ThrowFileNotFoundExceptionActivity
   }   
}

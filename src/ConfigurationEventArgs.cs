/*
 * Event data carrying one string key/value pair, fixed at construction in a readonly field.
 */
using System;
using System.Collections.Generic;

namespace Agilent.B1500.Test.Operation.TracerTest
{
   public class ConfigurationEventArgs : EventArgs
   {
      #region Public members.

      public readonly KeyValuePair<string, string> Key;

      public ConfigurationEventArgs(KeyValuePair<string, string> key)
      {
         this.Key = key;
      }

      #endregion Public members.
   }
}

/*
 * Event data whose Maps list starts empty so that handlers can append name-to-values entries. The
 * field is readonly, but the list itself can still be changed.
 */
using System;
using System.Collections.Generic;

namespace Agilent.B1500.Test.Operation.TracerTest
{
   public class ConfigurationQueryEventArgs : EventArgs
   {
      #region Public members.

      public readonly List<KeyValuePair<string, IList<string>>> Maps;

      public ConfigurationQueryEventArgs()
      {
         this.Maps = new List<KeyValuePair<string, IList<string>>>();
      }

      #endregion Public members.
   }
}

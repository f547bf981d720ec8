 /*
  * Predicate that returns a new empty array of notch data users on every call.
  */
 using System;
using System.Collections.Generic;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	public class NullNotchDataUserPredicate : INotchDataUserPredicate
	{
		IList<INotchDataUser> INotchDataUserPredicate.Predicate()
		{
			return new INotchDataUser[0];
		}
	}
}

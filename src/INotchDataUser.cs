using System;
using System.Collections.Generic;
using Agilent.B1500.GuiModels;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface INotchDataUser
    {
        /// <summary>
        /// 
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        INumericTextFieldCoordinator[] QueryCorrespondents(IDescriptor data);
    }

    /// <summary>
    /// 
    /// </summary>
    public interface INotchDataUserPredicate
    {
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        IList<INotchDataUser> Predicate();
    }
}

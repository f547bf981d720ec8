using System;
using System.Collections.Generic;
using System.Threading;
using Agilent.B1500.InterOpModels;
using Xunit;

public class AutoRefHolderTests
{
    private sealed class Holder : MultiAutoRefHolder
    {
        public readonly List<bool> Disposals = new List<bool>();

        public Holder(object given, object added, object removed) : base(given)
        {
            AddAutoRef(added);
            AddAutoRef(removed);
            RemoveAutoRef(removed);
        }

        protected override void Dispose(bool disposing)
        {
            Disposals.Add(disposing);
            base.Dispose(disposing);
        }
    }

    private static void Collect()
    {
        GC.Collect();
        GC.WaitForPendingFinalizers();
        GC.Collect();
    }

    // A holder keeps the objects handed in or added until it is disposed; a removed one is let go.
    [Fact]
    public void HolderReleasesItsHoldsOnDispose()
    {
        Holder holder = null;
        WeakReference given = null, added = null, removed = null;
        // Made on another thread, so no stack slot of this one keeps the objects alive.
        var thread = new Thread(() =>
        {
            object a = new object(), b = new object(), c = new object();
            given = new WeakReference(a);
            added = new WeakReference(b);
            removed = new WeakReference(c);
            holder = new Holder(a, b, c);
        });
        thread.Start();
        thread.Join();

        Collect();
        Assert.Equal(new[] { true, true, false }, new[] { given.IsAlive, added.IsAlive, removed.IsAlive });

        holder.Dispose();
        Collect();
        Assert.Equal(new[] { false, false }, new[] { given.IsAlive, added.IsAlive });
        Assert.Equal(new[] { true }, holder.Disposals);
    }
}

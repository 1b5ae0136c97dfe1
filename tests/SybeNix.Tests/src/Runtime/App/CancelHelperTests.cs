/*
 * Tests how long operations are checked for cancellation and how a cancellation is told apart from
 * an error. A callback that says continue, and a wrapper that has not been cancelled, pass without
 * throwing. A cancel by the user, or a wrapper after Cancel, throws OperationCanceledException.
 * The exception check also looks inside a TargetInvocationException.
 */
namespace SybeNix.Tests.Runtime.App
{
    using System;
    using System.Reflection;
    using Ralvenor.VoyagerLibrary.Common.IO;
    using SybeNix.Runtime.Code.ThreadPooling;
    using Xunit;

    public class CancelHelperTests
    {
        [Fact]
        public void A_long_operation_stops_when_asked_and_its_cancellation_is_told_apart_from_errors()
        {
            CancelHelper.CheckThrowCancel((Cancelable)(state => CancelMode.Continue), "item");
            // The wrapper's delegate returns false, so until Cancel is called, nothing asks it to
            // stop.
            CancelHelper.CheckThrowCancel(new AsynchronousCancelWrapper(() => false));
            Assert.Throws<OperationCanceledException>(() => CancelHelper.CheckThrowCancel((Cancelable)(state => CancelMode.CancelByUser), "item"));

            var cancel = new AsynchronousCancelWrapper(() => false);
            // Cancel alone makes the next check throw, even though the delegate still returns
            // false.
            cancel.Cancel();
            Assert.Throws<OperationCanceledException>(() => CancelHelper.CheckThrowCancel(cancel));

            // A cancellation wrapped by reflection still counts as one, while an unrelated
            // exception does not.
            Assert.True(CancelHelper.IsOperationCanceledException(new TargetInvocationException(new OperationCanceledException())));
            Assert.False(CancelHelper.IsOperationCanceledException(new InvalidOperationException()));
        }
    }
}

using System;

namespace Ralvenor.VoyagerLibrary.Common.IO
{
    /// <summary>
    /// Lets a long operation ask its caller, now and then, whether to go on; the user state passed
    /// with each question can carry progress (e.g. a text to show).
    /// </summary>
    public class Cancelable
    {
        private readonly Func<object, CancelMode> _check;

        public Cancelable(Func<object, CancelMode> check)
        {
            _check = check;
        }

        public CancelMode Check(object userState = null) => _check?.Invoke(userState) ?? CancelMode.None;

        /// <summary>
        /// True when the answer is any kind of cancel, false when it means go on.
        /// </summary>
        public bool CheckWantCancel(object userState = null) => IsCancel(Check(userState));

        public static bool IsCancel(CancelMode mode)
        {
            switch (mode)
            {
                case CancelMode.None:
                case CancelMode.Normal:
                case CancelMode.NormalExecution:
                case CancelMode.Continue:
                case CancelMode.ContinueExecution:
                case CancelMode.DontCancel:
                case CancelMode.NoCancel:
                case CancelMode.NotCanceled:
                case CancelMode.Nothing:
                case CancelMode.Running:
                case CancelMode.Undefined:
                case CancelMode.NextPart:
                    return false;
                default:
                    return true;
            }
        }
    }
}

/*
 * Wraps a named action with flags for confirmation, progress display, restart and cancellation.
 * Callers read these flags and run the work through ExecuteAction, which forwards a Cancelable and
 * a progress callback to the handlers subscribed to the Action event.
 */
using System;
using Ralvenor.VoyagerLibrary.Common.IO;
using SybeNix.Main.Helper.Progress;

namespace SybeNix.Main.App
{
    internal sealed class SimpleActionToPerform
    {
        /// <summary>
        /// Defaults to NotCancelable because the constructor never sets it, so callers must assign
        /// it afterwards.
        /// </summary>
        public ProgressCancellationMode CancellationMode
        {
            get;
            set;
        } = ProgressCancellationMode.NotCancelable;

        public SimpleActionToPerform(
            string name,
            string description,
            ActionHandler action,
            bool needConfirm,
            bool showProgressForm,
            bool restartAfterwards
        )
        {
            Name = name;
            Description = description;

            RestartAfterwards = restartAfterwards;
            Action = action;
            NeedConfirm = needConfirm;
            ShowProgressForm = showProgressForm;
        }

        public bool RestartAfterwards { get; }
        public bool ShowProgressForm { get; }

        public string Name { get; }
        private string Description { get; }
        public bool NeedConfirm { get; }

        /// <summary>
        /// Falls back to Name when Description is null or empty, so an empty Description yields
        /// Name.
        /// </summary>
        public string DescriptionIntelligent
        {
            get
            {
                if (!string.IsNullOrEmpty(Description))
                    return Description;

                return Name;
            }
        }

        public void ExecuteAction(Cancelable cancelable,
            Action<String> progressAction)
        {
            // If no handler is subscribed, nothing runs.
            Action?.Invoke(cancelable, progressAction);
        }

        /// <summary>
        /// Text conversion shows only Name, never the description.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        public delegate void ActionHandler(Cancelable cancelable,
            Action<String> progressAction);

        public event ActionHandler Action;
    }
}

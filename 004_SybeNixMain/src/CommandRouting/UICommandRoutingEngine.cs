/*
 * Routes UI commands through a set of registered targets, each of which may be tied to a Windows
 * Forms control, and decides which target enables or executes a command. Registered targets are
 * kept in a list and mirrored as a tree built from the control parent chain, where a target's
 * parent is its nearest registered ancestor control. Focus events on the observed controls record
 * the focused target and its tree node. Tree routing starts at that node and spreads to siblings
 * and then upward. UI refresh is deferred by a dirty flag that the Application.Idle handler
 * consumes, and each rebuild or focus change logs the current tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Common.Collections;
using Ralvenor.VoyagerLibrary.Logging;
using SybeNix.Main.AppHost;

namespace SybeNix.Main.CommandRouting
{
    /// <summary>
    /// Single shared instance reached through Current; all state lives in instance fields and is
    /// changed from Windows Forms event handlers.
    /// </summary>
    public sealed class UICommandRoutingEngine
    {
        #region Private static

        /// <summary>
        /// Backing field for Current, filled on first access.
        /// </summary>
        private static UICommandRoutingEngine _current;

        #endregion

        #region Private Fields

        /// <summary>
        /// Node of the focused target inside _targetsTree; tree routing starts here and visits
        /// nothing when it is null.
        /// </summary>
        private INode<UICommandRoutingEngine.UICommandRoutingTargetHolder> _currentFocusedNode;

        /// <summary>
        /// Holder for the target recorded as focused; it is compared to tree data by target
        /// equality to find _currentFocusedNode.
        /// </summary>
        private UICommandRoutingEngine.UICommandRoutingTargetHolder _currentFocusedTarget;

        /// <summary>
        /// Raised by NotifyStateDirty before a deferred UI update is requested.
        /// </summary>
        public readonly FastSmartWeakEvent<EventHandler<EventArgs>> StateDirty = new FastSmartWeakEvent<EventHandler<EventArgs>> ();

        /// <summary>
        /// Targets in registration order; used for linear routing and UI updates, and as the source
        /// from which the tree is rebuilt.
        /// </summary>
        private readonly List<UICommandRoutingEngine.UICommandRoutingTargetHolder> _targetsList = new List<UICommandRoutingEngine.UICommandRoutingTargetHolder> ();

        /// <summary>
        /// Derived from _targetsList by rebuildTree and cleared on each rebuild, so nodes taken
        /// from an earlier tree must not be kept.
        /// </summary>
        private readonly ITree<UICommandRoutingEngine.UICommandRoutingTargetHolder> _targetsTree = NodeTree<UICommandRoutingEngine.UICommandRoutingTargetHolder>.NewTree ();

        /// <summary>
        /// Starts true so the first idle pass refreshes every target.
        /// </summary>
        private bool _needUpdateUI = true;

        #endregion

        #region Constructor

        /// <summary>
        /// Only reachable through Current.
        /// </summary>
        private UICommandRoutingEngine ()
        {
            // we use "Application.Idle" here to know when to update the UI...
            Application.Idle += application_Idle;
        }

        #endregion

        #region Public Methods

        #region Singleton

        public static UICommandRoutingEngine Current
        {
            // Lazy creation with no locking; the first access also hooks Application.Idle through
            // the constructor.
            get { return _current ?? (_current = new UICommandRoutingEngine ()); }
        }

        #endregion

        /// <summary>
        /// Notifies StateDirty subscribers first, then marks the UI for a deferred refresh.
        /// </summary>
        public void NotifyStateDirty ()
        {
            if (StateDirty != null)
            {
                StateDirty.Raise (this, EventArgs.Empty);
            }

            NotifyNeedUpdateUI ();
        }

        /// <summary>
        /// Only sets the flag; the refresh happens on the next Application.Idle, so many calls
        /// between two idles cost one update pass.
        /// </summary>
        public void NotifyNeedUpdateUI ()
        {
            _needUpdateUI = true;
        }

        /// <summary>
        /// With true, every registered target updates right away and the idle flag is left as it
        /// was, so an earlier pending request still runs on the next idle.
        /// </summary>
        public void NotifyNeedUpdateUI (bool immediatelyRequired)
        {
            if (immediatelyRequired)
            {
                doUpdateUI ();
            }
            else
            {
                NotifyNeedUpdateUI ();
            }
        }

        /// <summary>
        /// Registers a target, or re-registers it, then rebuilds the tree and the focus state; null
        /// is ignored.
        /// </summary>
        public void AddTarget(IUICommandRoutingTarget target)
        {
            if (target == null)
            {
                return;
            }

            // Removing first keeps one holder per target, since holders compare equal by target,
            // and detaches any focus handlers already attached so they are not attached twice.
            RemoveTarget (target);
            _targetsList.Add (new UICommandRoutingTargetHolder (target, this));

            // Runs before the focus update so calcCurrentFocusedNode searches a tree that includes
            // the new target.
            rebuildTree ();
            
            if (target.ObservableControl != null)
            {
                target.ObservableControl.GotFocus += uICommandRoutingEngine_GotFocus;
                target.ObservableControl.LostFocus += uICommandRoutingEngine_LostFocus;
                target.ObservableControl.HandleDestroyed += uICommandRoutingEngine_HandleDestroyed;
                // The handler is attached to the control and to each ancestor, so moving any
                // container in the chain rebuilds the tree.
                wireParentChangedEvents(target.ObservableControl);
            }

            // Recomputes focus from the main form, since the new target may already hold focus.
            updateCurrentFocusState ();
        }

        #region IsCommandEnabled

        public bool IsCommandEnabled(UICommand command)
        {
            return IsCommandEnabled (command, UICommandEventArgs.Empty);
        }

        /// <summary>
        /// Starts from false and lets routed targets set enabled by reference; routing stops once a
        /// target returns WasProcessed. When command.State is true and the current project is not
        /// loaded, no target is asked and the result is false. With no focused node the result is
        /// also false.
        /// </summary>
        public bool IsCommandEnabled(UICommand command, UICommandEventArgs args)
        {
            bool enabled = false;

            if (!(bool) command.State || MainHost.Current.CurrentProject.IsLoaded)
            {
                CommandRoutingContext context = new CommandRoutingContext();
                // Tree routing passes null as args; the lambda ignores targetArgs and closes over
                // command, args and enabled.
                this.performCoreTreeRouting(context, new PerformCoreRoutingAction<object> ((target, targetArgs) => target.Target.CheckCommandEnabled (ref enabled, command, args)), null);
            }

            return enabled;
        }

        #endregion

        #region ExecuteCommand

        public void ExecuteCommand(UICommand command, IterateKind iterateKind = IterateKind.Tree)
        {
            ExecuteCommand (command, UICommandEventArgs.Empty, iterateKind);
        }

        /// <summary>
        /// Tree routes from the focused node outward, while Linear offers the command to targets in
        /// registration order. Either way, routing stops at the first target reporting
        /// WasProcessed.
        /// </summary>
        public void ExecuteCommand(UICommand command, UICommandEventArgs args, IterateKind iterateKind = IterateKind.Tree)
        {
            CommandRoutingContext context = new CommandRoutingContext();
            switch (iterateKind)
            {
                case IterateKind.Tree:
                    this.performCoreTreeRouting(context, new PerformCoreRoutingAction<object>((target, targetArgs) => target.Target.ExecuteCommand(command, args)), null);
                    break;
                case IterateKind.Linear:
                    this.performCoreLinearRouting(context, new PerformCoreRoutingAction<object>((target, targetArgs) => target.Target.ExecuteCommand(command, args)), null);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("iterateKind");
            }
        }

        #endregion

        #endregion

        #region Routing Logic

        /// <summary>
        /// Calls UpdateUI on every registered target in registration order.
        /// </summary>
        private void doUpdateUI()
        {
            foreach (UICommandRoutingTargetHolder holder in _targetsList)
            {
                holder.Target.UpdateUI ();
            }
        }

        /// <summary>
        /// Action run on each visited target; the CommandResult it returns decides whether routing
        /// stops.
        /// </summary>
        private delegate UICommandResultInformation PerformCoreRoutingAction<in T>(UICommandRoutingTargetHolder target, T targetArgs);

        /// <summary>
        /// Uses _currentFocusedNode as it stands at call time.
        /// </summary>
        private void performCoreTreeRouting<T>(CommandRoutingContext context, PerformCoreRoutingAction<T> action, T args)
        {
            this.doPerformCoreRouting (context, _currentFocusedNode, action, args);
        }

        /// <summary>
        /// Ignores focus and the tree entirely.
        /// </summary>
        private void performCoreLinearRouting<T>(CommandRoutingContext context, PerformCoreRoutingAction<T> action, T args)
        {
            foreach (UICommandRoutingTargetHolder holder in _targetsList)
            {
                if (context.HasVisitedTarget (holder.Target))
                {
                    continue;
                }

                if (action.Invoke(holder, args).CommandResult == UICommandResult.WasProcessed)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Per-routing set of targets already offered the command, so a target reached again
        /// through a sibling, a parent or a continue suggestion is skipped and the recursion cannot
        /// loop.
        /// </summary>
        private class CommandRoutingContext
        {
            #region Public methods

            public void AddVisitedTarget(IUICommandRoutingTarget target)
            {
                _visitedTargets.Add (target);
            }

            public bool HasVisitedTarget(IUICommandRoutingTarget target)
            {
                return _visitedTargets.Contains (target);
            }

            #endregion

            #region Private Fields

            private readonly HashSet<IUICommandRoutingTarget> _visitedTargets = new HashSet<IUICommandRoutingTarget> ();

            #endregion
        }

        /// <summary>
        /// Visits the given node, then each of its siblings, then recurses into the parent, which
        /// repeats the same steps one level up; the walk ends on a null node or a node without
        /// data, returning ContinueRouting. For example, with top node A holding B and C and focus
        /// on B, the order is B, C, A, then A's siblings. A sibling's ContinueTargetSuggestion is
        /// followed right after that sibling by routing from the suggested node with the same
        /// visited set.
        /// </summary>
        private UICommandResultInformation doPerformCoreRouting<T>(CommandRoutingContext context, INode<UICommandRoutingTargetHolder> focusedNode, PerformCoreRoutingAction<T> action, T args)
        {
            if (focusedNode == null || focusedNode.Data == null)
            {
                return new UICommandResultInformation (UICommandResult.ContinueRouting);
            }

            // Happens when a continue suggestion leads back into part of the tree already covered.
            if (context.HasVisitedTarget (focusedNode.Data.Target))
            {
                return new UICommandResultInformation (UICommandResult.ContinueRouting);
            }

            // Marked before the action runs, so recursion started from inside this call will not
            // revisit it.
            context.AddVisitedTarget (focusedNode.Data.Target);

            UICommandResultInformation performCoreRoutingActionResult = action (focusedNode.Data, args);
            if (performCoreRoutingActionResult.CommandResult == UICommandResult.WasProcessed)
            {
                // early return: routing success...
                return performCoreRoutingActionResult;
            }

            // also go into the siblings:
            foreach (INode<UICommandRoutingTargetHolder> nodeSibling in focusedNode.Parent.Nodes)
            {
                // Siblings are the parent's children other than the current node; the children of
                // siblings are not visited here.
                if (!ReferenceEquals (nodeSibling, focusedNode) && !context.HasVisitedTarget (nodeSibling.Data.Target))
                {
                    context.AddVisitedTarget (nodeSibling.Data.Target);
                    performCoreRoutingActionResult = action (nodeSibling.Data, args);
                    if (performCoreRoutingActionResult.CommandResult == UICommandResult.WasProcessed)
                    {
                        // early return: routing success...
                        return performCoreRoutingActionResult;
                    }

                    // Only a sibling's suggestion is followed; for the focused node itself, the
                    // result is only checked for WasProcessed.
                    IUICommandRoutingTarget continueTargetSuggestion = performCoreRoutingActionResult.ContinueTargetSuggestion;
                    if (continueTargetSuggestion != null)
                    {
                        // A suggestion with no node in the tree is skipped.
                        INode<UICommandRoutingTargetHolder> continueNode = locateNode (continueTargetSuggestion);
                        if (continueNode != null)
                        {
                            // The jump also walks upward from the suggested node; if it does not
                            // process the command, the sibling loop resumes.
                            UICommandResultInformation n = doPerformCoreRouting (context, continueNode, action, args);
                            if (n.CommandResult == UICommandResult.WasProcessed)
                            {
                                return n;
                            }
                        }
                    }
                }
            }

            // go to parent:
            return doPerformCoreRouting (context, focusedNode.Parent, action, args);
        }

        /// <summary>
        /// Searches the whole tree for the node whose holder wraps this exact target instance, by
        /// reference rather than by Equals.
        /// </summary>
        private INode<UICommandRoutingTargetHolder> locateNode(IUICommandRoutingTarget target)
        {
            return _targetsTree.Find (data => ReferenceEquals (data.Target, target));
        }

        /// <summary>
        /// Clears the flag before updating, so a request raised during UpdateUI schedules another
        /// pass on a later idle.
        /// </summary>
        private void application_Idle (object sender, EventArgs e)
        {
            if (_needUpdateUI)
            {
                _needUpdateUI = false;
                doUpdateUI ();
            }
        }
        #endregion

        #region Control Focused Watcher

        /// <summary>
        /// Marks the UI dirty, records the sender's nearest target ancestor as focused, and
        /// refreshes the target registered for the sender at once.
        /// </summary>
        private void uICommandRoutingEngine_GotFocus (object sender, EventArgs e)
        {
            LogCentral.Current.Info ("{0} got focus.", sender);

            this.NotifyNeedUpdateUI ();
            this.updateCurrentFocusState (sender as Control);

            var target = lookupTarget(sender as Control);
            target.Target.UpdateUI ();
        }

        /// <summary>
        /// Same steps as the GotFocus handler; the focused target is set from the sender, so it
        /// stays the routing start until another observed control gets focus or focus is
        /// recomputed.
        /// </summary>
        private void uICommandRoutingEngine_LostFocus(object sender, EventArgs e)
        {
            LogCentral.Current.Info ("{0} lost focus.", sender);

            this.NotifyNeedUpdateUI ();
            this.updateCurrentFocusState(sender as Control);

            var target = lookupTarget(sender as Control);
            target.Target.UpdateUI ();
        }

        /// <summary>
        /// Walks from the control up through all its parents; subscribing at each level catches
        /// reparenting anywhere in the chain.
        /// </summary>
        private void wireParentChangedEvents(Control control)
        {
            while (control != null)
            {
                control.ParentChanged += control_ParentChanged;
                control = control.Parent;
            }
        }

        /// <summary>
        /// A parent change can give a target a different registered ancestor, so the whole tree is
        /// rebuilt.
        /// </summary>
        private void control_ParentChanged (object sender, EventArgs e)
        {
            rebuildTree ();
        }

        /// <summary>
        /// Returns the first holder whose control is this exact instance, or null.
        /// </summary>
        private UICommandRoutingTargetHolder lookupTarget(Control control)
        {
            return _targetsList.FirstOrDefault (target => target.Target.ObservableControl != null && ReferenceEquals (target.Target.ObservableControl, control));
        }

        /// <summary>
        /// A destroyed control handle unregisters its target, which also detaches the focus
        /// handlers.
        /// </summary>
        private void uICommandRoutingEngine_HandleDestroyed(object sender, EventArgs e)
        {
            UICommandRoutingTargetHolder holder = lookupTarget (sender as Control);
            if (holder != null)
            {
                this.RemoveTarget (holder.Target);
            }
        }

        /// <summary>
        /// Detaches the control's handlers, drops the holder, rebuilds the tree and recomputes
        /// focus; null is ignored, and an unregistered target still triggers the rebuild.
        /// </summary>
        public void RemoveTarget (IUICommandRoutingTarget target)
        {
            if (target == null)
            {
                return;
            }

            if (target.ObservableControl != null)
            {
                target.ObservableControl.GotFocus -= uICommandRoutingEngine_GotFocus;
                target.ObservableControl.LostFocus -= uICommandRoutingEngine_LostFocus;
                target.ObservableControl.HandleDestroyed -= uICommandRoutingEngine_HandleDestroyed;
            }
            // List.Remove matches by the IEquatable Equals, so a new holder for the same target
            // removes the stored one.
            _targetsList.Remove (new UICommandRoutingTargetHolder (target, this));

            rebuildTree ();
            updateCurrentFocusState ();
        }

        /// <summary>
        /// Does nothing while MainHost.Current is null; otherwise it scans from the main form for
        /// the focused leaf target.
        /// </summary>
        private void updateCurrentFocusState()
        {
            if (MainHost.Current != null)
            {
                Control mainFormControl = MainHost.Current.MainForm;
                UICommandRoutingTargetHolder interfaceToFind = null;
                this.doFindDeepestFocusedControlWithInterface (ref interfaceToFind, mainFormControl);
                _currentFocusedTarget = interfaceToFind;

                this.calcCurrentFocusedNode ();

                dumpTargetTree ();
            }
        }

        /// <summary>
        /// Depth-first over the control tree; a match must have no child controls, hold focus, be
        /// enabled and implement IUICommandRoutingTarget. The first match in child order ends the
        /// search through the true return. Containers are never matched themselves, even when they
        /// are targets.
        /// </summary>
        private bool doFindDeepestFocusedControlWithInterface(ref UICommandRoutingTargetHolder interfaceToFind, Control control)
        {
            if (control == null)
            {
                return false;
            }

            if (control.Controls.Count <= 0 && IsFocused (control) && control.Enabled && control is IUICommandRoutingTarget)
            {
                // The holder wraps the control itself; it finds a tree node only if that control
                // is registered.
                interfaceToFind = new UICommandRoutingTargetHolder ((IUICommandRoutingTarget) control, this);
                return true;
            }

            foreach (Control item in control.Controls)
            {
                if (this.doFindDeepestFocusedControlWithInterface (ref interfaceToFind, item))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True when the control or any descendant holds focus, checked recursively; null gives
        /// false.
        /// </summary>
        public static bool IsFocused(Control c)
        {
            // thanx to:
            // http://stackoverflow.com/questions/7239441/c-sharp-auto-detecting-if-any-child-controls-in-a-groupbox-has-focus?rq=1
            if (c == null)
            {
                return false;
            }
            if (c.Focused)
            {
                return true;
            }
            return c.Controls.Cast<Control>().Any(IsFocused);
        }

        /// <summary>
        /// Climbs from the control to the first control, itself included, that implements
        /// IUICommandRoutingTarget; with none, the focused target and node are cleared. Example: a
        /// text box inside a panel inside a target form resolves to the form.
        /// </summary>
        private void updateCurrentFocusState(Control control)
        {
            while (control != null && !(control is IUICommandRoutingTarget))
            {
                control = control.Parent;
            }

            IUICommandRoutingTarget target = control as IUICommandRoutingTarget;
            if (target == null)
            {
                // just kill our state...
                _currentFocusedTarget = null;
                this.calcCurrentFocusedNode ();
            }
            else
            {
                this._currentFocusedTarget = new UICommandRoutingTargetHolder (target, this);
                this.calcCurrentFocusedNode ();
            }

            dumpTargetTree ();
        }
        #endregion

        #region Tree Handling

        /// <summary>
        /// Wraps a target for the list and the tree; equality and hash code come from the target
        /// alone, so two holders for the same target are interchangeable in lookups. Parent and
        /// child relations are computed on demand from the live control hierarchy and _targetsList,
        /// not stored.
        /// </summary>
        private class UICommandRoutingTargetHolder : IEqualityComparer<UICommandRoutingTargetHolder>, IEquatable<UICommandRoutingTargetHolder>
        {
            /// <summary>
            /// Used only in ToString.
            /// </summary>
            private readonly DateTime _dateCreated;
            private readonly UICommandRoutingEngine _engine;
            private readonly IUICommandRoutingTarget _target;

            public UICommandRoutingTargetHolder (IUICommandRoutingTarget target, UICommandRoutingEngine engine)
            {
                this._target = target;
                this._engine = engine;
                this._dateCreated = DateTime.Now;
            }

            public IUICommandRoutingTarget Target
            {
                get { return _target; }
            }

            /// <summary>
            /// All registered targets among the control's ancestors, nearest first; the control
            /// itself is excluded because the walk moves to the parent before testing. An empty
            /// result makes this holder a top-level node in rebuildTree.
            /// </summary>
            private UICommandRoutingTargetHolder[] ParentTargets
            {
                get
                {
                    List<UICommandRoutingTargetHolder> visitedParents = new List<UICommandRoutingTargetHolder> ();

                    Control currentObservableControl = _target.ObservableControl;
                    while (currentObservableControl != null)
                    {
                        currentObservableControl = currentObservableControl.Parent;
                        if (currentObservableControl is IUICommandRoutingTarget)
                        {
                            UICommandRoutingTargetHolder holder = new UICommandRoutingTargetHolder (currentObservableControl as IUICommandRoutingTarget, _engine);
                            // Compared by target, so an ancestor wrapping the same target is
                            // skipped.
                            if (holder != this)
                            {
                                // Contains uses target equality, so only registered targets count
                                // as parents.
                                if (_engine._targetsList.Contains (holder))
                                {
                                    visitedParents.Add (new UICommandRoutingTargetHolder (currentObservableControl as IUICommandRoutingTarget, _engine));
                                }
                            }
                        }
                    }

                    return visitedParents.ToArray ();
                }
            }

            public bool HasParentTargets
            {
                get { return this.ParentTargets.Length > 0; }
            }

            /// <summary>
            /// Scans every registered holder and keeps those whose nearest registered ancestor is
            /// this target; each call costs one parent walk per registered target.
            /// </summary>
            public IEnumerable<UICommandRoutingTargetHolder> DirectChildTargets
            {
                get
                {
                    List<UICommandRoutingTargetHolder> childTargets = new List<UICommandRoutingTargetHolder> ();
                    foreach (UICommandRoutingTargetHolder otherTargetNode in _engine._targetsList)
                    {
                        UICommandRoutingTargetHolder parentTargetHolder = otherTargetNode.DirectParentTarget;
                        if (parentTargetHolder != null && parentTargetHolder == this)
                        {
                            childTargets.Add (otherTargetNode);
                        }
                    }

                    return childTargets.ToArray ();
                }
            }

            /// <summary>
            /// The first registered target met while walking up the control parents, or null.
            /// Example: form F is registered, panel P is not, and grid G inside P is registered;
            /// G's direct parent is F.
            /// </summary>
            private UICommandRoutingTargetHolder DirectParentTarget
            {
                get
                {
                    Control currentObservableControl = _target.ObservableControl;
                    while (currentObservableControl != null)
                    {
                        currentObservableControl = currentObservableControl.Parent;
                        if (currentObservableControl is IUICommandRoutingTarget)
                        {
                            UICommandRoutingTargetHolder holder = new UICommandRoutingTargetHolder (currentObservableControl as IUICommandRoutingTarget, _engine);
                            if (holder != this)
                            {
                                if (_engine._targetsList.Contains (holder))
                                {
                                    return new UICommandRoutingTargetHolder (currentObservableControl as IUICommandRoutingTarget, _engine);
                                }
                            }
                        }
                    }

                    return null;
                }
            }

            #region IEqualityComparer Member Methods

            /// <summary>
            /// Delegates to the Equals of x, so x must not be null.
            /// </summary>
            public bool Equals(UICommandRoutingTargetHolder x, UICommandRoutingTargetHolder y)
            {
                return x.Equals (y);
            }

            public int GetHashCode(UICommandRoutingTargetHolder obj)
            {
                return obj._target.GetHashCode ();
            }

            #endregion

            #region IEquatable Member Methods

            /// <summary>
            /// Requires a non-null other and a non-null _target.
            /// </summary>
            public bool Equals(UICommandRoutingTargetHolder other)
            {
                return _target.Equals (other._target);
            }

            public override string ToString()
            {
                string targetString = _target == null ? base.ToString () : _target.ToString ();

                // The creation time tells apart holders for the same target in logs.
                return string.Format("{0} (added {1})", targetString, _dateCreated);
            }

            #endregion

            #region Overrides (object)

            public override bool Equals(object obj)
            {
                UICommandRoutingTargetHolder other = obj as UICommandRoutingTargetHolder;
                return other != null && this._target.Equals(other._target);
            }

            public override int GetHashCode()
            {
                return _target.GetHashCode ();
            }

            #endregion

            #region Operators

            /// <summary>
            /// Null-aware equality: two nulls are equal, a single null is not, and otherwise target
            /// equality decides.
            /// </summary>
            public static bool operator ==(UICommandRoutingTargetHolder a, UICommandRoutingTargetHolder b)
            {
                if (ReferenceEquals (a, null) && ReferenceEquals (b, null))
                {
                    return true;
                }

                if (ReferenceEquals (a, null) || ReferenceEquals (b, null))
                {
                    return false;
                }

                return a.Equals (b);
            }

            public static bool operator !=(UICommandRoutingTargetHolder a, UICommandRoutingTargetHolder b)
            {
                if (ReferenceEquals (a, null) && ReferenceEquals (b, null))
                {
                    return false;
                }

                if (ReferenceEquals (a, null) || ReferenceEquals (b, null))
                {
                    return true;
                }

                return a.Equals (b) == false;
            }

            #endregion
        }

        /// <summary>
        /// Clears the tree and adds each target with no registered ancestor as a top-level node,
        /// then attaches descendants recursively. Callers that need the focused node in the new
        /// tree call updateCurrentFocusState afterwards, as AddTarget and RemoveTarget do.
        /// </summary>
        private void rebuildTree()
        {
            _targetsTree.Clear ();
            foreach (UICommandRoutingTargetHolder target in _targetsList)
            {
                if (!target.HasParentTargets)
                {
                    INode<UICommandRoutingTargetHolder> node = _targetsTree.AddChild (target);

                    doRebuildTree (target, node);
                }
            }

            dumpTargetTree ();
        }

        /// <summary>
        /// Depth-first, so the depth of the tree follows the chain of registered ancestors.
        /// </summary>
        private static void doRebuildTree(UICommandRoutingTargetHolder parentTarget, INode<UICommandRoutingTargetHolder> parentNode)
        {
            foreach (UICommandRoutingTargetHolder child in parentTarget.DirectChildTargets)
            {
                INode<UICommandRoutingTargetHolder> node = parentNode.AddChild (child);
                doRebuildTree (child, node);
            }
        }

        /// <summary>
        /// One line per node, indented by node depth with tabs, tagged [visible] when its control
        /// is visible and [FOCUSED] when its holder equals the focused target.
        /// </summary>
        private string doDumpTargetTree()
        {
            return _targetsTree.ToStringRecursive (delegate(INode<UICommandRoutingTargetHolder> node)
                {
                    bool isFocused = _currentFocusedTarget == node.Data;
                    bool isVisible = node.Data.Target.ObservableControl != null && node.Data.Target.ObservableControl.Visible;
                    return string.Format("{0}{1} {2}{3}{4}", new string ('\t', node.Depth), node, isVisible ? "[visible]" : string.Empty, isFocused ? "[FOCUSED]" : string.Empty, Environment.NewLine);
                });
        }

        /// <summary>
        /// Logs a header, the tree and a footer with the node count; the body is skipped for an
        /// empty tree.
        /// </summary>
        private void dumpTargetTree()
        {
            LogCentral.Current.Info ("Current command routing target tree follows ({0} element(s)):", _targetsTree.Count);
            LogCentral.Current.Info ("------------");
            if (_targetsTree.Count > 0)
            {
                LogCentral.Current.Info (this.doDumpTargetTree ().Trim ());
            }

            LogCentral.Current.Info ("------------");
            LogCentral.Current.Info ("Finished dumping current command routing target tree. {0} element(s).", _targetsTree.Count);
        }

        /// <summary>
        /// Finds the tree node whose holder equals the focused target by target equality; a null
        /// target clears the node.
        /// </summary>
        private void calcCurrentFocusedNode()
        {
            if (_currentFocusedTarget == null)
            {
                _currentFocusedNode = null;
            }
            else
            {
                INode<UICommandRoutingTargetHolder> foundFocusedNode = _targetsTree.Find (t => t == _currentFocusedTarget);
                _currentFocusedNode = foundFocusedNode;
            }
        }

        #endregion
    }
}

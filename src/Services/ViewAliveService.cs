/*
 * Keeps two registries: a flat list of popup windows looked up by integer key, and a tree of named
 * AliveView nodes whose roots sit in ViewInstances. AddToAliveList puts a new node under a named
 * parent or at the root. ShowViewEvent and CloseViewEvent tell listeners when nodes are added,
 * shown or removed. Name lookups search depth-first and return the first match, so a duplicate
 * name resolves to the earliest node.
 */
using DotNet.Common.Controls;
using DotNet.Common.IServices;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DotNet.Common.Services
{
    public class ViewAliveService : IViewAliveService
    {
        public ViewAliveService()
        {
            ViewInstances = new ObservableCollection<AliveView>();
            AliveWindowList = new List<IWindow>();
        }

        public event ShowViewEventHandler ShowViewEvent;

        public event CloseViewEventHandler CloseViewEvent;

        public List<IWindow> AliveWindowList { get; set; }

        public ObservableCollection<AliveView> ViewInstances { get; set; }

        public IWindow FindAliveWindow(int key)
        {
            // Key 0 means no key and finds nothing; otherwise the first window with an equal key
            // is returned.
            if (key != 0)
            {
                return AliveWindowList.FirstOrDefault(window => window.Key.Equals(key));
            }
            return null;
        }

        public bool HasView(string name)
        {
            if (!string.IsNullOrWhiteSpace(name))
                return FindView(name) != null;

            return false;
        }

        public void AddToAliveList(string name, object view, string parentName = "")
        {
            // Key is the same constant for every node, so lookups go by Name.
            AliveView aliveView = new AliveView()
            {
                Key = Guid.Empty.ToString(),
                Name = name,
                View = view,
                Detail = new ViewDetail(),
                ChildView = new ObservableCollection<AliveView>()
            };

            AliveView parentAliveView = null;
            // An unknown parent name puts the node at the root instead of failing.
            if (!string.IsNullOrWhiteSpace(parentName))
                parentAliveView = FindView(parentName);

            if (parentAliveView != null)
            {
                aliveView.Parent = parentAliveView;
                // Both links are set here, since neither one sets the other.
                parentAliveView.ChildView.Add(aliveView);
            }
            else
            {
                ViewInstances.Add(aliveView);
            }

            if (ShowViewEvent != null)
                ShowViewEvent(aliveView);
        }

        /// <summary>
        /// Raises ShowViewEvent with the view of that name; an unknown name raises nothing.
        /// </summary>
        public void ShowView(string viewName)
        {
            AliveView aliveView = FindView(viewName);
            if (aliveView != null && ShowViewEvent != null)
                ShowViewEvent(aliveView);
        }

        public void CloseView(AliveView view)
        {
            if (view != null)
            {
                // A root leaves ViewInstances; any other node leaves its parent's list, which
                // disposes it if it is IDisposable; its own children stay attached to it.
                if (ViewInstances.Contains(view))
                {
                    ViewInstances.Remove(view);
                }
                else
                {
                    if (view.Parent != null)
                        view.Parent.ChildView.Remove(view);
                }

                // Raised even when the view was found in neither list.
                if (CloseViewEvent != null)
                    CloseViewEvent(view);
            }
        }

        public AliveView FindView(string viewName)
        {
            AliveView aliveView = null;
            foreach (var view in ViewInstances)
            {
                aliveView = FindView(view, viewName);
                if (aliveView != null)
                {
                    break;
                }
            }
            return aliveView;
        }

        private AliveView FindView(AliveView view, string viewName)
        {
            // Every node must have a non-null Name; the comparison is ordinal and case-sensitive.
            if (view.Name.Equals(viewName))
                return view;
            if (view.ChildView != null)
            {
                foreach (var aliveView in view.ChildView)
                {
                    AliveView found = FindView(aliveView, viewName);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }
    }
}

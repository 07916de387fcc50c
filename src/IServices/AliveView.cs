/*
 * Describes a tree of live views. Each AliveView node holds a name, a key, the view object, a
 * Detail record of window settings, an observable list of child nodes and a link back to its
 * parent. Every property setter raises a change notification, so bound UI refreshes. Removing a
 * child from the list that the constructor creates disposes that child if it implements
 * IDisposable. ViewDetail carries window state, activity, movability, size, location and resize
 * mode.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Microsoft.Practices.Prism.ViewModel;

namespace DotNet.Common.IServices
{
    /// <summary>
    /// 界面级别对象
    /// </summary>
    public class AliveView : NotificationObject
    {
        private ObservableCollection<AliveView> _childView;

        private ViewDetail _detail;

        private string _key;

        private string _name;

        private AliveView _parent;

        private object _view;

        /// <summary>
        /// Starts with an empty name, no view and an empty child list whose removals are watched.
        /// </summary>
        public AliveView()
        {
            Name = "";
            View = null;
            ChildView = new ObservableCollection<AliveView>();
            // The handler is attached only to the collection created here; a list assigned later
            // through the ChildView setter has no such handler.
            ChildView.CollectionChanged += (s, e) =>
            {
                // Only Remove disposes; Clear raises Reset, and Replace and Move dispose nothing.
                if (e.Action.Equals(NotifyCollectionChangedAction.Remove))
                {
                    foreach (object alv in e.OldItems)
                    {
                        if (alv is IDisposable)
                            (alv as IDisposable).Dispose();
                    }
                }
            };
        }

        /// <summary>
        /// Sets only the back-link; the caller must also add this node to the parent's ChildView.
        /// </summary>
        public AliveView(AliveView parent) : this()
        {
            Parent = parent;
        }

        public AliveView Parent
        {
            get { return _parent; }
            set
            {
                _parent = value;
                RaisePropertyChanged("Parent");
            }
        }

        /// <summary>
        /// 界面名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                RaisePropertyChanged("Name");
            }
        }

        /// <summary>
        /// Holds any object the caller registers; no type is required.
        /// </summary>
        public object View
        {
            get { return _view; }
            set
            {
                _view = value;
                RaisePropertyChanged("View");
            }
        }

        public ObservableCollection<AliveView> ChildView
        {
            get { return _childView; }
            set
            {
                _childView = value;
                RaisePropertyChanged("ChildView");
            }
        }

        public string Key
        {
            get { return _key; }
            set
            {
                _key = value;
                RaisePropertyChanged("Key");
            }
        }

        public ViewDetail Detail
        {
            get { return _detail; }
            set
            {
                _detail = value;
                RaisePropertyChanged("Detail");
            }
        }
    }

    /// <summary>
    /// 界面详情
    /// </summary>
    public class ViewDetail: NotificationObject
    {
        /// <summary>
        /// Defaults: movable, active, resizable and in the Normal window state.
        /// </summary>
        private bool _canMove = true;
        private bool _isActive=true;
        private System.Windows.ResizeMode _resizeMode = System.Windows.ResizeMode.CanResize;
        private System.Windows.WindowState _viewState = System.Windows.WindowState.Normal;

        public System.Windows.WindowState ViewState
        {
            get { return _viewState; }
            set { _viewState = value; RaisePropertyChanged("ViewState"); }
        }

        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; RaisePropertyChanged("IsActive"); }
        }

        public bool CanMove
        {
            get { return _canMove; }
            set { _canMove = value; RaisePropertyChanged("CanMove"); }
        }

        /// <summary>
        /// Size and Location stay zero-valued structs until they are set.
        /// </summary>
        private System.Windows.Size _size;
        public System.Windows.Size Size
        {
            get { return _size; }
            set { _size = value; RaisePropertyChanged("Size"); }
        }

        private System.Windows.Point _location;
        public System.Windows.Point Location
        {
            get { return _location; }
            set { _location = value; RaisePropertyChanged("Location"); }
        }

        public System.Windows.ResizeMode ResizeMode
        {
            get { return _resizeMode; }
            set { _resizeMode = value; RaisePropertyChanged("ResizeMode"); }
        }
    }
}

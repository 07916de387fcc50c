/*
 * Registry of live views and windows: views are added by name with an optional parent name, looked
 * up by name, and shown or closed, and the show and close events carry the affected AliveView.
 * Windows are looked up by an integer key.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DotNet.Common.IServices
{
    public interface IViewAliveService
    {
        ObservableCollection<AliveView> ViewInstances { get; set; }

        List<IWindow> AliveWindowList { get; set; }

        event ShowViewEventHandler ShowViewEvent;

        event CloseViewEventHandler CloseViewEvent;

        IWindow FindAliveWindow(int key);

        bool HasView(string name);

        /// <summary>
        /// parentName defaults to an empty string, not null.
        /// </summary>
        void AddToAliveList(string name, object view, string parentName = "");

        void ShowView(string viewName);

        void CloseView(AliveView view);

        AliveView FindView(string viewName);
    }

    public delegate void ShowViewEventHandler(AliveView view);

    public delegate void CloseViewEventHandler(AliveView view);
}

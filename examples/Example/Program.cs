/*
 * Builds a WPF window that demonstrates the library: window-control buttons, two checkboxes linked
 * through a converter, and one button per service call, then runs the application. Main does all
 * the wiring before Run. AddButton appends each button to the shared static panel, so buttons
 * appear in the order they are added. Notification callbacks go through ShowResult, which reports
 * each result with another alert. Popup views come from CreateView; each gets its own new
 * DataContext except the SinglePopup view, which uses the shared one.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using DotNet.Common.Controls.FunctionButtons;
using DotNet.Common.Converters;
using DotNet.Common.Enums;
using DotNet.Common.IServices;
using DotNet.Common.Services;
using DotNet.Common.Services.Notify;
using Microsoft.Practices.Prism.Regions;

namespace Example
{
    /// <summary>
    /// Does a host application's part: a main window with a button for each job of the library.
    /// </summary>
    public static class Program
    {
        private static readonly INotifyService notifyService = new NotifyService();

        /// <summary>
        /// Handed in as a Prism shell would; PopupService's extension methods hang on it.
        /// </summary>
        private static readonly IRegionManager regionManager = new RegionManager();

        /// <summary>
        /// Every SinglePopup view shares this DataContext, so they share one window.
        /// </summary>
        private static readonly object singlePopupData = new object();

        /// <summary>
        /// The window's content; AddButton also writes to it, so it must exist before Main runs.
        /// </summary>
        private static readonly StackPanel panel = new StackPanel { Margin = new Thickness(10) };

        /// <summary>
        /// WPF windows and controls need a single-threaded apartment thread.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            var application = new Application();
            var window = new Window { Title = "DotNet.Common", Content = panel, SizeToContent = SizeToContent.WidthAndHeight };
            // Both services get the window as root owner before Run, so it is already set when any
            // click handler can fire.
            notifyService.SetRootOwner(window);
            PopupService.SetRootOwner(window);

            var functionButtons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            functionButtons.Children.Add(new MinimizeButton());
            functionButtons.Children.Add(new MaximizeButton());
            functionButtons.Children.Add(new RestoreButton());
            panel.Children.Add(functionButtons);

            var checkBox = new CheckBox { Content = "Checked" };
            var inverseCheckBox = new CheckBox { Content = "Inverse" };
            // The TwoWay binding sends changes in either direction through BoolInverseConverter,
            // so toggling either box updates the other.
            inverseCheckBox.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsChecked") { Source = checkBox, Mode = BindingMode.TwoWay, Converter = new BoolInverseConverter() });
            panel.Children.Add(checkBox);
            panel.Children.Add(inverseCheckBox);

            AddButton("Alert", () => notifyService.Alert("Alert"));
            AddButton("Error", () => notifyService.Error("Error", new InvalidOperationException("Error")));
            AddButton("Confirm", () => notifyService.Confirm("Confirm?", ShowResult));
            AddButton("ConfirmDelete", () => notifyService.ConfirmDelete("Delete?", ShowResult));
            AddButton("Warning", () => notifyService.Warning("Warning", ShowResult));
            AddButton("CreateDialogPopupWindow", () => notifyService.CreateDialogPopupWindow("Dialog", ShowResult, "Dialog", NotifyType.OkModify, NotifyIcon.Confirm).ShowDialog());
            AddButton("CreateCountdownDialogWindow", () => notifyService.CreateCountdownDialogWindow("Countdown", ShowResult, "Countdown", NotifyType.OK, NotifyIcon.Alert, 5).Show());
            // The lambda passed after the number 5 shows an alert of its own rather than going
            // through ShowResult.
            AddButton("Notify", () => notifyService.Notify("Notify", 5, () => notifyService.Alert("Notify clicked")));
            AddButton("SaveFileForUser", SaveFile);
            // A fresh object per click gives each Popup view its own DataContext key, unlike the
            // shared one used for SinglePopup.
            AddButton("Popup", () => regionManager.Popup(CreateView("Popup", new object())));
            AddButton("PopupDialog", () => regionManager.PopupDialog(CreateView("PopupDialog", new object())));
            AddButton("SinglePopup", () => regionManager.SinglePopup(CreateView("SinglePopup", singlePopupData)));
            AddButton("ClosePopup", () => regionManager.ClosePopup());
            AddButton("ViewAliveService", ShowAliveViews);

            application.Run(window);
        }

        private static void AddButton(string content, Action click)
        {
            var button = new Button { Content = content, Margin = new Thickness(0, 5, 0, 0) };
            // The handler ignores sender and arguments and calls the captured action.
            button.Click += (s, e) => click();
            panel.Children.Add(button);
        }

        private static void ShowResult(NotifyResult notifyResult)
        {
            notifyService.Alert("NotifyResult: " + notifyResult);
        }

        /// <summary>
        /// A view with a Title for its popup window and a DataContext for its key.
        /// </summary>
        private static Page CreateView(string title, object dataContext)
        {
            // The title is used twice: as the Page Title for the popup window and as the visible
            // text.
            return new Page { Title = title, DataContext = dataContext, Content = new TextBlock { Text = title, Margin = new Thickness(40) } };
        }

        private static void SaveFile()
        {
            // The file name is fixed, so each click overwrites the same temp file before offering
            // it to the user.
            string sourcePath = Path.Combine(Path.GetTempPath(), "DotNet.Common.Example.txt");
            File.WriteAllText(sourcePath, "Written by the DotNet.Common example.");
            bool saved = notifyService.SaveFileForUser("Save a copy", "Example", "txt", sourcePath, "Text|*.txt");
            // The returned flag is shown whether it is true or false.
            notifyService.Alert("SaveFileForUser: " + saved);
        }

        private static void ShowAliveViews()
        {
            // A new service on each click means the list starts empty, so adding Parent and Child
            // again does not repeat names from earlier clicks.
            var viewAliveService = new ViewAliveService();
            viewAliveService.AddToAliveList("Parent", CreateView("Parent", new object()));
            // Parent is added first, so the name passed as the third argument is already in the
            // list.
            viewAliveService.AddToAliveList("Child", CreateView("Child", new object()), "Parent");
            // The handler is subscribed before ShowView, so any ShowViewEvent raised by that call
            // reaches the alert.
            viewAliveService.ShowViewEvent += view => notifyService.Alert("ShowViewEvent: " + view.Name);
            viewAliveService.ShowView("Child");
            viewAliveService.CloseView(viewAliveService.FindView("Child"));
        }
    }
}

/*
 * Code-behind for a message-box body. Assigning ShowButtonType shows the buttons that type calls
 * for and collapses the rest; assigning ShowIconType shows the matching icon image and hides the
 * others. The creating code passes the message in as DataContext. Each button click raises
 * MessageBoxClick with the matching NotifyResult, and closing the host window is left to the
 * subscriber.
 */
using DotNet.Common.Enums;
using DotNet.Common.IServices;
using Microsoft.Practices.Prism.Regions;
using System.Windows.Controls;

namespace DotNet.Common.Services.Notify
{
    /// <summary>
    /// MessageBoxContent.xaml 的交互逻辑
    /// </summary>
    public partial class MessageBoxContent : UserControl
    {
        private NotifyType _showButtonType;

        private NotifyIcon _showIconType;

        public MessageBoxContent()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Visibility is refreshed only in the setters, so the buttons follow the type last
        /// assigned; until then the markup's own visibility holds.
        /// </summary>
        public NotifyType ShowButtonType
        {
            get { return _showButtonType; }
            set
            {
                _showButtonType = value;
                RefreshBtnStatus(value);
            }
        }

        public NotifyIcon ShowIconType
        {
            get { return _showIconType; }
            set
            {
                _showIconType = value;
                RefreshIconStatus(value);
            }
        }

        public event MessageBoxClickEvent MessageBoxClick;

        /// <summary>
        /// Buttons by type: YesNo shows Yes and No, YesNoCancel adds Cancel, OK shows only OK,
        /// OKCancel shows OK and Cancel, and OkModify shows OK and Modify; any other value shows no
        /// buttons.
        /// </summary>
        private void RefreshBtnStatus(NotifyType notifyType)
        {
            BtnYes.Visibility = HasYesBtn(notifyType) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            BtnNo.Visibility = HasNoBtn(notifyType) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            BtnOK.Visibility = HasOKBtn(notifyType) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            BtnCancel.Visibility = HasCancelBtn(notifyType) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            BtnModify.Visibility = HasModifyBtn(notifyType) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// At most one icon is visible; a value other than these four hides all of them.
        /// </summary>
        private void RefreshIconStatus(NotifyIcon notifyIcon)
        {
            ImageAlert.Visibility = notifyIcon.Equals(NotifyIcon.Alert) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            ImageConfirm.Visibility = notifyIcon.Equals(NotifyIcon.Confirm) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            ImageDelete.Visibility = notifyIcon.Equals(NotifyIcon.Delete) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            ImageError.Visibility = notifyIcon.Equals(NotifyIcon.Error) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        }

        private bool HasYesBtn(NotifyType notifyType)
        {
            // Yes and No share the same condition, so they always appear together.
            return notifyType.Equals(NotifyType.YesNo) || notifyType.Equals(NotifyType.YesNoCancel);
        }

        private bool HasNoBtn(NotifyType notifyType)
        {
            return notifyType.Equals(NotifyType.YesNo) || notifyType.Equals(NotifyType.YesNoCancel);
        }

        private bool HasOKBtn(NotifyType notifyType)
        {
            return notifyType.Equals(NotifyType.OK) || notifyType.Equals(NotifyType.OKCancel) || notifyType.Equals(NotifyType.OkModify);
        }

        private bool HasCancelBtn(NotifyType notifyType)
        {
            return notifyType.Equals(NotifyType.OKCancel) || notifyType.Equals(NotifyType.YesNoCancel);
        }

        private bool HasModifyBtn(NotifyType notifyType)
        {
            return notifyType.Equals(NotifyType.OkModify);
        }


        /// <summary>
        /// With no subscriber a click does nothing, and the window stays open.
        /// </summary>
        private void RaiseMsgBoxClick(NotifyResult notifyResult)
        {
            if (MessageBoxClick != null)
                MessageBoxClick(this, notifyResult);
        }

        #region Event

        private void BtnYes_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            RaiseMsgBoxClick(NotifyResult.Yes);
        }

        private void BtnNo_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            RaiseMsgBoxClick(NotifyResult.No);
        }

        private void BtnOK_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            RaiseMsgBoxClick(NotifyResult.OK);
        }

        private void BtnCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            RaiseMsgBoxClick(NotifyResult.Cancel);
        }

        private void BtnModify_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            RaiseMsgBoxClick(NotifyResult.Modify);
        }
        #endregion
    }
}

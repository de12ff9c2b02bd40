/*
 * Base window with a drag helper and a depth-first visual-tree search for the first child of a
 * ContentPresenter.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace MailChat
{
    /// <summary>
    /// 窗口基类
    /// </summary>
    public class WindowMC : Window
    {
        /// <summary>
        /// 拖动窗口
        /// </summary>
        public void MoveWindow()
        {
            // DragMove needs the left mouse button held down, so call this from a mouse-down
            // handler.
            DragMove();
        }

        /// <summary>
        /// The root element of the data template shown inside an item container.
        /// </summary>
        public T FindTemplate<T>(FrameworkElement element) where T : FrameworkElement
        {
            // A presenter's first child ends this branch: if it is not a T, null comes back and
            // nothing beneath it is searched.
            if (element is ContentPresenter && VisualTreeHelper.GetChildrenCount(element) > 0)
                return VisualTreeHelper.GetChild(element, 0) as T;
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                FrameworkElement child = VisualTreeHelper.GetChild(element, i) as FrameworkElement;
                T found = child == null ? null : FindTemplate<T>(child);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}

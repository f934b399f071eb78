/*
 * HeaderedContentControl with its own default style and automation peer, kept out of the tab order
 * and out of focus.
 */
using System.Windows;
using System.Windows.Automation.Peers;

namespace Surpass.Common.Wpf.Controls;

public class HeaderedRow : System.Windows.Controls.HeaderedContentControl
{
    static HeaderedRow()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(HeaderedRow), new FrameworkPropertyMetadata(typeof(HeaderedRow)));
        // Neither a tab stop nor focusable, so keyboard focus moves through to the row's content
        // instead.
        IsTabStopProperty.OverrideMetadata(typeof(HeaderedRow), new FrameworkPropertyMetadata(false));
        FocusableProperty.OverrideMetadata(typeof(HeaderedRow), new FrameworkPropertyMetadata(false));
    }

    protected override AutomationPeer OnCreateAutomationPeer()
    {
        return new HeaderedRowAutomationPeer(this);
    }
}

/*
 * Automation peer for HeaderedRow with the default FrameworkElementAutomationPeer behaviour.
 */
using System.Windows;
using System.Windows.Automation.Peers;

namespace Surpass.Common.Wpf.Controls;

public class HeaderedRowAutomationPeer : FrameworkElementAutomationPeer
{
    public HeaderedRowAutomationPeer(HeaderedRow owner) : base(owner)
    {
    }
}

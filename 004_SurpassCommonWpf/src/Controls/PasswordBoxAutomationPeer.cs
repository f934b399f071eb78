/*
 * Automation peer built on a framework PasswordBox but reporting the AutomationId that is set on
 * the separate passwordBox argument, so UI automation sees that element's id.
 */
using System.Windows.Automation;
using System.Windows.Automation.Peers;

namespace Surpass.Common.Wpf.Controls;

public class PasswordBoxAutomationPeer : System.Windows.Automation.Peers.PasswordBoxAutomationPeer
{
    private readonly PasswordBox _peerOwner;

    public PasswordBoxAutomationPeer(PasswordBox passwordBox, System.Windows.Controls.PasswordBox basePasswordBox) : base(basePasswordBox)
    {
        _peerOwner = passwordBox;
    }

    protected override string GetAutomationIdCore()
    {
        return AutomationProperties.GetAutomationId(_peerOwner);
    }
}

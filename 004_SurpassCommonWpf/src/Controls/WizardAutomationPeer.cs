/*
 * Builds the UI Automation children for a Wizard: the tab control's own children come first, then
 * a button peer for each of the wizard's four navigation buttons that is not null.
 */
using System.Collections.Generic;
using System.Windows.Automation.Peers;
using System.Windows.Controls;

namespace Surpass.Common.Wpf.Controls;

public class WizardAutomationPeer : TabControlAutomationPeer
{
    public WizardAutomationPeer(Wizard owner)
        : base(owner)
    {
    }

    protected override List<AutomationPeer> GetChildrenCore()
    {
        Wizard wizard = (Wizard)base.Owner;
        // The base may return null, so start from an empty list so the button peers are still
        // reported.
        List<AutomationPeer> core = base.GetChildrenCore() ?? new List<AutomationPeer>();

        AddIfNotNull(core, wizard.PART_StepBackButton);
        AddIfNotNull(core, wizard.PART_StepNextButton);
        AddIfNotNull(core, wizard.PART_CancelButton);
        AddIfNotNull(core, wizard.PART_CompleteButton);

        return core;
    }

    private static void AddIfNotNull(List<AutomationPeer> core, Button button)
    {
        if (button is not null)
            core.Add(new ButtonAutomationPeer(button));
    }
}

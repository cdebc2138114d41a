/*
 * Builds a FormPolicy and checks that the designer code subscribes every handler in c_handlers to
 * some event of the form or of a component held in one of its fields. It also checks that any
 * control with a DragDrop handler has AllowDrop set. Handler names are collected by walking the
 * private linked list behind Component.Events. The field helper resolves that list's field names
 * on both .NET Framework and Mono.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Reconciler;
using Xunit;

public class FormPolicyDesignerTests
{
    /// <summary>
    /// Designer-generated control fields are private, so non-public members must be included.
    /// </summary>
    const BindingFlags c_inst = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    // The FormPolicy handlers of its partial files that have a control to go on
    // (txtSearch_DragEnter and toolAnalyzeLogFile_Click have none).
    static readonly string[] c_handlers = {
        "FormPolicy_Activated", "FormPolicy_Load", "FormPolicy_Shown", "FormPolicy_FormClosing", "FormPolicy_FormClosed",
        "dataGridDeplApplications_CellValueChanged", "treeView1_ItemDrag", "treeView1_DragDrop", "standard_DragEnter",
        "dataGridHosts_DragDrop", "menuRemoveSurplus_Click", "menuRemoveAllMissing_Click", "treeMultiple_DoubleClick",
        "tabControl2_Selected", "toolPurgeCommands_Click", "toolModePolicy_Click", "toolModeManual_Click", "toolModeLog_Click",
        "treeView1_MouseUp", "menuDelete_Click", "menuAssocToAppl_Click", "toolAssociateAll_Click", "menuFind_Click",
        "menuDeselect_Click", "toolResolveSome_Click", "tabControlAny_DragDrop", "tabControlAny_DragEnter",
        "tabControlAny_MouseDown", "tabControlAny_MouseMove", "tabControlAny_MouseUp", "menuInvert_Click",
        "buttonRefreshMulti_Click", "treeMultiple_AfterSelect", "menuMode_Click", "menuFilter_Click",
        "toolResolveDeleted_Click", "toolResolveCandidates_Click", "toolDiscardQueued_Click", "toolReportInd_Click",
        "menuCollapseAll3_Click", "menuExpandAll3_Click", "buttonRefreshHosts_Click", "buttonRefreshDeplApps_Click",
        "propertyGridAny_CellClick", "dataGridDeplApplications_DragDrop", "toolAutoResolved_Click",
        "toolExecuteSelected_Click", "toolExecuteAutoResolved_Click", "gridNewOrDeleted_CellDoubleClick",
        "aConflateGrid_DragEnter", "aConflateGrid_DragDrop", "menuMute_CheckedChanged", "toolResolve_Click",
        "dataGridAny_Sorted", "labelDisabled_Click", "labelShowSpecConsumers_Click", "labelShowSpecEndpoints_Click",
        "labelMute_Click", "tabControl2_MouseDoubleClick", "treeMultiple_MouseUp", "menuAddSurplus_Click", "toolSave_Click" };

    [Fact]
    public void FormPolicy_DesignerWiresEveryHandlerAndDropTargetsAcceptDrops()
    {
        using (FormPolicy form = new FormPolicy())
        {
            HashSet<string> wired = new HashSet<string>();
            // The form itself is added to the components so that its own events, such as Load and
            // Shown, are searched too.
            List<Component> comps = typeof(FormPolicy).GetFields(c_inst).Select(f => f.GetValue(form) as Component)
                                        .Where(c => c != null).Concat(new[] { form }).ToList();
            foreach (Component c in comps)
            {
                List<string> names = handlerNames(c);
                // A handler counts as wired once any component subscribes it, so a handler shared
                // by several controls needs only one.
                wired.UnionWith(names);
                // A control with a DragDrop handler must accept drops, or the handler never runs.
                if (c is Control ctl && names.Any(n => n.EndsWith("_DragDrop")))
                    Assert.True(ctl.AllowDrop, ctl.Name + " has a DragDrop handler but AllowDrop is false");
            }
            // Each missing handler is reported by name in the failure message.
            foreach (string h in c_handlers) Assert.True(wired.Contains(h), h + " is not wired");
        }
    }

    /// <summary>
    /// Events is a protected property of Component, so it is read through reflection. The method
    /// returns the method name of every subscriber on every event of the component, with duplicates
    /// kept.
    /// </summary>
    static List<string> handlerNames(Component c)
    {
        List<string> names = new List<string>();
        EventHandlerList list = (EventHandlerList)typeof(Component).GetProperty("Events", c_inst).GetValue(c);
        // head is the first entry of the list, and it stays null when nothing was ever subscribed.
        object entry = field(typeof(EventHandlerList), "head").GetValue(list);
        while (entry != null)
        {
            // A multicast delegate is split into its invocation list, giving one name per
            // subscriber.
            Delegate d = (Delegate)field(entry.GetType(), "handler").GetValue(entry);
            if (d != null) names.AddRange(d.GetInvocationList().Select(x => x.Method.Name));
            // next links the entries, and the walk ends at the null after the last one.
            entry = field(entry.GetType(), "next").GetValue(entry);
        }
        return names;
    }

    // .NET Framework names the list fields head/handler/next, Mono _head/_handler/_next.
    static FieldInfo field(Type t, string name) => t.GetField(name, c_inst) ?? t.GetField("_" + name, c_inst);
}

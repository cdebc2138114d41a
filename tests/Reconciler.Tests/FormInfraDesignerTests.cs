using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Reconciler;
using Xunit;

public class FormInfraDesignerTests
{
    const BindingFlags c_inst = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    // Event-shaped FormInfra methods the designer leaves alone: no control exists for them
    // (an old copy, and three clipboard handlers), or the form's code hooks them at run time
    // (FsB.UpdateContextMenusNew, CopySoaScapeMenuItems, contextMenuHostGrid_Opening).
    static readonly string[] c_notInDesigner = {
        "treeIntermediaries_DragDropOLD", "menuItemCopy_Click", "toolCopy_Click", "menuHostsClipboard_Click",
        "menuFind_Click", "menuDeselect_Click", "menuSoaScape_Click", "anAddressMenuItem_Click" };

    [Fact]
    public void FormInfra_DesignerWiresEveryHandlerAndPlacesTheTabsAsTheDefaultArrangement()
    {
        using (FormInfra form = new FormInfra())
        {
            HashSet<string> wired = new HashSet<string>();
            foreach (Component c in typeof(FormInfra).GetFields(c_inst).Select(f => f.GetValue(form) as Component)
                                        .Where(c => c != null).Concat(new[] { form }))
            {
                List<string> names = handlerNames(c);
                wired.UnionWith(names);
                // A control with a DragDrop handler must accept drops, or the handler never runs.
                if (c is Control ctl && names.Any(n => n.EndsWith("_DragDrop")))
                    Assert.True(ctl.AllowDrop, ctl.Name + " has a DragDrop handler but AllowDrop is false");
            }
            IEnumerable<string> handlers = typeof(FormInfra).GetMethods(c_inst | BindingFlags.DeclaredOnly)
                .Where(m => m.GetParameters().Length == 2 && m.GetParameters()[0].ParameterType == typeof(object)
                            && typeof(EventArgs).IsAssignableFrom(m.GetParameters()[1].ParameterType))
                .Select(m => m.Name).Except(c_notInDesigner);
            foreach (string h in handlers) Assert.True(wired.Contains(h), h + " is not wired");

            // The "default" tab arrangement of reArangeTabs; the delayed redisplays cast each page's parent to TabControl.
            Assert.Equal(new[] { "tabIntermediaries", "tabHostingEnvs", "tabHosts", "tabAppls" }, pages(form, "tabControlLeft"));
            Assert.Equal(new[] { "tabAddresses", "tabRanges", "tabKeys", "tabEndpoints" }, pages(form, "tabControlRightUp"));
        }
    }

    static string[] pages(FormInfra form, string tabControl) =>
        ((TabControl)typeof(FormInfra).GetField(tabControl, c_inst).GetValue(form)).TabPages.Cast<TabPage>().Select(p => p.Name).ToArray();

    static List<string> handlerNames(Component c)
    {
        List<string> names = new List<string>();
        EventHandlerList list = (EventHandlerList)typeof(Component).GetProperty("Events", c_inst).GetValue(c);
        object entry = field(typeof(EventHandlerList), "head").GetValue(list);
        while (entry != null)
        {
            Delegate d = (Delegate)field(entry.GetType(), "handler").GetValue(entry);
            if (d != null) names.AddRange(d.GetInvocationList().Select(x => x.Method.Name));
            entry = field(entry.GetType(), "next").GetValue(entry);
        }
        return names;
    }

    // .NET Framework names the list fields head/handler/next, Mono _head/_handler/_next.
    static FieldInfo field(Type t, string name) => t.GetField(name, c_inst) ?? t.GetField("_" + name, c_inst);
}

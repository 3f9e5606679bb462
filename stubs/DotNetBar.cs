// Stand-in for DevComponents DotNetBar, a third-party WinForms control suite that no registry serves.
// Only the types and members that MainFrm uses, as plain WinForms controls: MetroShell is a tab strip
// whose tabs show their panels, ButtonItem opens its SubItems as a menu, and IntegerInput is an int
// up/down box kept within MinValue..MaxValue.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eStyle { Metro }
    public enum eCornerType { Square }
    public enum eDotNetBarStyle { Metro }
    public enum eButtonColor { Flat }
    public enum eShortcut { F2 }
    public enum eItemAlignment { Near, Far }

    /// <summary>The style objects the designer sets; they only keep their values.</summary>
    public class ElementStyle
    {
        public eCornerType CornerType { get; set; }
        public string Class { get; set; }
    }

    public class ButtonFreeText
    {
        public eShortcut Shortcut { get; set; }
    }

    public class StyleManager : Component
    {
        /// <summary>
        /// In this stub StyleManager only keeps ManagerStyle and MetroColorParameters, whereas
        /// DotNetBar's StyleManager applies them to the application's controls; here appearance
        /// does not change.
        /// </summary>
        public StyleManager(IContainer container) { container.Add(this); }
        public eStyle ManagerStyle { get; set; }
        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }

    public class SubItemsCollection : List<BaseItem>
    {
    }

    /// <summary>An item of the shell's strip; the ToolStripItem that shows it follows its Text and Enabled.</summary>
    public class BaseItem : Component
    {
        private string text;
        private bool enabled = true;
        internal ToolStripItem View;

        public string Name { get; set; }
        public SubItemsCollection SubItems { get; } = new SubItemsCollection();
        public event EventHandler Click;

        public string Text
        {
            get { return text; }
            set { text = value; if (View != null) View.Text = value; }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; if (View != null) View.Enabled = value; }
        }

        internal void RaiseClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ButtonItem : BaseItem
    {
    }

    public class LabelItem : BaseItem
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public eItemAlignment ItemAlignment { get; set; }
    }

    /// <summary>
    /// ColorTable and Style are only stored here, whereas DotNetBar's ButtonX paints itself from
    /// them; this stub draws a plain Button.
    /// </summary>
    public class ButtonX : Button
    {
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public Color TextColor { get { return ForeColor; } set { ForeColor = value; } }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class CheckBoxX : CheckBox
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    public class MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor)
        {
            CanvasColor = canvasColor;
            BaseColor = baseColor;
        }
        public Color CanvasColor { get; }
        public Color BaseColor { get; }
    }
}

namespace DevComponents.DotNetBar.Metro
{
    /// <summary>
    /// An empty Form in this stub, whereas DotNetBar's MetroAppForm draws its own Metro-styled
    /// frame.
    /// </summary>
    public class MetroAppForm : Form
    {
    }

    public class MetroTabItem : BaseItem
    {
        public bool Checked { get; set; }
        public MetroTabPanel Panel { get; set; }
    }

    public class MetroTabPanel : Panel
    {
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
    }

    public class MetroShellSystemText
    {
        public string MaximizeRibbonText { get; set; }
        public string MinimizeRibbonText { get; set; }
        public string QatAddItemText { get; set; }
        public string QatCustomizeMenuLabel { get; set; }
        public string QatCustomizeText { get; set; }
        public string QatDialogAddButton { get; set; }
        public string QatDialogCancelButton { get; set; }
        public string QatDialogCaption { get; set; }
        public string QatDialogCategoriesLabel { get; set; }
        public string QatDialogOkButton { get; set; }
        public string QatDialogPlacementCheckbox { get; set; }
        public string QatDialogRemoveButton { get; set; }
        public string QatPlaceAboveRibbonText { get; set; }
        public string QatPlaceBelowRibbonText { get; set; }
        public string QatRemoveItemText { get; set; }
    }

    /// <summary>
    /// A tab strip: each MetroTabItem in Items is a tab, and the Checked one's Panel is shown and
    /// enabled; a ButtonItem with SubItems is a menu; HelpButtonText and QuickToolbarItems show their
    /// text on the right.
    /// </summary>
    public class MetroShell : ContainerControl
    {
        private readonly ToolStrip strip = new ToolStrip();
        private readonly ToolStripLabel helpLabel = new ToolStripLabel();

        public MetroShell()
        {
            strip.Dock = DockStyle.Top;
            strip.GripStyle = ToolStripGripStyle.Hidden;
            helpLabel.Alignment = ToolStripItemAlignment.Right;
            Controls.Add(strip);
        }

        public SubItemsCollection Items { get; } = new SubItemsCollection();
        public SubItemsCollection QuickToolbarItems { get; } = new SubItemsCollection();
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public MetroShellSystemText SystemText { get; } = new MetroShellSystemText();
        /// <summary>
        /// CaptionVisible, KeyTipsFont, SettingsButtonVisible and ShowIcon are stored but have no
        /// effect in this stub, unlike in DotNetBar's MetroShell.
        /// </summary>
        public bool CaptionVisible { get; set; }
        public Font KeyTipsFont { get; set; }
        public bool SettingsButtonVisible { get; set; }
        public bool ShowIcon { get; set; }
        public Font TabStripFont { get { return strip.Font; } set { strip.Font = value; } }
        public event EventHandler SelectedTabChanged;

        public string HelpButtonText
        {
            get { return helpLabel.Text; }
            set { helpLabel.Text = value; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // The strip docks first, so the panels fill the space below it.
            Controls.SetChildIndex(strip, Controls.Count - 1);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // This stub builds the strip from Items and QuickToolbarItems only when the handle is
            // created, so items added afterwards never appear, whereas DotNetBar's collections
            // update the shell.
            strip.Items.Clear();
            foreach (BaseItem item in Items)
            {
                ToolStripItem view;
                if (item is MetroTabItem)
                {
                    MetroTabItem tab = (MetroTabItem)item;
                    view = new ToolStripButton(tab.Text);
                    view.Click += delegate { Select(tab); tab.RaiseClick(); };
                }
                else
                {
                    ToolStripDropDownButton menu = new ToolStripDropDownButton(item.Text);
                    foreach (BaseItem sub in item.SubItems)
                    {
                        sub.View = menu.DropDownItems.Add(sub.Text, null, delegate { sub.RaiseClick(); });
                        sub.View.Enabled = sub.Enabled;
                    }
                    view = menu;
                }
                item.View = view;
                view.Enabled = item.Enabled;
                strip.Items.Add(view);
            }
            strip.Items.Add(helpLabel);
            foreach (BaseItem item in QuickToolbarItems)
            {
                // Quick-toolbar items show only their Text here; this stub ignores a LabelItem's
                // BackColor, ForeColor and ItemAlignment, which DotNetBar uses when drawing.
                item.View = new ToolStripLabel(item.Text) { Alignment = ToolStripItemAlignment.Right };
                strip.Items.Add(item.View);
            }
            ShowTab(Items.OfType<MetroTabItem>().FirstOrDefault(t => t.Checked));
        }

        private void Select(MetroTabItem tab)
        {
            if (tab.Checked)
            {
                return;
            }
            ShowTab(tab);
            SelectedTabChanged?.Invoke(this, EventArgs.Empty);
        }

        private void ShowTab(MetroTabItem selected)
        {
            foreach (MetroTabItem tab in Items.OfType<MetroTabItem>())
            {
                tab.Checked = tab == selected;
                ((ToolStripButton)tab.View).Checked = tab.Checked;
                if (tab.Panel != null)
                {
                    tab.Panel.Visible = tab.Checked;
                    tab.Panel.Enabled = tab.Checked;
                }
            }
        }
    }
}

namespace DevComponents.Editors
{
    /// <summary>An int up/down box whose Value is kept within MinValue..MaxValue.</summary>
    public class IntegerInput : NumericUpDown
    {
        public IntegerInput()
        {
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
            base.Value = 0;
        }

        public DotNetBar.ElementStyle BackgroundStyle { get; } = new DotNetBar.ElementStyle();
        public DotNetBar.ButtonFreeText ButtonFreeText { get; } = new DotNetBar.ButtonFreeText();
        public bool ShowUpDown { get; set; }
        public int MinValue { get { return (int)Minimum; } set { Minimum = value; } }
        public int MaxValue { get { return (int)Maximum; } set { Maximum = value; } }

        public new int Value
        {
            get { return (int)base.Value; }
            set { base.Value = Math.Min(Math.Max(value, MinValue), MaxValue); }
        }
    }
}

// Stand-in for the host framework's search-condition panel (Selneza.Asp.Windows.OneControls.OneGrids
// and .Events): OneGrid stacks OneGridItem rows of condition controls, moves the focus between the
// conditions on Enter/Tab/arrows (raising BeforeItemFocusChange first), raises UserEnter when the
// focus enters it, and keeps its relation to the data grids.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using Selneza.Asp.Windows.OneControls.OneGrids.Events;

namespace Selneza.Asp.Windows.OneControls.OneGrids.Events
{
    public enum KeyDirectionEnums
    {
        Enter,
        Tab,
        Forward,
        Backward,
        Down,
        Up,
    }

    /// <summary>The focus is about to leave a condition control; Cancel keeps it there.</summary>
    public class ItemFocusEventArgs : EventArgs
    {
        public ItemFocusEventArgs(KeyDirectionEnums keyDirection, System.Windows.Forms.Control control)
        {
            this.KeyDirection = keyDirection;
            this.Control = control;
        }

        public KeyDirectionEnums KeyDirection { get; private set; }

        /// <summary>The condition control that has the focus.</summary>
        public System.Windows.Forms.Control Control { get; private set; }

        public bool Cancel { get; set; }
    }

    public delegate void ItemFocusEventHandler(object sender, ItemFocusEventArgs e);

    /// <summary>The focus enters the condition panel; Cancel sends it on.</summary>
    public class UserEnterEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }

    public delegate void UserEnterEventHandler(object sender, UserEnterEventArgs e);
}

namespace Selneza.Asp.Windows.OneControls.OneGrids
{
    public enum ItemSizeMode
    {
        Default,
        LabelFieldField,
        Column1ItemControlAutoSize,
        WrapContents,
        DesignedSize,
    }

    [Flags]
    public enum SizeMode
    {
        Default = 0,
        FieldField = 1,
        ItemAnchor = 2,
        ItemResizable = 4,
        ItemSelectable = 8,
        TopFixedSize = 16,
        DesignedSize = 32,
    }

    public enum RelationOption
    {
        /// <summary>The first grid's row drives what the others show (the page does the loading).</summary>
        Parent2Child,

        /// <summary>The grids are laid out below the condition panel.</summary>
        VertDependent,
    }

    /// <summary>One row of condition controls, placed where the designer put them.</summary>
    public class OneGridItem : Panel
    {
        public ItemSizeMode ItemSizeMode { get; set; }

        public SizeMode SizeMode { get; set; }
    }

    public class OneGridItemCollection : Collection<OneGridItem>
    {
        private readonly OneGrid owner;

        internal OneGridItemCollection(OneGrid owner)
        {
            this.owner = owner;
        }

        public void AddRange(OneGridItem[] items)
        {
            foreach (OneGridItem item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, OneGridItem item)
        {
            base.InsertItem(index, item);
            owner.Controls.Add(item);
            item.ControlAdded += delegate { owner.ItemContentChanged(); };
            item.ControlRemoved += delegate { owner.ItemContentChanged(); };
        }
    }

    /// <summary>The search-condition panel.</summary>
    public class OneGrid : Panel
    {
        private readonly OneGridItemCollection items;
        private readonly List<FlexGrid> dependents = new List<FlexGrid>();
        private bool customLayoutDone;

        public OneGrid()
        {
            items = new OneGridItemCollection(this);
        }

        public event ItemFocusEventHandler BeforeItemFocusChange;

        public event UserEnterEventHandler UserEnter;

        public OneGridItemCollection ItemCollection
        {
            get { return items; }
        }

        public string UniqueID { get; set; }

        public RelationOption RelationOption { get; private set; }

        /// <summary>The grids related to this panel.</summary>
        public FlexGrid[] RelationGrids { get; private set; }

        public bool UseCustomLayout { get; set; }

        public System.Windows.Forms.Control CustomLayoutSiblingControl { get; set; }

        public bool CustomLayoutControlSizePreset { get; set; }

        public void SetRelationGrid(RelationOption option, params FlexGrid[] grids)
        {
            RelationOption = option;
            RelationGrids = grids;
            dependents.Clear();
            if (option == RelationOption.VertDependent)
            {
                dependents.AddRange(grids);
                PlaceDependents();
            }
        }

        /// <summary>
        /// Stacks the rows that still hold controls from the top, hides the empty ones and, with
        /// CustomLayoutControlSizePreset, fits the panel's height to them. Later moves of
        /// controls between rows redo it.
        /// </summary>
        public void InitCustomLayout()
        {
            if (!UseCustomLayout)
            {
                return;
            }
            customLayoutDone = true;
            int y = 0;
            foreach (OneGridItem item in SortedItems())
            {
                if (item.Controls.Count == 0)
                {
                    item.Visible = false;
                    continue;
                }
                item.Visible = true;
                item.Top = y;
                y += item.Height;
            }
            if (CustomLayoutControlSizePreset)
            {
                Height = y + (Height - ClientSize.Height) + 2;
            }
            if (CustomLayoutSiblingControl != null)
            {
                CustomLayoutSiblingControl.PerformLayout();
            }
        }

        internal void ItemContentChanged()
        {
            if (customLayoutDone)
            {
                InitCustomLayout();
            }
        }

        /// <summary>The last enabled condition control, in reading order.</summary>
        public System.Windows.Forms.Control GetEnabledLastControl()
        {
            List<System.Windows.Forms.Control> list = ConditionControls();
            return list.Count > 0 ? list[list.Count - 1] : null;
        }

        public void SetFocusEnabledFirstControl()
        {
            List<System.Windows.Forms.Control> list = ConditionControls();
            if (list.Count > 0)
            {
                FocusCondition(list[0]);
            }
        }

        /// <summary>The enabled condition controls: rows in order, controls from left to right.</summary>
        internal List<System.Windows.Forms.Control> ConditionControls()
        {
            bool checkVisible = IsHandleCreated && Visible;
            List<System.Windows.Forms.Control> result = new List<System.Windows.Forms.Control>();
            foreach (OneGridItem item in SortedItems())
            {
                if (checkVisible && !item.Visible)
                {
                    continue;
                }
                List<System.Windows.Forms.Control> row = new List<System.Windows.Forms.Control>();
                foreach (System.Windows.Forms.Control c in item.Controls)
                {
                    bool condition = c is L_Text || c is L_Combo || c is L_Date
                        || c is Selneza.Asp.Pages.Common.BPM.BpControls.MultiConditionHelp;
                    if (condition && c.Enabled && (!checkVisible || c.Visible))
                    {
                        row.Add(c);
                    }
                }
                row.Sort(delegate (System.Windows.Forms.Control a, System.Windows.Forms.Control b) { return a.Left.CompareTo(b.Left); });
                result.AddRange(row);
            }
            return result;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            KeyDirectionEnums direction;
            bool forward;
            switch (keyData)
            {
                case Keys.Enter:
                    direction = KeyDirectionEnums.Enter;
                    forward = true;
                    break;
                case Keys.Tab:
                    direction = KeyDirectionEnums.Tab;
                    forward = true;
                    break;
                case Keys.Tab | Keys.Shift:
                    direction = KeyDirectionEnums.Backward;
                    forward = false;
                    break;
                case Keys.Down:
                    direction = KeyDirectionEnums.Down;
                    forward = true;
                    break;
                case Keys.Up:
                    direction = KeyDirectionEnums.Up;
                    forward = false;
                    break;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            if (MoveFocus(direction, forward))
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Moves the focus from the current condition control to the next (or previous) one.
        /// BeforeItemFocusChange is raised with the key's direction and, for Enter/Tab/Down, then
        /// with Forward; a cancel keeps the focus. True when the key was used.
        /// </summary>
        internal bool MoveFocus(KeyDirectionEnums direction, bool forward)
        {
            List<System.Windows.Forms.Control> list = ConditionControls();
            int index = list.FindIndex(delegate (System.Windows.Forms.Control c) { return c.ContainsFocus; });
            if (index < 0)
            {
                return false;
            }
            System.Windows.Forms.Control current = list[index];
            // Up/Down inside a list box changes its selection instead.
            if ((direction == KeyDirectionEnums.Down || direction == KeyDirectionEnums.Up) && current is L_Combo)
            {
                return false;
            }
            ItemFocusEventArgs args = new ItemFocusEventArgs(direction, current);
            OnBeforeItemFocusChange(args);
            if (!args.Cancel && forward)
            {
                args = new ItemFocusEventArgs(KeyDirectionEnums.Forward, current);
                OnBeforeItemFocusChange(args);
            }
            if (args.Cancel)
            {
                return true;
            }
            int next = forward ? index + 1 : index - 1;
            if (next >= 0 && next < list.Count)
            {
                FocusCondition(list[next]);
                return true;
            }
            if (direction == KeyDirectionEnums.Enter && Parent != null)
            {
                Parent.SelectNextControl(this, true, true, true, true);
                return true;
            }
            return false;
        }

        private static void FocusCondition(System.Windows.Forms.Control control)
        {
            if (control is L_Base)
            {
                ((L_Base)control).Focus();
            }
            else if (control is Selneza.Asp.Pages.Common.BPM.BpControls.MultiConditionHelp)
            {
                ((Selneza.Asp.Pages.Common.BPM.BpControls.MultiConditionHelp)control).Focus();
            }
            else
            {
                control.Focus();
            }
        }

        protected virtual void OnBeforeItemFocusChange(ItemFocusEventArgs e)
        {
            if (BeforeItemFocusChange != null)
            {
                BeforeItemFocusChange(this, e);
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            UserEnterEventArgs args = new UserEnterEventArgs();
            if (UserEnter != null)
            {
                UserEnter(this, args);
            }
            if (args.Cancel && Parent != null)
            {
                System.Windows.Forms.Control parent = Parent;
                if (IsHandleCreated)
                {
                    BeginInvoke((MethodInvoker)delegate { parent.SelectNextControl(this, true, true, true, true); });
                }
                else
                {
                    parent.SelectNextControl(this, true, true, true, true);
                }
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            PlaceDependents();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            PlaceDependents();
        }

        private List<OneGridItem> SortedItems()
        {
            // The rows in the order the designer added them, which is their order on screen.
            return new List<OneGridItem>(items);
        }

        /// <summary>Moves each dependent grid down so it starts below this panel, keeping its bottom.</summary>
        private void PlaceDependents()
        {
            if (dependents.Count == 0 || Parent == null)
            {
                return;
            }
            Point me = OffsetInForm(this);
            int bottom = me.Y + Height;
            foreach (FlexGrid grid in dependents)
            {
                if (grid.Parent == null || grid.Dock != DockStyle.None)
                {
                    continue;
                }
                Point origin = OffsetInForm(grid.Parent);
                int top = bottom - origin.Y + 2;
                if (grid.Top < top)
                {
                    int gridBottom = grid.Bottom;
                    grid.Top = top;
                    grid.Height = Math.Max(20, gridBottom - top);
                }
            }
        }

        private static Point OffsetInForm(System.Windows.Forms.Control control)
        {
            Point point = Point.Empty;
            for (System.Windows.Forms.Control c = control; c != null && !(c is Form); c = c.Parent)
            {
                point.Offset(c.Left, c.Top);
            }
            return point;
        }
    }
}

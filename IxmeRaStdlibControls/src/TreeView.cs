/*
 * Turns a WinForms tree view into a multi-select list when CheckBoxes is off, using each node's
 * Checked flag as its selected mark. Mouse-down marks nodes, with Ctrl toggling and Shift
 * extending a range from an anchor; AfterSelect keeps the marks in step with keyboard moves;
 * Ctrl+A and Ctrl+Z mark or clear all. Clicks outside the label, indent, state image or plus/minus
 * box are dropped unless AllowClickOutsideLabel is set. Selection, SelectAll and ClearSelection
 * look only at top-level nodes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;

namespace IxmeRa.Stdlib.Controls
{
    public class TreeView : System.Windows.Forms.TreeView
    {
        [Browsable(true)]
        public event EventHandler SelectionChanged;

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);

            // Raised only without visible check boxes, where a check change means a selection
            // change.
            if (!CheckBoxes && SelectionChanged != null) SelectionChanged(this, e);
        }

        [Category("Ixmera")]
        public bool AllowClickOutsideLabel { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Without check boxes the base mouse-down is skipped, and clicks that fail the hit
            // test clear every mark.
            if (IsProcessEvent(e.Location))
            {
                if (!CheckBoxes)
                {
                    Keys modKeys = Control.ModifierKeys;

                    TreeNode tn = this.GetNodeAt(e.Location);
                    if (tn != null)
                    {
                        // Ctrl handling is off only when exactly Shift is held; SelectNode reads
                        // the modifier keys again itself.
                        SelectNode(tn, modKeys != Keys.Shift);

                        // When the click will move the native selection, the AfterSelect it causes
                        // is skipped because the marks are already set; a plus/minus click sets no
                        // skip.
                        fIgnoreNextAfterSelect = tn != SelectedNode &&
                            HitTest(e.Location).Location != TreeViewHitTestLocations.PlusMinus;
                    }
                }
                else
                    base.OnMouseDown(e);
            }
            else if (!CheckBoxes)
                this.ClearSelection();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (IsProcessEvent(e.Location))
                base.OnMouseUp(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (IsProcessEvent(e.Location))
                base.OnMouseClick(e);
        }

        protected bool IsProcessEvent(Point pt)
        {
            TreeViewHitTestInfo tvh = HitTest(pt);
            // Indent counts as a hit, so clicks left of a node still reach it.
            return AllowClickOutsideLabel || (tvh.Location == TreeViewHitTestLocations.Indent ||
                tvh.Location == TreeViewHitTestLocations.Label ||
                tvh.Location == TreeViewHitTestLocations.StateImage ||
                tvh.Location == TreeViewHitTestLocations.PlusMinus);
        }

        Keys SelectNode(TreeNode tn, bool fSupportCtrl)
        {
            Keys ks = Control.ModifierKeys;

            // Unless Ctrl is held and allowed, all top-level marks are cleared first, so a plain
            // click leaves one node marked.
            if (!fSupportCtrl || ks != Keys.Control)
                SetNodeSelectedState(false);

            // Needs both anchor and target at top level; with no anchor yet, Shift acts like a
            // plain click. Anchor 5 and target 2 mark 5, 4, 3 and 2 and keep the anchor.
            if (ks == Keys.Shift && Nodes.IndexOf(tnSelectionAnchor) >= 0 && Nodes.IndexOf(tn) >= 0)
            {
                int a = Nodes.IndexOf(tnSelectionAnchor), b = Nodes.IndexOf(tn);
                for (int ii = b > a ? 1 : -1, iFrom = a; iFrom != b + ii; iFrom = iFrom + ii)
                {
                    Nodes[iFrom].Checked = true;
                }
            }
            else
            {
                // Ctrl toggles the node and any other click marks it; either way it becomes the
                // new Shift anchor.
                tn.Checked = ks == Keys.Control ? !tn.Checked : true;
                tnSelectionAnchor = tn;
            }

            return ks;
        }

        TreeNode tnSelectionAnchor;

        bool fIgnoreNextAfterSelect;

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);

            if (!CheckBoxes)
            {
                // Keyboard moves arrive here and mark the new node after clearing the others,
                // since Ctrl support is off.
                if (!fIgnoreNextAfterSelect)
                    SelectNode(e.Node, false);
                else
                    fIgnoreNextAfterSelect = false;
            }
        }

        public void ClearSelection()
        {
            SetNodeSelectedState(false);
        }

        public void SelectAll()
        {
            SetNodeSelectedState(true);
        }

        private void SetNodeSelectedState(bool f)
        {
            foreach (TreeNode tn in Nodes)
            {
                tn.Checked = f;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!CheckBoxes && e.Control && e.KeyCode == Keys.A)
            {
                // Both shortcuts bypass the base key handling.
                this.SelectAll();
            } 
            else
            if(!CheckBoxes && e.Control && e.KeyCode == Keys.Z)
            {
                this.ClearSelection();
            }
            else
                base.OnKeyDown(e);
        }

        public void FixLastNodeNotVisibleBug()
        {
            // Ends with scrolling on, whatever its earlier setting.
            this.Scrollable = false;
            this.Scrollable = true;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public List<TreeNode> Selection
        {
            get
            {
                List<TreeNode> al = new List<TreeNode>();

                // Builds a new list in node order on each read, so editing it does not change the
                // marks.
                foreach (TreeNode tn in Nodes)
                {
                    if (tn.Checked) al.Add(tn);
                }

                return al;
            }
            set
            {
                foreach (TreeNode tn in Nodes)
                {
                    // Nodes in the value that are not top-level are ignored, and each mark is
                    // written only when it differs.
                    bool f = value.Contains(tn);

                    if (tn.Checked != f)
                        tn.Checked = f;

                }

            }
        }

    }
}

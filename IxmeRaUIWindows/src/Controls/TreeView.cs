/*
 * Turns the standard tree view into a multi-select list when CheckBoxes is off: the Checked flag
 * of each top-level node stands for selected, and SelectionChanged fires on check changes. Mouse
 * clicks and AfterSelect both go through SelectNode, which handles plain, Ctrl-toggle and
 * Shift-range selection. fIgnoreNextAfterSelect makes OnAfterSelect skip one call after a click on
 * a node that is not yet SelectedNode, so that click's selection is not applied again. With
 * CheckBoxes on, the base class handles the mouse once IsProcessEvent accepts the point, and
 * Ctrl+A and Ctrl+Z also go to the base class.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace IxmeRa.UI.Windows.Controls
{
    public class TreeView : System.Windows.Forms.TreeView
    {
        [Browsable(true)]
        public event EventHandler SelectionChanged;

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);

            // Check changes count as selection changes only in the hidden-check mode; with visible
            // check boxes this handler raises nothing.
            if (!CheckBoxes && SelectionChanged != null)
                SelectionChanged(this, e);
        }

        [System.ComponentModel.Category("Ixmera")]
        public bool AllowClickOutsideLabel { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (IsProcessEvent(e.Location))
            {
                if (!CheckBoxes)
                {
                    Keys ModifierCodes = ModifierKeys;

                    TreeNode tn = this.GetNodeAt(e.Location);
                    if (tn != null)
                    {
                        // With Shift held, fSupportCtrl is false, so a range replaces the
                        // selection; with Ctrl held, it is true, so the clicked node toggles and
                        // other nodes stay selected. Returning here skips base.OnMouseDown for
                        // clicks on a node.
                        SelectNode(tn, ModifierCodes != Keys.Shift);
                        fIgnoreNextAfterSelect = tn != SelectedNode &&
                            HitTest(e.Location).Location != TreeViewHitTestLocations.PlusMinus;
                        return;
                    }
                }
                else
                    base.OnMouseDown(e);
            }
            else if (!CheckBoxes)
            {
                // Clear check box selections
                this.ClearSelection();
            }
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
            TreeViewHitTestInfo test = this.HitTest(pt);

            // When AllowClickOutsideLabel is set, every point is accepted. Otherwise only indent,
            // label, state image and plus/minus hits count, so clicks on empty row space are
            // dropped, or they clear the selection in OnMouseDown.
            return AllowClickOutsideLabel ||
                (test.Location == TreeViewHitTestLocations.Indent ||
                test.Location == TreeViewHitTestLocations.Label ||
                test.Location == TreeViewHitTestLocations.StateImage ||
                test.Location == TreeViewHitTestLocations.PlusMinus);
        }

        /// <summary>
        /// Start of Shift ranges. A plain or Ctrl selection sets it and a Shift selection leaves it
        /// alone, so repeated Shift clicks keep extending from the same node.
        /// </summary>
        TreeNode tnSelectionAnchor;

        Keys SelectNode(TreeNode tn, bool fSupportCtrl)
        {
            Keys ModifierCodes = ModifierKeys;

            // ModifierKeys is compared exactly, so Ctrl+Shift counts as neither Ctrl nor Shift: it
            // clears the selection, selects only the clicked node and makes it the anchor.
            if (!fSupportCtrl || ModifierCodes != Keys.Control)
                SetNodeSelectedState(false);

            if (ModifierCodes == Keys.Shift)
            {
                // Select everything between anchor point and selectedNode.
                int nSelectionAnchorIndex = Nodes.IndexOf(tnSelectionAnchor),
                    nSelectedIndex = Nodes.IndexOf(tn);

                // Indexes come from the top-level Nodes only; if the anchor is missing (-1), the
                // target is used instead, which gives a one-node range.
                if (nSelectionAnchorIndex < 0)
                    nSelectionAnchorIndex = nSelectedIndex;

                // Walks from the anchor to the target inclusive. Anchor 2 and target 5 give a
                // delta of 1 and check 2, 3, 4 and 5, stopping at 6; anchor 5 and target 2 check 5
                // down to 2.
                int nDelta = nSelectedIndex > nSelectionAnchorIndex ? 1 : -1;
                for (int nIndex = nSelectionAnchorIndex; nIndex >= 0 && nIndex != nSelectedIndex + nDelta; nIndex += nDelta)
                    Nodes[nIndex].Checked = true;
            }
            else
            {
                tn.Checked = (ModifierCodes == Keys.Control) ? 
                    !tn.Checked : 
                    true;
                tnSelectionAnchor = tn;
            }
            return ModifierCodes;
        }

        /// <summary>
        /// Set in OnMouseDown; the next AfterSelect in the hidden-check mode consumes it and resets
        /// it.
        /// </summary>
        bool fIgnoreNextAfterSelect = false;

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);

            if (!CheckBoxes)
            {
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

        void SetNodeSelectedState(bool f)
        {
            // Only top-level nodes are changed; child nodes keep their Checked state.
            foreach (TreeNode tn in Nodes)
                tn.Checked = f;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // e.Control is true even when other modifiers are also held. Both shortcuts consume
            // the key, so the base handler never sees it.
            if (!CheckBoxes && e.Control && e.KeyCode == Keys.A)
                SelectAll();
            else if (!CheckBoxes && e.Control && e.KeyCode == Keys.Z)
                ClearSelection();
            else
                base.OnKeyDown(e);
        }

        public void FixLastNodeNotVisibleBug()
        {
            // Bugfix: last node not Visible: disabling and re-enabling scrolling seems to help...
            this.Scrollable = false; 
            this.Scrollable = true;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<TreeNode> Selection
        {
            get
            {
                // Builds a new list of the checked top-level nodes in tree order; changing the
                // list does not change the tree.
                List<TreeNode> al = new List<TreeNode>();
                foreach (TreeNode tn in Nodes)
                    if (tn.Checked)
                        al.Add(tn);
                return al;
            }
            set
            {
                foreach (TreeNode tn in Nodes)
                {
                    bool fContains = value.Contains(tn);
                    // Only nodes whose state differs are written, so nodes that already match
                    // raise no check events; entries in value that are not top-level nodes are
                    // ignored.
                    if (tn.Checked != fContains)
                        tn.Checked = fContains;
                }
            }
        }
    }
}

/*
 * Draws three check box glyphs into an image list and uses it as the list's small images, so each
 * item's check state is held in its ImageKey string rather than in the ListView's own check boxes.
 * A click then toggles the first selected item's key.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Aero.Controls
{
    public class MixedStateListView : ListView
    {
        ImageList CheckStates = new ImageList();
        public MixedStateListView()
        {
            // Each glyph is drawn at y = 3 inside its 16x16 bitmap, placing it lower in the image
            // cell.
            Bitmap MixedCheckBoxImage = new Bitmap(16, 16); // Mixed
            using (Graphics g = Graphics.FromImage(MixedCheckBoxImage))
                CheckBoxRenderer.DrawCheckBox(g, new Point(0, 3), CheckBoxState.MixedNormal);
             Bitmap UncheckedCheckBoxImage = new Bitmap(16, 16); // Unchecked
            using (Graphics g = Graphics.FromImage(UncheckedCheckBoxImage))
                CheckBoxRenderer.DrawCheckBox(g, new Point(0, 3), CheckBoxState.UncheckedNormal);
             Bitmap CheckedCheckBoxImage = new Bitmap(16, 16); // Checked
            using (Graphics g = Graphics.FromImage(CheckedCheckBoxImage))
                CheckBoxRenderer.DrawCheckBox(g, new Point(0, 3), CheckBoxState.CheckedNormal);
            // These keys are the strings OnClick compares against, so items must use exactly these
            // names.
            CheckStates.Images.Add("mixed", MixedCheckBoxImage);
            CheckStates.Images.Add("unchecked", UncheckedCheckBoxImage);
            CheckStates.Images.Add("checked", CheckedCheckBoxImage);
            this.SmallImageList = CheckStates;
        }
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // A click that leaves nothing selected toggles nothing.
            if (this.SelectedItems.Count == 0)
                return;
            // Any key other than "checked", including "mixed" or none, becomes "checked", so a
            // click never returns an item to mixed. With several items selected, only the first
            // one changes.
            if (this.SelectedItems[0].ImageKey == "checked")
                this.SelectedItems[0].ImageKey = "unchecked";
            else
                this.SelectedItems[0].ImageKey = "checked";
        }
    }
}

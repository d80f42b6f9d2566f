/*
 * Checks the Aero controls through their protected handlers and public properties, without user
 * input. It covers how the command link keeps its text and note, how the search box switches
 * between its placeholder and typed text, how the mixed-state list changes state, how the split
 * button decides between its menu and a plain click, and the link label's hover colour. Controls
 * that need real screen positions or a selection are placed on a shown form first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Aero.Controls;
using Xunit;

namespace WifiCop.Tests
{
    /// <summary>
    /// The controls library.
    /// </summary>
    public class ControlsTests
    {
        [Fact]
        public void CommandLinkButtonKeepsTextAndNoteInTheNativeButton()
        {
            // Text, Note and Shield are set together. Both strings then read back unchanged, and
            // an empty note reads back as empty, not null.
            using (var link = new CommandLinkButton { Text = "Next", Note = "I will select the network manually", Shield = true })
            {
                Assert.Equal("Next", link.Text);
                Assert.Equal("I will select the network manually", link.Note);
                link.Note = "";
                Assert.Equal("", link.Note);
            }
            using (var button = new ShieldButton { Shield = true })
                Assert.True(button.Shield);
        }

        [Fact]
        public void SearchBoxShowsThePlaceholderUntilTextIsTypedAndClearsOnIconClick()
        {
            using (var box = new SearchBox())
            {
                var inner = box.SearchTextBox;
                var icon = Ui.Find<PictureBox>(box, "SearchIcon");
                var inactiveIcon = icon.Image;
                int changes = 0;
                box.TextChanged += (s, e) => changes++;
                // Before the box has focus, the inner box holds the placeholder word and reports
                // Blank.
                Assert.Equal("Search", inner.Text);
                Assert.True(inner.Blank);

                // Entering the box clears the placeholder without counting as a text change on the
                // outer box.
                Ui.Raise(inner, "OnEnter", EventArgs.Empty);
                Assert.Equal("", inner.Text);
                Assert.Equal(0, changes);

                // Typing real text raises the outer TextChanged once and swaps the icon image.
                inner.Text = "printer";
                Assert.False(inner.Blank);
                Assert.Equal(1, changes);
                Assert.NotSame(inactiveIcon, icon.Image);
                var activeIcon = icon.Image;

                // Clicking the icon clears the text, makes the box blank again and swaps the icon
                // back.
                Ui.Raise(icon, "OnClick", EventArgs.Empty);
                Assert.Equal("", inner.Text);
                Assert.True(inner.Blank);
                Assert.NotSame(activeIcon, icon.Image);

                // Leaving the box while it is blank brings the gray placeholder back.
                Ui.Raise(inner, "OnLeave", EventArgs.Empty);
                Assert.Equal("Search", inner.Text);
                Assert.Equal(Color.Gray, inner.ForeColor);
                Assert.True(inner.Blank);
            }
        }

        [Fact]
        public void MixedStateListViewTogglesTheSelectedItemOnClick()
        {
            using (var form = new Form())
            {
                var list = new MixedStateListView();
                form.Controls.Add(list);
                form.Show();
                // The item starts as mixed. Each click moves the selected item to checked, then
                // unchecked, then checked again, so mixed is only a starting state.
                var item = list.Items.Add("Item", "mixed");
                item.Selected = true;
                Ui.Raise(list, "OnClick", EventArgs.Empty);
                Assert.Equal("checked", item.ImageKey);
                Ui.Raise(list, "OnClick", EventArgs.Empty);
                Assert.Equal("unchecked", item.ImageKey);
                Ui.Raise(list, "OnClick", EventArgs.Empty);
                Assert.Equal("checked", item.ImageKey);
                // With no item selected, a click changes nothing.
                item.Selected = false;
                Ui.Raise(list, "OnClick", EventArgs.Empty);
                Assert.Equal("checked", item.ImageKey);
            }
        }

        [Fact]
        public void SplitButtonOpensItsMenuOnTheDownKeyOnly()
        {
            using (var menu = new ContextMenuStrip())
            using (var button = new SplitButton { DropDownMenu = menu })
            {
                menu.Items.Add("First");
                int baseHandling = 0;
                button.PreviewKeyDown += (s, e) => baseHandling++;

                // Enter passes through to the base handling, which the counter records, and opens
                // no menu.
                Ui.Raise(button, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Enter));
                Assert.False(menu.Visible);
                Assert.Equal(1, baseHandling);

                // Down opens the menu and is kept from the base handling, so the counter stays at
                // 1.
                Ui.Raise(button, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Down));
                Assert.True(menu.Visible);
                Assert.Equal(1, baseHandling);
                menu.Close();

                // Without a menu, Down is passed on like any other key.
                button.DropDownMenu = null;
                Ui.Raise(button, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Down));
                Assert.Equal(2, baseHandling);
            }
        }

        [Fact]
        public void SplitButtonOpensItsMenuOnlyOnAClickRightOfTheDivider()
        {
            // The form sits at the screen origin and is shown, so that PointToScreen gives real
            // positions for the cursor placed before each click.
            using (var form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) })
            using (var menu = new ContextMenuStrip())
            {
                var button = new SplitButton { DropDownMenu = menu, Size = new Size(115, 23) };
                menu.Items.Add("First");
                form.Controls.Add(button);
                form.Show();
                int clicks = 0;
                button.Click += (s, e) => clicks++;

                // On the 115-pixel-wide button, x = 20 lies left of the divider, so the click
                // counts as a normal Click and opens no menu.
                Cursor.Position = button.PointToScreen(new Point(20, 10));
                Ui.Raise(button, "OnClick", EventArgs.Empty);
                Assert.Equal(1, clicks);
                Assert.False(menu.Visible);

                // x = 105 lies right of the divider, so the menu opens and Click is not raised;
                // the count stays at 1.
                Cursor.Position = button.PointToScreen(new Point(105, 10));
                Ui.Raise(button, "OnClick", EventArgs.Empty);
                Assert.Equal(1, clicks);
                Assert.True(menu.Visible);
                menu.Close();
            }
        }

        [Fact]
        public void LinkLabelLightensWhileThePointerIsOverIt()
        {
            using (var link = new Aero.Controls.LinkLabel())
            {
                // Hovering switches LinkColor to the lighter blue, and leaving restores the darker
                // one.
                Ui.Raise(link, "OnMouseEnter", EventArgs.Empty);
                Assert.Equal(Color.FromArgb(0x33, 0x99, 0xff), link.LinkColor);
                Ui.Raise(link, "OnMouseLeave", EventArgs.Empty);
                Assert.Equal(Color.FromArgb(0x00, 0x66, 0xcc), link.LinkColor);
            }
        }
    }
}

/*
 * Checks that a left-button drag on a MovablePanel moves the top-level form holding it, even
 * through a nested Panel. When Movable is false, the form should stay where it is.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MailMigrationWizard.Tests
{
    public class MovablePanelTests
    {
        private static Point DragBy(bool p_blnMovable, int p_intX, int p_intY)
        {
            using (Form objForm = new Form())
            {
                MovablePanel objPanel = new MovablePanel();
                objPanel.Movable = p_blnMovable;
                Panel objInner = new Panel();
                objInner.Controls.Add(objPanel);
                objForm.Controls.Add(objInner);
                objForm.Location = new Point(100, 100);

                // The protected mouse handlers are invoked by reflection, so no real window
                // messages are needed. The press is at (10, 10) and the move at (10 + dx, 10 +
                // dy).
                Raise(objPanel, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                Raise(objPanel, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 10 + p_intX, 10 + p_intY, 0));
                return objForm.Location;
            }
        }

        private static void Raise(MovablePanel p_objPanel, string p_strMethod, MouseEventArgs p_objArgs)
        {
            typeof(MovablePanel).GetMethod(p_strMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(p_objPanel, new object[] { p_objArgs });
        }

        [Fact]
        public void LeftDragMovesTheTopLevelFormOnlyWhenMovable()
        {
            // A form at (100, 100) dragged by (5, -7) should end at (105, 93).
            Assert.Equal(new Point(105, 93), DragBy(true, 5, -7));
            Assert.Equal(new Point(100, 100), DragBy(false, 5, -7));
        }
    }
}

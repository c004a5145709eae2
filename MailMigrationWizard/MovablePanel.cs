/*
 * A panel that, when Movable is true, moves its outermost ancestor control with a left-button
 * drag. OnMouseDown finds and caches that ancestor and records the press point. OnMouseMove then
 * shifts the ancestor by the pointer's offset from that point.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace MailMigrationWizard
{
    public class MovablePanel :Panel
    {
        private Control m_parent;
        private Point PanelMouseDownLocation;
        private bool isDoubleBuffer;

        internal bool m_movable;

        public bool f_blnCurvedge;

        public bool DoubleBuffer
        {
            get { return isDoubleBuffer; }

            set
            {
                isDoubleBuffer = value;
                // Both paint styles are toggled together, so turning DoubleBuffer off also turns
                // off AllPaintingInWmPaint.
                this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, isDoubleBuffer);
            }
        }

        public bool Movable
        {
            get { return m_movable; }
            set { m_movable = value; }
        }

        public MovablePanel()
            : base()
        {
            m_parent = null;
        }

        private BorderColor m_borderColor;

        public BorderColor PanelBorderColor
        {
            get
            {
                return m_borderColor;
            }

            set
            {
                m_borderColor = value;
            }
        }

        public enum BorderColor
        {
            Default,
            Black,
            Red,
            Blue,
            Green
        }

        [Browsable(true)]
        public bool IsCurledEdge
        {
            get
            {
                return f_blnCurvedge;
            }
            set
            {
                f_blnCurvedge = value;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (m_movable)
            {
                // The ancestor is looked up on the first press and cached. If the panel has no
                // parent yet, m_parent stays null and dragging does nothing until a later press
                // finds one.
                if (m_parent == null)
                    getParentForm(this.Parent);

                if (e.Button == MouseButtons.Left)
                    PanelMouseDownLocation = e.Location;
            }
        }

        /// <summary>
        /// Recurses up the Parent links and stores the first control whose Parent is null. A null
        /// argument stores nothing.
        /// </summary>
        private void getParentForm(Control p_control)
        {
            if (p_control != null)
            {
                if (p_control.Parent == null)
                {
                    m_parent = p_control;
                }
                else
                    getParentForm(p_control.Parent);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left && m_parent != null && m_movable)
            {
                // Coordinates are relative to the panel, which moves with the ancestor, so the
                // offset from the press point is the step for each event. A press at (10,5)
                // followed by a move to (14,3) gives Left += 4 and Top -= 2.
                m_parent.Left += e.X - PanelMouseDownLocation.X;
                m_parent.Top += e.Y - PanelMouseDownLocation.Y;
            }
        }
    }
}

/*
 * Lets the user resize a panel by dragging a 5-pixel strip at its right edge. A left press on that
 * strip starts a drag and captures the mouse. Each move then sets the width from the pointer plus
 * the stored offset. Releasing any button ends the drag. Outside a drag, moves only switch the
 * cursor.
 */
using System;
using System.Windows.Forms;

namespace ScreenCap
{
    public partial class ScreenCap
    {
        /// <summary>
        /// Panel, którego prawą krawędź użytkownik przeciąga myszą, zmieniając jego szerokość
        /// (nigdy poniżej MinimumSize).
        /// </summary>
        public class SizeablePanel : Panel
        {
            /// <summary>
            /// NadKrawedzia accepts x from Width - 5 through Width, so a 300-wide panel reacts at x
            /// 295 to 300.
            /// </summary>
            private const int szerokosc_krawedzi = 5;
            private bool przeciaganie;
            private int odstep_od_krawedzi;

            private bool NadKrawedzia(int x)
            {
                return x >= Width - szerokosc_krawedzi && x <= Width;
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left && NadKrawedzia(e.X))
                {
                    przeciaganie = true;
                    // Keeps the edge from jumping to the pointer. Example: Width 300 and a press
                    // at x 299 give 1, so moving to x 449 sets Width 450.
                    odstep_od_krawedzi = Width - e.X;
                    // Capture keeps move and up events coming here even after the pointer leaves
                    // the panel.
                    Capture = true;
                }
                base.OnMouseDown(e);
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                if (przeciaganie)
                {
                    // Dragging far left, even to a negative x, stops at MinimumSize.Width.
                    Width = Math.Max(MinimumSize.Width, e.X + odstep_od_krawedzi);
                }
                else
                {
                    Cursor = NadKrawedzia(e.X) ? Cursors.SizeWE : Cursors.Default;
                }
                base.OnMouseMove(e);
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                przeciaganie = false;
                Capture = false;
                base.OnMouseUp(e);
            }
        }
    }
}

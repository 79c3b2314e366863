/*
 * Screenshots the primary screen and shows the picture in a borderless, topmost window covering
 * that screen, where a left-button drag selects a rectangle. Snip captures the screen before
 * opening the window, so the overlay is not in the picture. On release, the selection is clipped
 * to the window and cropped into the static Image, and AreaSelected is raised. An empty selection
 * or Escape closes the window and raises Cancel instead. The window owns the screenshot and
 * disposes it when it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ScreenCap
{
    /// <summary>
    /// Wycinek ekranu: zrzut głównego ekranu pokazany w oknie bez ramki na całym ekranie,
    /// na którym użytkownik zaznacza lewym przyciskiem myszy prostokąt do zapisania.
    /// </summary>
    public class SnippingTool : Form
    {
        /// <summary>
        /// The events are static, so handlers attach once and hear every instance; closing a window
        /// does not detach them.
        /// </summary>
        public static event EventHandler AreaSelected;
        public static event EventHandler Cancel;

        /// <summary>
        /// Holds the last cropped bitmap. It is set before AreaSelected fires and is never disposed
        /// here, so handlers take it over.
        /// </summary>
        public static Image Image { get; set; }

        private readonly Image zrzut;
        private Point punkt_startu;
        private Rectangle zaznaczenie;
        private bool zaznaczanie;

        public static void Snip()
        {
            Rectangle ekran = Screen.PrimaryScreen.Bounds;
            Bitmap bitmap = new Bitmap(ekran.Width, ekran.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // Copies from the screen's origin to bitmap (0,0), so bitmap pixels line up with
                // client coordinates once Bounds is set to the same rectangle.
                g.CopyFromScreen(ekran.Left, ekran.Top, 0, 0, bitmap.Size);
            }
            SnippingTool wycinek = new SnippingTool(bitmap, ekran);
            wycinek.Show();
            wycinek.Activate();
        }

        private SnippingTool(Image zrzut, Rectangle ekran)
        {
            this.zrzut = zrzut;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            // With no border, the client area equals the screen rectangle, which lets OnMouseUp
            // use client coordinates directly as source pixels.
            Bounds = ekran;
            TopMost = true;
            ShowInTaskbar = false;
            DoubleBuffered = true;
            Cursor = Cursors.Cross;
            // KeyPreview sends key presses to the form, so Escape reaches OnKeyDown.
            KeyPreview = true;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                punkt_startu = e.Location;
                zaznaczenie = new Rectangle(e.Location, Size.Empty);
                zaznaczanie = true;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (zaznaczanie)
            {
                // Min and Max keep the width and height positive when dragging up or left.
                // Example: start (400,300) and pointer (100,100) give a 300 x 200 rectangle at
                // (100,100).
                zaznaczenie = Rectangle.FromLTRB(Math.Min(punkt_startu.X, e.X), Math.Min(punkt_startu.Y, e.Y),
                    Math.Max(punkt_startu.X, e.X), Math.Max(punkt_startu.Y, e.Y));
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!zaznaczanie || e.Button != MouseButtons.Left) return;
            // Replays the release point so the selection ends exactly where the button was let go,
            // even if no move event arrived there.
            OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, e.X, e.Y, 0));
            zaznaczanie = false;
            // Clips a selection that ran outside the window. A click without a drag leaves a zero
            // size and takes the cancel path.
            Rectangle wybrany = Rectangle.Intersect(zaznaczenie, ClientRectangle);
            if (wybrany.Width <= 0 || wybrany.Height <= 0)
            {
                Close();
                Cancel?.Invoke(this, EventArgs.Empty);
                return;
            }
            // The crop must happen before Close, because OnFormClosed disposes zrzut.
            Bitmap wycinek = new Bitmap(wybrany.Width, wybrany.Height);
            using (Graphics g = Graphics.FromImage(wycinek))
            {
                g.DrawImage(zrzut, new Rectangle(Point.Empty, wybrany.Size), wybrany, GraphicsUnit.Pixel);
            }
            Close();
            // Image is assigned before AreaSelected, so handlers can read it.
            Image = wycinek;
            AreaSelected?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                zaznaczanie = false;
                Close();
                Cancel?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawImage(zrzut, ClientRectangle);
            // The outline is drawn only during a drag and only when it has area. The screenshot is
            // repainted under it on every Invalidate.
            if (zaznaczanie && zaznaczenie.Width > 0 && zaznaczenie.Height > 0)
            {
                using (Pen pioro = new Pen(Color.Red, 2))
                {
                    e.Graphics.DrawRectangle(pioro, zaznaczenie);
                }
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            zrzut.Dispose();
        }
    }
}

/*
 * Extends DataGridView with forced double buffering and an optional wall image painted behind the
 * cells. PaintBackground runs the base painting first. Then, only when wallImageEnable is true and
 * an image is set, it fills gridBounds with a solid color and draws the image over it according to
 * BackImageLayout, with the image's alpha scaled by backImageluminance. The backImage,
 * BackColorFromImage, BackImageLayout and backImageluminance setters each call Refresh so the
 * change shows at once. setColStatus is a separate helper for placing and sizing a named column.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GartaRex
{
    public class BufferedDataGridView : DataGridView
    {
        public BufferedDataGridView()
        {
            _backgroundImage = null;
        }

        Image _backgroundImage;
        bool _BackColorFromImage = false;
        bool _wallImageEnable = false;

        /// <summary>
        /// Master switch for the wall image. Unlike the other setters it does not call Refresh, so
        /// a change appears only at the next repaint.
        /// </summary>
        public bool wallImageEnable
        {
            get
            {
                return _wallImageEnable;
            }
            set
            {
                _wallImageEnable = value;
            }
        }

        /// <summary>
        /// When true, the fill behind the image is the color of the image's top-left pixel instead
        /// of BackgroundColor.
        /// </summary>
        public bool BackColorFromImage
        {
            get
            {
                return _BackColorFromImage;
            }
            set
            {
                _BackColorFromImage = value;
                this.Refresh();
            }
        }

        private CustImageLayout _BackImageLayout;

        public CustImageLayout BackImageLayout
        {
            get
            {
                return _BackImageLayout;
            }
            set
            {
                _BackImageLayout = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Always reports true and ignores assignments, so the grid paints through an off-screen
        /// buffer and cannot be switched back to direct painting.
        /// </summary>
        protected override bool DoubleBuffered
        {
            get
            {
                return true;
            }
            set
            { }
        }
        protected override void PaintBackground(Graphics graphics, Rectangle clipBounds, Rectangle gridBounds)
        {
            base.PaintBackground(graphics, clipBounds, gridBounds);

            if (_wallImageEnable == false)
                return;

            if (_backgroundImage == null)
            {
                // With the wall enabled but no image, the background is forced to white and
                // nothing else is drawn.
                this.BackgroundColor = Color.White;
                return;
            }

            Color fillColor = this.BackgroundColor;
            if (_BackColorFromImage == true)
            {
                // A bitmap copy is made on every paint just to read one pixel, and freed at once.
                using (Bitmap bitmap = new Bitmap(_backgroundImage))
                    fillColor = bitmap.GetPixel(0, 0);
            }

            // Only Matrix33 differs from identity. It multiplies each pixel's alpha by _luminance,
            // so 0.5 draws the image half transparent over the fill color.
            System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix();
            colorMatrix.Matrix00 = 1;
            colorMatrix.Matrix11 = 1;
            colorMatrix.Matrix22 = 1;
            colorMatrix.Matrix33 = _luminance;
            colorMatrix.Matrix44 = 1;
            System.Drawing.Imaging.ImageAttributes imageAttributes = new System.Drawing.Imaging.ImageAttributes();
            imageAttributes.SetColorMatrix(colorMatrix);

            // The fill covers gridBounds before any image is drawn, so areas the image does not
            // reach show fillColor, and a semi-transparent image blends with it.
            using (SolidBrush brush = new SolidBrush(fillColor))
                graphics.FillRectangle(brush, gridBounds);


            // Positioned layouts place the image at its own pixel size, measured from
            // ClientRectangle. For example, a 500 wide control and a 200 wide image give x 300 for
            // the right-hand layouts and x 150 for Top and Bottom. An image larger than the
            // control gets negative offsets and is clipped. A layout not listed here leaves only
            // the fill.
            switch (_BackImageLayout)
            {
                case CustImageLayout.TopLeft:
                    System.Drawing.Rectangle rect1 = new System.Drawing.Rectangle(0, 0, _backgroundImage.Width, _backgroundImage.Height);
                    graphics.DrawImage(_backgroundImage, rect1, 0, 0, _backgroundImage.Width, _backgroundImage.Height, GraphicsUnit.Pixel, imageAttributes);
                    break;
                case CustImageLayout.TopRight:
                    System.Drawing.Rectangle rect2 = new System.Drawing.Rectangle(this.ClientRectangle.Width - _backgroundImage.Width, 0, _backgroundImage.Width, _backgroundImage.Height);
                    graphics.DrawImage(_backgroundImage, rect2, 0, 0, _backgroundImage.Width, _backgroundImage.Height, GraphicsUnit.Pixel, imageAttributes);
                    break;
                case CustImageLayout.BottomLeft:
                    System.Drawing.Rectangle rect3 = new System.Drawing.Rectangle(0, this.ClientRectangle.Height - _backgroundImage.Height, _backgroundImage.Width, _backgroundImage.Height);
                    graphics.DrawImage(_backgroundImage, rect3, 0, 0, _backgroundImage.Width, _backgroundImage.Height, GraphicsUnit.Pixel, imageAttributes);
                    break;
                case CustImageLayout.BottomRight:
                    System.Drawing.Rectangle rect4 = new System.Drawing.Rectangle(this.ClientRectangle.Width - _backgroundImage.Width, this.ClientRectangle.Height - _backgroundImage.Height, _backgroundImage.Width, _backgroundImage.Height);
                    graphics.DrawImage(_backgroundImage, rect4, 0, 0, _backgroundImage.Width, _backgroundImage.Height, GraphicsUnit.Pixel, imageAttributes);
                    break;
                case CustImageLayout.Top:
                    System.Drawing.Rectangle rect5 = new System.Drawing.Rectangle((this.ClientRectangle.Width - _backgroundImage.Width) / 2, 0, _backgroundImage.Width, _backgroundImage.Height);
                    graphics.DrawImage(_backgroundImage, rect5, 0, 0, _backgroundImage.Width, _backgroundImage.Height, GraphicsUnit.Pixel, imageAttributes);
                    break;
                case CustImageLayout.Bottom:
                    System.Drawing.Rectangle rect6 = new System.Drawing.Rectangle((this.ClientRectangle.Width - _backgroundImage.Width) / 2, this.ClientRectangle.Height - _backgroundImage.Height, _backgroundImage.Width, _backgroundImage.Height);
                    graphics.DrawImage(_backgroundImage, rect6, 0, 0, _backgroundImage.Width, _backgroundImage.Height, GraphicsUnit.Pixel, imageAttributes);
                    break;
                case CustImageLayout.Left:
                    System.Drawing.Rectangle rect7 = new System.Drawing.Rectangle(0, (this.ClientRectangle.Height - _backgroundImage.Height) / 2, _backgroundImage.Width, _backgroundImage.Height);
                    graphics.DrawImage(_backgroundImage, rect7, 0, 0, _backgroundImage.Width, _backgroundImage.Height, GraphicsUnit.Pixel, imageAttributes);
                    break;
                case CustImageLayout.Right:
                    System.Drawing.Rectangle rect8 = new System.Drawing.Rectangle(this.ClientRectangle.Width - _backgroundImage.Width, (this.ClientRectangle.Height - _backgroundImage.Height) / 2, _backgroundImage.Width, _backgroundImage.Height);
                    graphics.DrawImage(_backgroundImage, rect8, 0, 0, _backgroundImage.Width, _backgroundImage.Height, GraphicsUnit.Pixel, imageAttributes);
                    break;
                case CustImageLayout.Tile:
                    // The counts round up so the last column and row still reach the edge,
                    // possibly clipped: 500 / 200 gives 3 columns, at x 0, 200 and 400.
                    int colCnt = Convert.ToInt32(Math.Ceiling(((double)this.ClientRectangle.Width / _backgroundImage.Width)));
                    int rowCnt = Convert.ToInt32(Math.Ceiling(((double)this.ClientRectangle.Height / _backgroundImage.Height)));
                    for (int col = 0; col <= colCnt - 1; col++)
                    {
                        for (int row = 0; row <= rowCnt - 1; row++)
                        {
                            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(_backgroundImage.Width * col, _backgroundImage.Height * row, _backgroundImage.Width, _backgroundImage.Height);
                            graphics.DrawImage(_backgroundImage, rect, 0, 0, _backgroundImage.Width, _backgroundImage.Height, GraphicsUnit.Pixel, imageAttributes);
                        }
                    }
                    break;
                case CustImageLayout.Center:
                    // Center measures against the gridBounds size rather than ClientRectangle,
                    // while still placing the rectangle relative to the origin.
                    System.Drawing.Rectangle rect9 = new System.Drawing.Rectangle((gridBounds.Width - _backgroundImage.Width) / 2, (gridBounds.Height - _backgroundImage.Height) / 2, _backgroundImage.Width, _backgroundImage.Height);
                    graphics.DrawImage(_backgroundImage, rect9, 0, 0, _backgroundImage.Width, _backgroundImage.Height, GraphicsUnit.Pixel, imageAttributes);
                    break;
                case CustImageLayout.Stretch:
                    // Stretch maps the whole image onto gridBounds, so its aspect ratio is not
                    // kept.
                    graphics.DrawImage(_backgroundImage, gridBounds, 0, 0, _backgroundImage.Width, _backgroundImage.Height, GraphicsUnit.Pixel, imageAttributes);
                    break;
                case CustImageLayout.Zoom:
                    // Zoom keeps the aspect ratio by using the smaller scale. A 600 x 300 control
                    // and a 200 x 200 image give scales 3 and 1.5, so the image is drawn at 300 x
                    // 300 with padLeft 150 and padTop 0.
                    double scaleX = ((double)this.ClientRectangle.Width / _backgroundImage.Width);
                    double scaleY = ((double)this.ClientRectangle.Height / _backgroundImage.Height);
                    double scale = Math.Min(scaleX, scaleY);
                    System.Drawing.Size scaledSize = new System.Drawing.Size(Convert.ToInt32(Math.Ceiling(_backgroundImage.Width * scale)), Convert.ToInt32(Math.Ceiling(_backgroundImage.Height * scale)));
                    int padLeft = 0;
                    // Rounding the scaled size up can make it exceed the client size by a pixel;
                    // these checks then leave the padding at 0 instead of letting it go negative.
                    if (this.ClientRectangle.Width > scaledSize.Width)
                    {
                        padLeft = (int)Math.Floor((this.ClientRectangle.Width - scaledSize.Width) / 2d);
                    }
                    int padTop = 0;
                    if (this.ClientRectangle.Height > scaledSize.Height)
                    {
                        padTop = (int)Math.Floor((this.ClientRectangle.Height - scaledSize.Height) / 2d);
                    }
                    System.Drawing.Rectangle rect10 = new System.Drawing.Rectangle(padLeft, padTop, scaledSize.Width, scaledSize.Height);
                    graphics.DrawImage(_backgroundImage, rect10, 0, 0, _backgroundImage.Width, _backgroundImage.Height, GraphicsUnit.Pixel, imageAttributes);
                    break;
            }
            // Disposed here because ImageAttributes holds a native GDI+ handle, and a new one is
            // created on every paint.
            imageAttributes.Dispose();
        }


        /// <summary>
        /// Setting a new image repaints at once. The control stores the reference only, and nothing
        /// in this class disposes the image.
        /// </summary>
        public Image backImage
        {
            get
            {
                return _backgroundImage;
            }
            set
            {
                this._backgroundImage = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Alpha multiplier applied through Matrix33 in PaintBackground: 1 draws the image opaque,
        /// 0 hides it, and the default is 0.5.
        /// </summary>
        float _luminance = 0.5f;

        public float backImageluminance
        {
            get
            {
                return _luminance;
            }
            set
            {
                _luminance = value;
                this.Refresh();
            }
        }



        /// <summary>
        /// Positions and sizes the column named colname. An unknown name makes the indexer return
        /// null, so the next line throws NullReferenceException. A dispIndex outside the column
        /// range is rejected by DataGridView with ArgumentOutOfRangeException. Setting DisplayIndex
        /// shifts the other columns' display indexes.
        /// </summary>
        public void setColStatus(string colname, int width, int dispIndex, bool visible = true)
        {
            var column = this.Columns[colname];
            column.DisplayIndex = dispIndex;
            column.Width = width;
            column.Visible = visible;
        }

    }
}

/*
 * Draws the program's schematic pictures with System.Drawing. Most are small fixed sketches of a
 * beam with a rectangular web hole and its plates; the composite versions add a slab outline and
 * red T shapes. The rest are two model-driven elevations and an interaction chart. Each public
 * method makes a new 24-bit bitmap and its own Graphics, pens, fonts and brushes, then paints
 * fills, outlines, centre lines, paths, then dimensions and labels. It disposes all but the bitmap
 * and returns it. No state is kept between calls, but the interaction chart writes its first
 * case's combined ratio back into the model.
 */
using System;
using WebOpeningsManager.Models;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;


namespace WebOpeningsManager.Services
{
    /// <summary>
    /// Has no fields, so calls can come in any order and one call never changes another's picture;
    /// apart from the shared Brushes.Black used for text, every drawing object a method touches is
    /// created inside it. The methods share one drawing grammar: rectBeam spans the full canvas
    /// width, rectHole is cut out in white, the plates are thin yellow bars on the hole's top and
    /// bottom edges, and dash-dot lines mark centres. Coordinates are integer pixels with y growing
    /// downward, so higher on the drawing means a smaller y.
    /// </summary>
    public class GraphServices
    {
        /// <summary>
        /// Builds a 76 × 57 thumbnail with no input. With xMiddle 38 and yMiddle 29 the beam
        /// rectangle spans x -1 to 77 and y 2 to 52, so its left and right outline edges fall
        /// outside the bitmap and only the top and bottom borders show. The hole spans x 19 to 57
        /// and y 16 to 38, so its centre sits at y 27, two pixels above yMiddle.
        /// </summary>
        public Image Graph_PM()
        {
            // Both scale factors are fixed at 1, so each Convert.ToInt16 below just turns a whole
            // double such as 78.0 into 78. Only the widths and heights are multiplied by them; the
            // offsets from xMiddle and yMiddle are not, so raising either factor would grow the
            // rectangles from their top-left corners instead of about the centre.
            double unitsMultiplier = 1;
            double magnifier = 1;
            // Format24bppRgb has no alpha channel, so the image returned carries no transparency
            // and the WhiteSmoke from Clear is the background wherever nothing else is painted.
            Bitmap image = new Bitmap(76, 57, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics graphics = Graphics.FromImage(image);
            graphics.Clear(Color.WhiteSmoke);

            Pen blackThin = new Pen(Color.Black, 1);
            Pen blackThick = new Pen(Color.Black, 2);
            Pen redThin = new Pen(Color.Red, 2);
            Pen blueThick = new Pen(Color.Blue, 3);
            Font regularFont = new Font("Microsoft Sans Serif", 8);
            SolidBrush Yellow = new SolidBrush(Color.Yellow);
            SolidBrush DarkSpringGreen = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush SpringGreen = new SolidBrush(Color.SpringGreen);
            SolidBrush DarkTurquoise = new SolidBrush(Color.DarkTurquoise);
            SolidBrush Turquoise = new SolidBrush(Color.Turquoise);
            SolidBrush Red = new SolidBrush(Color.Red);
            SolidBrush almostWhite = new SolidBrush(Color.WhiteSmoke);
            SolidBrush White = new SolidBrush(Color.White);
            int xMiddle = 38;
            int yMiddle = 29;

            // Convert.ToInt16 rounds a double to the nearest whole number, sends exact halves to
            // the even neighbour and throws OverflowException beyond the Int16 range, so any
            // non-integer scale here would snap edges to whole pixels.
            Rectangle rectBeam = new Rectangle(xMiddle-39, yMiddle-27, Convert.ToInt16(78 * magnifier * unitsMultiplier), Convert.ToInt16(50 * magnifier * unitsMultiplier));
            Rectangle rectHole = new Rectangle(xMiddle-19, yMiddle-13, Convert.ToInt16(38 * magnifier * unitsMultiplier), Convert.ToInt16(22 * magnifier * unitsMultiplier));

            // In every method rectPlateTop sits on the top edge of the hole and rectPlateBottom
            // under its bottom edge. Both run 10 px past each side of the hole (width + 20).
            Rectangle rectPlateTop = new Rectangle(rectHole.Left - 10, rectHole.Top - 2, rectHole.Width + 20, 2);
            Rectangle rectPlateBottom = new Rectangle(rectHole.Left - 10, rectHole.Bottom, rectHole.Width + 20, 2);

            // The hole's white must be painted after the beam's green, or the beam fill would
            // cover the hole. The plates are filled next; they touch the hole's edges but do not
            // overlap its fill.
            graphics.FillRectangle(SpringGreen, rectBeam);
            graphics.FillRectangle(White, rectHole);
            graphics.FillRectangle(Yellow, rectPlateTop);
            graphics.FillRectangle(Yellow, rectPlateBottom);

            // Outlines come after all fills so no fill can cover a black edge. A 1 px
            // DrawRectangle covers Width + 1 by Height + 1 pixels, so the hole outline's bottom
            // row at y 38 is the same row on which the bottom plate starts.
            graphics.DrawRectangle(blackThin, rectBeam);
            graphics.DrawRectangle(blackThin, rectHole);
            graphics.DrawLine(blackThin, rectBeam.Left, rectBeam.Top + 3, rectBeam.Right, rectBeam.Top + 3);
            graphics.DrawLine(blackThin, rectBeam.Left, rectBeam.Bottom - 3, rectBeam.Right, rectBeam.Bottom - 3);
            graphics.DrawRectangle(blackThin, rectPlateTop);
            graphics.DrawRectangle(blackThin, rectPlateBottom);          

            // The Graphics and drawing tools made here are released; the caller owns the image.
            graphics.Dispose(); blackThin.Dispose(); blackThick.Dispose(); redThin.Dispose(); blueThick.Dispose(); regularFont.Dispose(); Yellow.Dispose(); DarkSpringGreen.Dispose(); SpringGreen.Dispose(); DarkTurquoise.Dispose(); Turquoise.Dispose(); Red.Dispose(); almostWhite.Dispose(); White.Dispose();
            return image;
        }


        /// <summary>
        /// Same picture as Graph_PM on a 100 × 70 canvas with 3 px plates. With xMiddle 50 and
        /// yMiddle 35 the beam spans x -1 to 101 and y 5 to 65, and the hole spans x 25 to 75 and y
        /// 21 to 49, so here the hole is centred exactly on (50, 35).
        /// </summary>
        public Image NonComposite_Type()
        {
            double unitsMultiplier = 1;
            double magnifier = 1;
            Bitmap image = new Bitmap(100, 70, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics graphics = Graphics.FromImage(image);
            graphics.Clear(Color.WhiteSmoke);

            Pen blackThin = new Pen(Color.Black, 1);
            Pen blackThick = new Pen(Color.Black, 2);
            Pen redThin = new Pen(Color.Red, 2);
            Pen blueThick = new Pen(Color.Blue, 3);
            Font regularFont = new Font("Microsoft Sans Serif", 8);
            SolidBrush Yellow = new SolidBrush(Color.Yellow);
            SolidBrush DarkSpringGreen = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush SpringGreen = new SolidBrush(Color.SpringGreen);
            SolidBrush DarkTurquoise = new SolidBrush(Color.DarkTurquoise);
            SolidBrush Turquoise = new SolidBrush(Color.Turquoise);
            SolidBrush Red = new SolidBrush(Color.Red);
            SolidBrush almostWhite = new SolidBrush(Color.WhiteSmoke);
            SolidBrush White = new SolidBrush(Color.White);
            int xMiddle = 50;
            int yMiddle = 35;

            Rectangle rectBeam = new Rectangle(xMiddle - 51, yMiddle - 30, Convert.ToInt16(102 * magnifier * unitsMultiplier), Convert.ToInt16(60 * magnifier * unitsMultiplier));
            // The offsets 25 and 14 are half of the 50 × 28 size, which is what keeps the hole
            // centred; changing a size without its matching offset moves the hole off xMiddle or
            // yMiddle.
            Rectangle rectHole = new Rectangle(xMiddle - 25, yMiddle - 14, Convert.ToInt16(50 * magnifier * unitsMultiplier), Convert.ToInt16(28 * magnifier * unitsMultiplier));

            // The top plate starts at Top - 3 = 18 so its lower edge meets the hole's top at 21;
            // both plates run from x 15 to 85.
            Rectangle rectPlateTop = new Rectangle(rectHole.Left - 10, rectHole.Top - 3, rectHole.Width + 20, 3);
            Rectangle rectPlateBottom = new Rectangle(rectHole.Left - 10, rectHole.Bottom, rectHole.Width + 20, 3);

            graphics.FillRectangle(SpringGreen, rectBeam);
            graphics.FillRectangle(White, rectHole);
            graphics.FillRectangle(Yellow, rectPlateTop);
            graphics.FillRectangle(Yellow, rectPlateBottom);

            graphics.DrawRectangle(blackThin, rectBeam);
            graphics.DrawRectangle(blackThin, rectHole);
            // With the beam from y 5 to 65, the strip lines land at y 8 and y 62.
            graphics.DrawLine(blackThin, rectBeam.Left, rectBeam.Top + 3, rectBeam.Right, rectBeam.Top + 3);
            graphics.DrawLine(blackThin, rectBeam.Left, rectBeam.Bottom - 3, rectBeam.Right, rectBeam.Bottom - 3);
            graphics.DrawRectangle(blackThin, rectPlateTop);
            graphics.DrawRectangle(blackThin, rectPlateBottom);

            // The Graphics and drawing tools made here are released; the caller owns the image.
            graphics.Dispose(); blackThin.Dispose(); blackThick.Dispose(); redThin.Dispose(); blueThick.Dispose(); regularFont.Dispose(); Yellow.Dispose(); DarkSpringGreen.Dispose(); SpringGreen.Dispose(); DarkTurquoise.Dispose(); Turquoise.Dispose(); Red.Dispose(); almostWhite.Dispose(); White.Dispose();
            return image;
        }


        /// <summary>
        /// Sizes the beam and hole from three fixed dimensions and adds a khaki slab outline above
        /// the beam with three red T shapes rising from its top edge. magnifierSlab = 54 / 21 ≈
        /// 2.571 turns the 21-unit depth into exactly 54 px. Both divisions are done in double
        /// because beamDepth is a double; with two integers, 54 / 21 would give 2.
        /// </summary>
        public Image Composite_Type()
        {
            double holeWidth = 20;
            double holeHeight = 10;
            double beamDepth = 21;
            double magnifierSlab = 54 / beamDepth;
            // Every slab and T coordinate below is multiplied by magnifierSlab2 / 2 ≈ 0.238, so an
            // offset written as 156 lands about 37 px from xMiddle and a rise written as 20 is
            // about 5 px.
            double magnifierSlab2 = 10 / beamDepth;
            Image image = new Bitmap(100, 70, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics graphics = Graphics.FromImage(image);
            graphics.Clear(Color.WhiteSmoke);

            Pen blackThin = new Pen(Color.Black, 1);
            Pen blackThick = new Pen(Color.Black, 2);
            Pen redThin = new Pen(Color.Red, 2);
            Pen blueThick = new Pen(Color.Blue, 3);
            Font regularFont = new Font("Microsoft Sans Serif", 8);
            SolidBrush Yellow = new SolidBrush(Color.Yellow);
            SolidBrush Khaki = new SolidBrush(Color.Khaki);
            SolidBrush DarkSpringGreen = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush SpringGreen = new SolidBrush(Color.SpringGreen);
            SolidBrush DarkTurquoise = new SolidBrush(Color.DarkTurquoise);
            SolidBrush Turquoise = new SolidBrush(Color.Turquoise);
            SolidBrush Red = new SolidBrush(Color.Red);
            SolidBrush almostWhite = new SolidBrush(Color.WhiteSmoke);
            SolidBrush White = new SolidBrush(Color.White);
            int xMiddle = 50;
            int yMiddle = 38;

            // Trace: y = 38 - 21 × 2.571 / 2 = 38 - 27 = 11 and height 54, so the beam runs from y
            // 11 to 65. The x of -1 and width 102 put the side edges just off the 100 px canvas.
            Rectangle rectBeam = new Rectangle(Convert.ToInt16(xMiddle-51), Convert.ToInt16(yMiddle - beamDepth * magnifierSlab / 2), 102, Convert.ToInt16(beamDepth * magnifierSlab));
            // Trace: x = 50 - 25.71 rounds to 24, y = 38 - 12.86 rounds to 25, width 51.43 rounds
            // to 51 and height 25.71 rounds to 26, so the hole covers x 24 to 75 and y 25 to 51.
            // Each value is rounded on its own, so the integer edges can sit up to half a pixel
            // from the exact ones.
            Rectangle rectHole = new Rectangle(Convert.ToInt16(xMiddle - holeWidth * magnifierSlab / 2), Convert.ToInt16(yMiddle - holeHeight * magnifierSlab / 2), Convert.ToInt16(holeWidth * magnifierSlab), Convert.ToInt16(holeHeight * magnifierSlab));

            // With the hole at x 24 and width 51, both plates run from x 14 to 85; the top one
            // covers y 22 to 25 and the bottom one starts at y 51.
            Rectangle rectPlateTop = new Rectangle(rectHole.Left - 10, rectHole.Top - 3, rectHole.Width + 20, 3);
            Rectangle rectPlateBottom = new Rectangle(rectHole.Left - 10, rectHole.Bottom, rectHole.Width + 20, 3);

            graphics.FillRectangle(SpringGreen, rectBeam);
            graphics.FillRectangle(White, rectHole);
            graphics.FillRectangle(Yellow, rectPlateTop);
            graphics.FillRectangle(Yellow, rectPlateBottom);

            graphics.DrawRectangle(blackThin, rectBeam);
            graphics.DrawRectangle(blackThin, rectHole);
            graphics.DrawLine(blackThin, rectBeam.Left, rectBeam.Top + 3, rectBeam.Right, rectBeam.Top + 3);
            graphics.DrawLine(blackThin, rectBeam.Left, rectBeam.Bottom - 3, rectBeam.Right, rectBeam.Bottom - 3);
            graphics.DrawRectangle(blackThin, rectPlateTop);
            graphics.DrawRectangle(blackThin, rectPlateBottom);

            // Seventeen points trace one closed outline. It runs along the beam top at y 11,
            // climbs to about y 6, crosses, drops back, three times. Then it goes out to
            // rectBeam.Left, up to the slab top at about y 1, across to rectBeam.Right and back
            // in. Traced, the lobes resting on the beam cover x 73–87, 43–57 and 13–27, widening
            // to 70–90, 40–60 and 10–30 at y 6, so their centres are 80, 50 and 20. The last point
            // repeats the first.
            Point[] points = new Point[] { new Point(Convert.ToInt16(xMiddle + 156 * magnifierSlab2 / 2), rectBeam.Top), new Point(Convert.ToInt16(xMiddle + 96 * magnifierSlab2 / 2), rectBeam.Top),
            new Point(Convert.ToInt16(xMiddle + 86 * magnifierSlab2 / 2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab2 / 2)), new Point(Convert.ToInt16(xMiddle + 40 * magnifierSlab2 / 2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab2 / 2)),
            new Point(Convert.ToInt16(xMiddle + 30 * magnifierSlab2 / 2), rectBeam.Top), new Point(Convert.ToInt16(xMiddle - 30 * magnifierSlab2 / 2), rectBeam.Top), new Point(Convert.ToInt16(xMiddle - 40 * magnifierSlab2 / 2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab2 / 2)),
            new Point(Convert.ToInt16(xMiddle - 86*magnifierSlab2/2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab2 / 2)), new Point(Convert.ToInt16(xMiddle - 96 * magnifierSlab2 / 2), rectBeam.Top), new Point(Convert.ToInt16(xMiddle - 156 * magnifierSlab2 / 2), rectBeam.Top),
            new Point(Convert.ToInt16(xMiddle - 166 * magnifierSlab2 / 2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab2 / 2)), new Point(Convert.ToInt16(rectBeam.Left + 0 * magnifierSlab2 / 2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab2 / 2)),
            new Point(Convert.ToInt16(rectBeam.Left + 0 * magnifierSlab2 / 2), Convert.ToInt16(rectBeam.Top - 40 * magnifierSlab2 / 2)), new Point(Convert.ToInt16(rectBeam.Right - 0 * magnifierSlab2 / 2), Convert.ToInt16(rectBeam.Top - 40 * magnifierSlab2 / 2)),
            new Point(Convert.ToInt16(rectBeam.Right - 0 * magnifierSlab2 / 2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab2 / 2)), new Point(Convert.ToInt16(xMiddle + 166 * magnifierSlab2 / 2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab2 / 2)), new Point(Convert.ToInt16(xMiddle + 156 * magnifierSlab2 / 2), rectBeam.Top) };
            // One type byte per point: Start for the first and Line for the other sixteen, making
            // a single polyline. If a point is added or removed, this array must change with it,
            // since the two arrays are paired by index.
            byte[] types = new byte[] { (byte)PathPointType.Start, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line,
                (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line,
                (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line,(byte)PathPointType.Line,(byte)PathPointType.Line};

            System.Drawing.Drawing2D.GraphicsPath myPath = new System.Drawing.Drawing2D.GraphicsPath(points, types);
            // FillPath closes the figure itself; DrawPath then traces the outline over the fill.
            // Because this runs after the beam outline, the khaki path's segments along y 11
            // overlay parts of the beam's top edge.
            graphics.FillPath(Khaki, myPath);
            graphics.DrawPath(blackThin, myPath);

            // Eight points form a T: a stem from x 49 to 51 rising from the beam top at y 11 to y
            // 4, and a cap from x 48 to 52 between y 3 and y 4. Centred on x 50, it stands in the
            // middle lobe of the slab outline.
            Point[] points1 = new Point[] { new Point(Convert.ToInt16(xMiddle - 5 * magnifierSlab2 / 2), rectBeam.Top), new Point(Convert.ToInt16(xMiddle - 5 * magnifierSlab2 / 2), Convert.ToInt16(rectBeam.Top - 30 * magnifierSlab2 / 2)),
            new Point(Convert.ToInt16(xMiddle - 7 * magnifierSlab2 / 2), Convert.ToInt16(rectBeam.Top - 30 * magnifierSlab2 / 2)), new Point(Convert.ToInt16(xMiddle - 7 * magnifierSlab2 / 2), Convert.ToInt16(rectBeam.Top - 35 * magnifierSlab2 / 2)),
            new Point(Convert.ToInt16(xMiddle + 7 * magnifierSlab2 / 2), Convert.ToInt16(rectBeam.Top - 35 * magnifierSlab2 / 2)), new Point(Convert.ToInt16(xMiddle + 7 * magnifierSlab2 / 2), Convert.ToInt16(rectBeam.Top - 30 * magnifierSlab2 / 2)),
            new Point(Convert.ToInt16(xMiddle + 5 * magnifierSlab2 / 2), Convert.ToInt16(rectBeam.Top - 30 * magnifierSlab2 / 2)), new Point(Convert.ToInt16(xMiddle + 5 * magnifierSlab2 / 2), rectBeam.Top) };
            byte[] types1 = new byte[] { (byte)PathPointType.Start, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line,
                (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line };
            System.Drawing.Drawing2D.GraphicsPath myPath1 = new System.Drawing.Drawing2D.GraphicsPath(points1, types1);
            graphics.FillPath(Red, myPath1);
            graphics.DrawPath(blackThin, myPath1);
            // TranslateTransform multiplies into the current transform, so the copy at -30 needs
            // ResetTransform first; without it the second shift would cancel the first and the
            // third T would land on the original. The shifts of +30 and -30 put the copies at x 80
            // and 20, the centres of the outer lobes traced above.
            graphics.TranslateTransform(30, 0);
            graphics.FillPath(Red, myPath1);
            graphics.DrawPath(blackThin, myPath1);
            graphics.ResetTransform();
            graphics.TranslateTransform(-30, 0);
            graphics.FillPath(Red, myPath1);
            graphics.DrawPath(blackThin, myPath1);
            graphics.ResetTransform();

            // The Graphics and drawing tools made here are released; the caller owns the image.
            graphics.Dispose(); blackThin.Dispose(); blackThick.Dispose(); redThin.Dispose(); blueThick.Dispose(); regularFont.Dispose(); Yellow.Dispose(); Khaki.Dispose(); DarkSpringGreen.Dispose(); SpringGreen.Dispose(); DarkTurquoise.Dispose(); Turquoise.Dispose(); Red.Dispose(); almostWhite.Dispose(); White.Dispose(); myPath.Dispose(); myPath1.Dispose();
            return image;
        }


        /// <summary>
        /// Builds a 250 × 200 dimensioned sketch with no input: the beam with darker bands top and
        /// bottom, the hole, plates and two dash-dot centre lines, then dimensions labelled "ao",
        /// "ho" and "e". With xMiddle 125 and yMiddle 100 the beam spans y 30 to 170 and the hole x
        /// 65 to 185 and y 55 to 125, so the hole centre is at y 90, 10 px above yMiddle; the "e"
        /// dimension spans that 10 px gap.
        /// </summary>
        public Image NonComposite_Geometry()
        {
            double unitsMultiplier = 1;
            double magnifier = 1;
            Bitmap image = new Bitmap(250, 200, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics graphics = Graphics.FromImage(image);
            graphics.Clear(Color.WhiteSmoke);

            Pen blackThin = new Pen(Color.Black, 1);
            Pen blackThick = new Pen(Color.Black, 2);
            Pen redThin = new Pen(Color.Red, 2);
            Pen blueThick = new Pen(Color.Blue, 3);
            Font regularFont = new Font("Microsoft Sans Serif", 8);
            // With Alignment Center, DrawString centres the text horizontally on the given x; the
            // given y is still the top of the text, so labels hang below their point.
            StringFormat stringCenter = new StringFormat();
            stringCenter.Alignment = StringAlignment.Center;
            SolidBrush Yellow = new SolidBrush(Color.Yellow);
            SolidBrush DarkSpringGreen = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush SpringGreen = new SolidBrush(Color.SpringGreen);
            SolidBrush DarkTurquoise = new SolidBrush(Color.DarkTurquoise);
            SolidBrush Turquoise = new SolidBrush(Color.Turquoise);
            SolidBrush Red = new SolidBrush(Color.Red);
            SolidBrush almostWhite = new SolidBrush(Color.WhiteSmoke);
            SolidBrush White = new SolidBrush(Color.White);
            int xMiddle = 125;
            int yMiddle = 100;

            // Trace: x -1, y 30, 252 × 140, so the side edges fall just outside the 250 px canvas
            // and the beam spans y 30 to 170.
            Rectangle rectBeam = new Rectangle(xMiddle - 126, yMiddle - 70, Convert.ToInt16(252 * magnifier * unitsMultiplier), Convert.ToInt16(140 * magnifier * unitsMultiplier));
            // This rectangle is the web band between the flanges. It is inset 5 px top and bottom,
            // so the darker DarkSpringGreen strips left showing are the flanges.
            Rectangle rectWeb = new Rectangle(rectBeam.Left, rectBeam.Top + 5, rectBeam.Width, rectBeam.Height - 10);

            // Against the 120 × 70 size, the offset 60 centres the hole on x 125, but the offset
            // 45 is not half of 70: the centre lands at 55 + 35 = 90. The "e" dimension and the
            // second centre line both rely on that 10 px rise.
            Rectangle rectHole = new Rectangle(xMiddle - 60, yMiddle - 45, Convert.ToInt16(120 * magnifier * unitsMultiplier), Convert.ToInt16(70 * magnifier * unitsMultiplier));

            // These plates overhang the hole by 20 px a side, width + 40, spanning x 45 to 205.
            // The height dimension below is positioned from rectPlateBottom.Left, so moving the
            // plates moves that dimension too.
            Rectangle rectPlateTop = new Rectangle(rectHole.Left - 20, rectHole.Top - 3, rectHole.Width + 40, 3);
            Rectangle rectPlateBottom = new Rectangle(rectHole.Left - 20, rectHole.Bottom, rectHole.Width + 40, 3);

            // DarkSpringGreen fills the whole beam first, then rectWeb paints SpringGreen over all
            // but 5 px at top and bottom; swapping these two fills would hide the dark bands.
            graphics.FillRectangle(DarkSpringGreen, rectBeam);
            graphics.FillRectangle(SpringGreen, rectWeb);
            graphics.FillRectangle(White, rectHole);
            graphics.FillRectangle(Yellow, rectPlateTop);
            graphics.FillRectangle(Yellow, rectPlateBottom);

            graphics.DrawRectangle(blackThin, rectBeam);
            graphics.DrawRectangle(blackThin, rectWeb);
            graphics.DrawRectangle(blackThin, rectHole);
            graphics.DrawRectangle(blackThin, rectPlateTop);
            graphics.DrawRectangle(blackThin, rectPlateBottom);
            // blackThin serves every line in the method, so its DashStyle is switched to
            // DashDotDot just for the two centre lines and set back to Solid straight after;
            // without the reset, every dimension line below would also be dashed. The first line
            // is the beam centre at y 100; the second, at y 90, passes through the hole's centre
            // and runs 10 px past each side of it.
            blackThin.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
            graphics.DrawLine(blackThin, rectBeam.Left, yMiddle, rectBeam.Right, yMiddle);
            graphics.DrawLine(blackThin, rectHole.Left - 10, yMiddle - 10, rectHole.Right + 10, yMiddle - 10);
            blackThin.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            // Hole width dimension: a line at y 145, 20 px below the hole and 5 px past each side.
            // Extension lines at x 65 and 185 run from 5 to 25 px below the hole. Short 45° ticks,
            // 6 px across, are centred where the dimension line crosses each extension. The label
            // is centred on x 125 with its top on the dimension line, so it reads just below it.
            graphics.DrawLine(blackThin, rectHole.Left - 5, rectHole.Bottom + 20, rectHole.Right + 5, rectHole.Bottom + 20);
            graphics.DrawLine(blackThin, rectHole.Left, rectHole.Bottom + 5, rectHole.Left, rectHole.Bottom + 25);
            graphics.DrawLine(blackThin, rectHole.Right, rectHole.Bottom + 5, rectHole.Right, rectHole.Bottom + 25);
            graphics.DrawLine(blackThin, rectHole.Left - 3, rectHole.Bottom + 20 + 3, rectHole.Left + 3, rectHole.Bottom + 20 - 3);
            graphics.DrawLine(blackThin, rectHole.Right - 3, rectHole.Bottom + 20 + 3, rectHole.Right + 3, rectHole.Bottom + 20 - 3);
            graphics.DrawString("ao", regularFont, Brushes.Black, rectHole.Left + rectHole.Width / 2, rectHole.Bottom + 20, stringCenter);

            // Height dimension left of the plates: the vertical line sits at x 30, 15 px left of
            // rectPlateBottom.Left at 45, and runs from y 130 to 50, 5 px past the hole's bottom
            // at 125 and top at 55. Extension lines at those two heights reach from x 40 to 25,
            // and a tick crosses the line at each end.
            graphics.DrawLine(blackThin, rectPlateBottom.Left - 15, rectHole.Bottom + 5, rectPlateBottom.Left - 15, rectHole.Top - 5);
            graphics.DrawLine(blackThin, rectPlateBottom.Left - 5, rectHole.Bottom, rectPlateBottom.Left - 20, rectHole.Bottom);
            graphics.DrawLine(blackThin, rectPlateBottom.Left - 5, rectHole.Top, rectPlateBottom.Left - 20, rectHole.Top);
            graphics.DrawLine(blackThin, rectPlateBottom.Left - 15 - 3, rectHole.Bottom + 3, rectPlateBottom.Left - 15 + 3, rectHole.Bottom - 3);
            graphics.DrawLine(blackThin, rectPlateBottom.Left - 15 - 3, rectHole.Top + 3, rectPlateBottom.Left - 15 + 3, rectHole.Top - 3);
            // With centred alignment at x 21, the text's centre sits 9 px left of the dimension
            // line; y 87 is the hole's mid-height minus 3, lifting the text so it lines up roughly
            // with the middle of the line.
            graphics.DrawString("ho", regularFont, Brushes.Black, rectPlateBottom.Left - 24, rectHole.Top + rectHole.Height / 2 - 3, stringCenter);

            // The "e" dimension stands 20 px right of the hole at x 205 and runs from y 105 to 85,
            // 5 px past both centre lines at 100 and 90. Only the hole's centre line gets a short
            // extension, from x 200 to 210, since the beam centre line already crosses the full
            // width. Ticks mark y 100 and 90, and the label starts at x 211, y 87.
            graphics.DrawLine(blackThin, rectHole.Right + 20, yMiddle + 5, rectHole.Right + 20, yMiddle - 15);
            graphics.DrawLine(blackThin, rectHole.Right + 15, yMiddle - 10, rectHole.Right + 25, yMiddle - 10);
            graphics.DrawLine(blackThin, rectHole.Right + 20 - 3, yMiddle + 3, rectHole.Right + 20 + 3, yMiddle - 3);
            graphics.DrawLine(blackThin, rectHole.Right + 20 - 3, yMiddle - 10 + 3, rectHole.Right + 20 + 3, yMiddle - 10 - 3);
            graphics.DrawString("e", regularFont, Brushes.Black, rectHole.Right + 26, yMiddle - 13);           
        
        
            // The Graphics and drawing tools made here are released; the caller owns the image.
            graphics.Dispose(); blackThin.Dispose(); blackThick.Dispose(); redThin.Dispose(); blueThick.Dispose(); regularFont.Dispose(); stringCenter.Dispose(); Yellow.Dispose(); DarkSpringGreen.Dispose(); SpringGreen.Dispose(); DarkTurquoise.Dispose(); Turquoise.Dispose(); Red.Dispose(); almostWhite.Dispose(); White.Dispose();
            return image;
        }

        /// <summary>
        /// Same sketch as NonComposite_Geometry moved 10 px lower, with yMiddle 110, to leave room
        /// above the beam for a slab outline, three red T shapes and a fourth dimension labelled
        /// "ts". magnifierSlab = 25 / 21 ≈ 1.190, and every slab coordinate is multiplied by half
        /// of it, about 0.595. The beam spans y 40 to 180 and the hole x 65 to 185, y 65 to 135, so
        /// the hole centre is again 10 px above yMiddle, at y 100.
        /// </summary>
        public Image Composite_Geometry()
        {
            double beamDepth = 21;
            double unitsMultiplier = 1;
            double magnifier = 1;
            double magnifierSlab = 25 / beamDepth;
            Image image = new Bitmap(250, 200, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics graphics = Graphics.FromImage(image);
            graphics.Clear(Color.WhiteSmoke);


            Pen blackThin = new Pen(Color.Black, 1);
            Pen blackThick = new Pen(Color.Black, 2);
            Pen redThin = new Pen(Color.Red, 2);
            Pen blueThick = new Pen(Color.Blue, 3);
            Font regularFont = new Font("Microsoft Sans Serif", 8);
            StringFormat stringCenter = new StringFormat();
            stringCenter.Alignment = StringAlignment.Center;
            SolidBrush Yellow = new SolidBrush(Color.Yellow);
            SolidBrush Khaki = new SolidBrush(Color.Khaki);
            SolidBrush DarkSpringGreen = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush SpringGreen = new SolidBrush(Color.SpringGreen);
            SolidBrush DarkTurquoise = new SolidBrush(Color.DarkTurquoise);
            SolidBrush Turquoise = new SolidBrush(Color.Turquoise);
            SolidBrush Red = new SolidBrush(Color.Red);
            SolidBrush almostWhite = new SolidBrush(Color.WhiteSmoke);
            SolidBrush White = new SolidBrush(Color.White);
            int xMiddle = 125;
            int yMiddle = 110;

            Rectangle rectBeam = new Rectangle(xMiddle - 126, yMiddle - 70, Convert.ToInt16(252 * magnifier * unitsMultiplier), Convert.ToInt16(140 * magnifier * unitsMultiplier));
            Rectangle rectWeb = new Rectangle(rectBeam.Left, rectBeam.Top + 5, rectBeam.Width, rectBeam.Height - 10);

            Rectangle rectHole = new Rectangle(xMiddle - 60, yMiddle - 45, Convert.ToInt16(120 * magnifier * unitsMultiplier), Convert.ToInt16(70 * magnifier * unitsMultiplier));

            Rectangle rectPlateTop = new Rectangle(rectHole.Left - 20, rectHole.Top - 3, rectHole.Width + 40, 3);
            Rectangle rectPlateBottom = new Rectangle(rectHole.Left - 20, rectHole.Bottom, rectHole.Width + 40, 3);

            graphics.FillRectangle(DarkSpringGreen, rectBeam);
            graphics.FillRectangle(SpringGreen, rectWeb);
            graphics.FillRectangle(White, rectHole);
            graphics.FillRectangle(Yellow, rectPlateTop);
            graphics.FillRectangle(Yellow, rectPlateBottom);

            graphics.DrawRectangle(blackThin, rectBeam);
            graphics.DrawRectangle(blackThin, rectWeb);
            graphics.DrawRectangle(blackThin, rectHole);
            graphics.DrawRectangle(blackThin, rectPlateTop);
            graphics.DrawRectangle(blackThin, rectPlateBottom);
            blackThin.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
            graphics.DrawLine(blackThin, rectBeam.Left, yMiddle, rectBeam.Right, yMiddle);
            graphics.DrawLine(blackThin, rectHole.Left - 10, yMiddle - 10, rectHole.Right + 10, yMiddle - 10);
            blackThin.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            // The same seventeen-point outline as in Composite_Type at a larger scale. With the
            // 0.595 factor the lobes rest on the beam top at y 40 over x 182–218, 107–143 and
            // 32–68 and widen to 176–224, 101–149 and 26–74 at y 28. The slab top lies at y 16
            // from rectBeam.Left to rectBeam.Right, and the lobe centres are 200, 125 and 50, 75
            // px apart.
            Point[] points = new Point[] { new Point(Convert.ToInt16(xMiddle + 156 * magnifierSlab / 2), rectBeam.Top), new Point(Convert.ToInt16(xMiddle + 96 * magnifierSlab / 2), rectBeam.Top),
            new Point(Convert.ToInt16(xMiddle + 86 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab / 2)), new Point(Convert.ToInt16(xMiddle + 40 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab / 2)),
            new Point(Convert.ToInt16(xMiddle + 30 * magnifierSlab / 2), rectBeam.Top), new Point(Convert.ToInt16(xMiddle - 30 * magnifierSlab / 2), rectBeam.Top), new Point(Convert.ToInt16(xMiddle - 40 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab / 2)),
            new Point(Convert.ToInt16(xMiddle - 86*magnifierSlab/2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab / 2)), new Point(Convert.ToInt16(xMiddle - 96 * magnifierSlab / 2), rectBeam.Top), new Point(Convert.ToInt16(xMiddle - 156 * magnifierSlab / 2), rectBeam.Top),
            new Point(Convert.ToInt16(xMiddle - 166 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab / 2)), new Point(Convert.ToInt16(rectBeam.Left + 0 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab / 2)),
            new Point(Convert.ToInt16(rectBeam.Left + 0 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 40 * magnifierSlab / 2)), new Point(Convert.ToInt16(rectBeam.Right - 0 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 40 * magnifierSlab / 2)),
            new Point(Convert.ToInt16(rectBeam.Right - 0 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab / 2)), new Point(Convert.ToInt16(xMiddle + 166 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab / 2)), new Point(Convert.ToInt16(xMiddle + 156 * magnifierSlab / 2), rectBeam.Top) };
            // Seventeen entries for seventeen points, a Start then sixteen Lines; the two arrays
            // are paired by index and must keep the same length.
            byte[] types = new byte[] { (byte)PathPointType.Start, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line,
                (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line,
                (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line,(byte)PathPointType.Line,(byte)PathPointType.Line};

            System.Drawing.Drawing2D.GraphicsPath myPath = new System.Drawing.Drawing2D.GraphicsPath(points, types);
            graphics.FillPath(Khaki, myPath);
            graphics.DrawPath(blackThin, myPath);

            // Traced: the stem runs from x 122 to 128, from the beam top at y 40 up to y 24, and
            // the cap from x 120 to 130 between y 21 and 24. Rises of 27 and 32 against the
            // outline's 40 keep the cap below the slab top at y 16.
            Point[] points1 = new Point[] { new Point(Convert.ToInt16(xMiddle - 5 * magnifierSlab / 2), rectBeam.Top), new Point(Convert.ToInt16(xMiddle - 5 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 27 * magnifierSlab / 2)),
            new Point(Convert.ToInt16(xMiddle - 8 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 27 * magnifierSlab / 2)), new Point(Convert.ToInt16(xMiddle - 8 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 32 * magnifierSlab / 2)),
            new Point(Convert.ToInt16(xMiddle + 8 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 32 * magnifierSlab / 2)), new Point(Convert.ToInt16(xMiddle + 8 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 27 * magnifierSlab / 2)),
            new Point(Convert.ToInt16(xMiddle + 5 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 27 * magnifierSlab / 2)), new Point(Convert.ToInt16(xMiddle + 5 * magnifierSlab / 2), rectBeam.Top) };
            byte[] types1 = new byte[] { (byte)PathPointType.Start, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line,
                (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line };
            System.Drawing.Drawing2D.GraphicsPath myPath1 = new System.Drawing.Drawing2D.GraphicsPath(points1, types1);
            graphics.FillPath(Red, myPath1);
            graphics.DrawPath(blackThin, myPath1);
            // Shifts of +75 and -75 put the copies on x 200 and 50, the outer lobe centres traced
            // above, with a ResetTransform between them because transforms accumulate. If the lobe
            // spacing in the outline changes, these two offsets have to change with it.
            graphics.TranslateTransform(75, 0);
            graphics.FillPath(Red, myPath1);
            graphics.DrawPath(blackThin, myPath1);
            graphics.ResetTransform();
            graphics.TranslateTransform(-75, 0);
            graphics.FillPath(Red, myPath1);
            graphics.DrawPath(blackThin, myPath1);
            graphics.ResetTransform();

            // The width, height and "e" dimensions are drawn as in NonComposite_Geometry; with
            // everything 10 px lower, the width line is at y 155, the height line at x 30 runs
            // from y 140 to 60, and the "e" line at x 205 runs from y 115 to 95.
            graphics.DrawLine(blackThin, rectHole.Left - 5, rectHole.Bottom + 20, rectHole.Right + 5, rectHole.Bottom + 20);
            graphics.DrawLine(blackThin, rectHole.Left, rectHole.Bottom + 5, rectHole.Left, rectHole.Bottom + 25);
            graphics.DrawLine(blackThin, rectHole.Right, rectHole.Bottom + 5, rectHole.Right, rectHole.Bottom + 25);
            graphics.DrawLine(blackThin, rectHole.Left - 3, rectHole.Bottom + 20 + 3, rectHole.Left + 3, rectHole.Bottom + 20 - 3);
            graphics.DrawLine(blackThin, rectHole.Right - 3, rectHole.Bottom + 20 + 3, rectHole.Right + 3, rectHole.Bottom + 20 - 3);
            graphics.DrawString("ao", regularFont, Brushes.Black, rectHole.Left + rectHole.Width / 2, rectHole.Bottom + 20, stringCenter);

            graphics.DrawLine(blackThin, rectPlateBottom.Left - 15, rectHole.Bottom + 5, rectPlateBottom.Left - 15, rectHole.Top - 5);
            graphics.DrawLine(blackThin, rectPlateBottom.Left - 5, rectHole.Bottom, rectPlateBottom.Left - 20, rectHole.Bottom);
            graphics.DrawLine(blackThin, rectPlateBottom.Left - 5, rectHole.Top, rectPlateBottom.Left - 20, rectHole.Top);
            graphics.DrawLine(blackThin, rectPlateBottom.Left - 15 - 3, rectHole.Bottom + 3, rectPlateBottom.Left - 15 + 3, rectHole.Bottom - 3);
            graphics.DrawLine(blackThin, rectPlateBottom.Left - 15 - 3, rectHole.Top + 3, rectPlateBottom.Left - 15 + 3, rectHole.Top - 3);
            graphics.DrawString("ho", regularFont, Brushes.Black, rectPlateBottom.Left - 24, rectHole.Top + rectHole.Height / 2 - 3, stringCenter);

            graphics.DrawLine(blackThin, rectHole.Right + 20, yMiddle + 5, rectHole.Right + 20, yMiddle - 15);
            graphics.DrawLine(blackThin, rectHole.Right + 15, yMiddle - 10, rectHole.Right + 25, yMiddle - 10);
            graphics.DrawLine(blackThin, rectHole.Right + 20 - 3, yMiddle + 3, rectHole.Right + 20 + 3, yMiddle - 3);
            graphics.DrawLine(blackThin, rectHole.Right + 20 - 3, yMiddle - 10 + 3, rectHole.Right + 20 + 3, yMiddle - 10 - 3);
            graphics.DrawString("e", regularFont, Brushes.Black, rectHole.Right + 26, yMiddle - 13);

            // The "ts" dimension stands at x 163, 22 px in from the hole's right edge. It starts 5
            // px below the beam top, at y 45, and ends 5 px above the slab top, at y 11; that top
            // is Convert.ToInt16(40 - 23.81) = 16. Ticks mark y 40 and 16, and the label goes to
            // the right at x 167, y 2. The slab-top y is recomputed with the outline's own
            // expression, so the two stay in step.
            graphics.DrawLine(blackThin, rectHole.Right - 22, rectBeam.Top + 5, rectHole.Right - 22, Convert.ToInt16(rectBeam.Top - 40 * magnifierSlab / 2) - 5);
            graphics.DrawLine(blackThin, rectHole.Right - 22 - 3, rectBeam.Top + 3, rectHole.Right - 22 + 3, rectBeam.Top - 3);
            graphics.DrawLine(blackThin, rectHole.Right - 22 - 3, Convert.ToInt16(rectBeam.Top - 40 * magnifierSlab / 2) + 3, rectHole.Right - 22 + 3, Convert.ToInt16(rectBeam.Top - 40 * magnifierSlab / 2) - 3);
            graphics.DrawString("ts", regularFont, Brushes.Black, rectHole.Right - 18, Convert.ToInt16(rectBeam.Top - 40 * magnifierSlab / 2) - 14);

            // The Graphics and drawing tools made here are released; the caller owns the image.
            graphics.Dispose(); blackThin.Dispose(); blackThick.Dispose(); redThin.Dispose(); blueThick.Dispose(); regularFont.Dispose(); stringCenter.Dispose(); Yellow.Dispose(); Khaki.Dispose(); DarkSpringGreen.Dispose(); SpringGreen.Dispose(); DarkTurquoise.Dispose(); Turquoise.Dispose(); Red.Dispose(); almostWhite.Dispose(); White.Dispose(); myPath.Dispose(); myPath1.Dispose();
            return image;
        }

        /// <summary>
        /// Draws the same base as NonComposite_Geometry at the same pixel positions: beam, bands,
        /// hole, plates and both centre lines. It adds no dimensions, only the words "Plate" and
        /// "Beam". The bottom plate spans x 45 to 205 and y 125 to 128, which fixes where the
        /// "Plate" label and its leader land.
        /// </summary>
        public Image NonComposite_Materials()
        {
            double unitsMultiplier = 1;
            double magnifier = 1;
            Bitmap image = new Bitmap(250, 200, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics graphics = Graphics.FromImage(image);
            graphics.Clear(Color.WhiteSmoke);

            Pen blackThin = new Pen(Color.Black, 1);
            Pen blackThick = new Pen(Color.Black, 2);
            Pen redThin = new Pen(Color.Red, 2);
            Pen blueThick = new Pen(Color.Blue, 3);
            Font regularFont = new Font("Microsoft Sans Serif", 8);
            StringFormat stringCenter = new StringFormat();
            stringCenter.Alignment = StringAlignment.Center;
            SolidBrush Yellow = new SolidBrush(Color.Yellow);
            SolidBrush DarkSpringGreen = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush SpringGreen = new SolidBrush(Color.SpringGreen);
            SolidBrush DarkTurquoise = new SolidBrush(Color.DarkTurquoise);
            SolidBrush Turquoise = new SolidBrush(Color.Turquoise);
            SolidBrush Red = new SolidBrush(Color.Red);
            SolidBrush almostWhite = new SolidBrush(Color.WhiteSmoke);
            SolidBrush White = new SolidBrush(Color.White);
            int xMiddle = 125;
            int yMiddle = 100;

            Rectangle rectBeam = new Rectangle(xMiddle - 126, yMiddle - 70, Convert.ToInt16(252 * magnifier * unitsMultiplier), Convert.ToInt16(140 * magnifier * unitsMultiplier));
            Rectangle rectWeb = new Rectangle(rectBeam.Left, rectBeam.Top + 5, rectBeam.Width, rectBeam.Height - 10);

            Rectangle rectHole = new Rectangle(xMiddle - 60, yMiddle - 45, Convert.ToInt16(120 * magnifier * unitsMultiplier), Convert.ToInt16(70 * magnifier * unitsMultiplier));

            Rectangle rectPlateTop = new Rectangle(rectHole.Left - 20, rectHole.Top - 3, rectHole.Width + 40, 3);
            Rectangle rectPlateBottom = new Rectangle(rectHole.Left - 20, rectHole.Bottom, rectHole.Width + 40, 3);

            graphics.FillRectangle(DarkSpringGreen, rectBeam);
            graphics.FillRectangle(SpringGreen, rectWeb);
            graphics.FillRectangle(White, rectHole);
            graphics.FillRectangle(Yellow, rectPlateTop);
            graphics.FillRectangle(Yellow, rectPlateBottom);

            graphics.DrawRectangle(blackThin, rectBeam);
            graphics.DrawRectangle(blackThin, rectWeb);
            graphics.DrawRectangle(blackThin, rectHole);
            graphics.DrawRectangle(blackThin, rectPlateTop);
            graphics.DrawRectangle(blackThin, rectPlateBottom);
            blackThin.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
            graphics.DrawLine(blackThin, rectBeam.Left, yMiddle, rectBeam.Right, yMiddle);
            graphics.DrawLine(blackThin, rectHole.Left - 10, yMiddle - 10, rectHole.Right + 10, yMiddle - 10);
            blackThin.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            // The label's top-left is at (179, 138), 26 px in from the plate's right end and 10 px
            // below it. The leader starts at (175, 143), just left of the text, and ends on the
            // plate's lower edge at (145, 128), 40 px in from the hole's right edge.
            graphics.DrawString("Plate", regularFont, Brushes.Black, rectPlateBottom.Right - 26, rectPlateBottom.Bottom + 10);
            graphics.DrawLine(blackThin, rectPlateBottom.Right - 30, rectPlateBottom.Bottom + 15, rectHole.Right - 40, rectPlateBottom.Bottom);

            // Placed at (19, 150), 20 px in from the beam's left and bottom edges, inside the
            // lower part of the web area.
            graphics.DrawString("Beam", regularFont, Brushes.Black, rectBeam.Left + 20, rectBeam.Bottom - 20);
            // The Graphics and drawing tools made here are released; the caller owns the image.
            graphics.Dispose(); blackThin.Dispose(); blackThick.Dispose(); redThin.Dispose(); blueThick.Dispose(); regularFont.Dispose(); stringCenter.Dispose(); Yellow.Dispose(); DarkSpringGreen.Dispose(); SpringGreen.Dispose(); DarkTurquoise.Dispose(); Turquoise.Dispose(); Red.Dispose(); almostWhite.Dispose(); White.Dispose();
            return image;
        }

        /// <summary>
        /// Draws Composite_Geometry's beam, slab outline and T shapes without dimensions, labelled
        /// "Plate", "Beam" and "Slab". With yMiddle 110 the whole layout sits 10 px lower than
        /// NonComposite_Materials. The label positions come from the rectangles, so they follow it:
        /// "Plate" at (179, 148) and "Beam" at (19, 160).
        /// </summary>
        public Image Composite_Materials()
        {
            double beamDepth = 21;
            double unitsMultiplier = 1;
            double magnifier = 1;
            double magnifierSlab = 25 / beamDepth;
            Image image = new Bitmap(250, 200, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics graphics = Graphics.FromImage(image);
            graphics.Clear(Color.WhiteSmoke);

            Pen blackThin = new Pen(Color.Black, 1);
            Pen blackThick = new Pen(Color.Black, 2);
            Pen redThin = new Pen(Color.Red, 2);
            Pen blueThick = new Pen(Color.Blue, 3);
            Font regularFont = new Font("Microsoft Sans Serif", 8);
            StringFormat stringCenter = new StringFormat();
            stringCenter.Alignment = StringAlignment.Center;
            SolidBrush Yellow = new SolidBrush(Color.Yellow);
            SolidBrush Khaki = new SolidBrush(Color.Khaki);
            SolidBrush DarkSpringGreen = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush SpringGreen = new SolidBrush(Color.SpringGreen);
            SolidBrush DarkTurquoise = new SolidBrush(Color.DarkTurquoise);
            SolidBrush Turquoise = new SolidBrush(Color.Turquoise);
            SolidBrush Red = new SolidBrush(Color.Red);
            SolidBrush almostWhite = new SolidBrush(Color.WhiteSmoke);
            SolidBrush White = new SolidBrush(Color.White);
            int xMiddle = 125;
            int yMiddle = 110;

            Rectangle rectBeam = new Rectangle(xMiddle - 126, yMiddle - 70, Convert.ToInt16(252 * magnifier * unitsMultiplier), Convert.ToInt16(140 * magnifier * unitsMultiplier));
            Rectangle rectWeb = new Rectangle(rectBeam.Left, rectBeam.Top + 5, rectBeam.Width, rectBeam.Height - 10);

            Rectangle rectHole = new Rectangle(xMiddle - 60, yMiddle - 45, Convert.ToInt16(120 * magnifier * unitsMultiplier), Convert.ToInt16(70 * magnifier * unitsMultiplier));

            Rectangle rectPlateTop = new Rectangle(rectHole.Left - 20, rectHole.Top - 3, rectHole.Width + 40, 3);
            Rectangle rectPlateBottom = new Rectangle(rectHole.Left - 20, rectHole.Bottom, rectHole.Width + 40, 3);

            graphics.FillRectangle(DarkSpringGreen, rectBeam);
            graphics.FillRectangle(SpringGreen, rectWeb);
            graphics.FillRectangle(White, rectHole);
            graphics.FillRectangle(Yellow, rectPlateTop);
            graphics.FillRectangle(Yellow, rectPlateBottom);

            graphics.DrawRectangle(blackThin, rectBeam);
            graphics.DrawRectangle(blackThin, rectWeb);
            graphics.DrawRectangle(blackThin, rectHole);
            graphics.DrawRectangle(blackThin, rectPlateTop);
            graphics.DrawRectangle(blackThin, rectPlateBottom);
            blackThin.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
            graphics.DrawLine(blackThin, rectBeam.Left, yMiddle, rectBeam.Right, yMiddle);
            graphics.DrawLine(blackThin, rectHole.Left - 10, yMiddle - 10, rectHole.Right + 10, yMiddle - 10);
            blackThin.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            // Same outline as Composite_Geometry: lobes centred on x 200, 125 and 50, matching the
            // ±75 shifts of the T copies below.
            Point[] points = new Point[] { new Point(Convert.ToInt16(xMiddle + 156 * magnifierSlab / 2), rectBeam.Top), new Point(Convert.ToInt16(xMiddle + 96 * magnifierSlab / 2), rectBeam.Top),
            new Point(Convert.ToInt16(xMiddle + 86 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab / 2)), new Point(Convert.ToInt16(xMiddle + 40 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab / 2)),
            new Point(Convert.ToInt16(xMiddle + 30 * magnifierSlab / 2), rectBeam.Top), new Point(Convert.ToInt16(xMiddle - 30 * magnifierSlab / 2), rectBeam.Top), new Point(Convert.ToInt16(xMiddle - 40 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab / 2)),
            new Point(Convert.ToInt16(xMiddle - 86*magnifierSlab/2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab / 2)), new Point(Convert.ToInt16(xMiddle - 96 * magnifierSlab / 2), rectBeam.Top), new Point(Convert.ToInt16(xMiddle - 156 * magnifierSlab / 2), rectBeam.Top),
            new Point(Convert.ToInt16(xMiddle - 166 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab / 2)), new Point(Convert.ToInt16(rectBeam.Left + 0 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab / 2)),
            new Point(Convert.ToInt16(rectBeam.Left + 0 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 40 * magnifierSlab / 2)), new Point(Convert.ToInt16(rectBeam.Right - 0 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 40 * magnifierSlab / 2)),
            new Point(Convert.ToInt16(rectBeam.Right - 0 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab / 2)), new Point(Convert.ToInt16(xMiddle + 166 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab / 2)), new Point(Convert.ToInt16(xMiddle + 156 * magnifierSlab / 2), rectBeam.Top) };
            byte[] types = new byte[] { (byte)PathPointType.Start, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line,
                (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line,
                (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line,(byte)PathPointType.Line,(byte)PathPointType.Line};

            System.Drawing.Drawing2D.GraphicsPath myPath = new System.Drawing.Drawing2D.GraphicsPath(points, types);
            graphics.FillPath(Khaki, myPath);
            graphics.DrawPath(blackThin, myPath);

            Point[] points1 = new Point[] { new Point(Convert.ToInt16(xMiddle - 5 * magnifierSlab / 2), rectBeam.Top), new Point(Convert.ToInt16(xMiddle - 5 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 27 * magnifierSlab / 2)),
            new Point(Convert.ToInt16(xMiddle - 8 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 27 * magnifierSlab / 2)), new Point(Convert.ToInt16(xMiddle - 8 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 32 * magnifierSlab / 2)),
            new Point(Convert.ToInt16(xMiddle + 8 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 32 * magnifierSlab / 2)), new Point(Convert.ToInt16(xMiddle + 8 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 27 * magnifierSlab / 2)),
            new Point(Convert.ToInt16(xMiddle + 5 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 27 * magnifierSlab / 2)), new Point(Convert.ToInt16(xMiddle + 5 * magnifierSlab / 2), rectBeam.Top) };
            byte[] types1 = new byte[] { (byte)PathPointType.Start, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line,
                (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line };
            System.Drawing.Drawing2D.GraphicsPath myPath1 = new System.Drawing.Drawing2D.GraphicsPath(points1, types1);
            graphics.FillPath(Red, myPath1);
            graphics.DrawPath(blackThin, myPath1);
            // Transforms accumulate, so the shift to -75 follows a ResetTransform; the final reset
            // leaves the Graphics untransformed for the labels drawn next.
            graphics.TranslateTransform(75, 0);
            graphics.FillPath(Red, myPath1);
            graphics.DrawPath(blackThin, myPath1);
            graphics.ResetTransform();
            graphics.TranslateTransform(-75, 0);
            graphics.FillPath(Red, myPath1);
            graphics.DrawPath(blackThin, myPath1);
            graphics.ResetTransform();
            graphics.DrawString("Plate", regularFont, Brushes.Black, rectPlateBottom.Right - 26, rectPlateBottom.Bottom + 10);
            // The leader runs from (175, 153), beside the text, to the bottom plate's lower edge
            // at (145, 138).
            graphics.DrawLine(blackThin, rectPlateBottom.Right - 30, rectPlateBottom.Bottom + 15, rectHole.Right - 40, rectPlateBottom.Bottom);

            graphics.DrawString("Beam", regularFont, Brushes.Black, rectBeam.Left + 20, rectBeam.Bottom - 20);

            // Centred on x 125 with its top 15 px above the slab top: Convert.ToInt16(40 - 23.81)
            // is 16, so the text starts at y 1, against the canvas's top edge. It reuses the
            // outline's slab-top expression, so it follows any change there.
            graphics.DrawString("Slab", regularFont, Brushes.Black, xMiddle, Convert.ToInt16(rectBeam.Top - 40 * magnifierSlab / 2) - 15, stringCenter);

            // The Graphics and drawing tools made here are released; the caller owns the image.
            graphics.Dispose(); blackThin.Dispose(); blackThick.Dispose(); redThin.Dispose(); blueThick.Dispose(); regularFont.Dispose(); stringCenter.Dispose(); Yellow.Dispose(); Khaki.Dispose(); DarkSpringGreen.Dispose(); SpringGreen.Dispose(); DarkTurquoise.Dispose(); Turquoise.Dispose(); Red.Dispose(); almostWhite.Dispose(); White.Dispose(); myPath.Dispose(); myPath1.Dispose();
            return image;
        }


        /// <summary>
        /// Only the shared base drawing: the beam with its darker bands, the hole, both plates and
        /// the two dash-dot centre lines, at the same positions as NonComposite_Geometry (hole x 65
        /// to 185 and y 55 to 125, centre lines at y 100 and 90), with no dimensions or labels.
        /// </summary>
        public Image NonComposite_Loads()
        {
            double unitsMultiplier = 1;
            double magnifier = 1;
            Bitmap image = new Bitmap(250, 200, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics graphics = Graphics.FromImage(image);
            graphics.Clear(Color.WhiteSmoke);

            Pen blackThin = new Pen(Color.Black, 1);
            Pen blackThick = new Pen(Color.Black, 2);
            Pen redThin = new Pen(Color.Red, 2);
            Pen blueThick = new Pen(Color.Blue, 3);
            Font regularFont = new Font("Microsoft Sans Serif", 8);
            StringFormat stringCenter = new StringFormat();
            stringCenter.Alignment = StringAlignment.Center;
            SolidBrush Yellow = new SolidBrush(Color.Yellow);
            SolidBrush DarkSpringGreen = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush SpringGreen = new SolidBrush(Color.SpringGreen);
            SolidBrush DarkTurquoise = new SolidBrush(Color.DarkTurquoise);
            SolidBrush Turquoise = new SolidBrush(Color.Turquoise);
            SolidBrush Red = new SolidBrush(Color.Red);
            SolidBrush almostWhite = new SolidBrush(Color.WhiteSmoke);
            SolidBrush White = new SolidBrush(Color.White);
            int xMiddle = 125;
            int yMiddle = 100;

            Rectangle rectBeam = new Rectangle(xMiddle - 126, yMiddle - 70, Convert.ToInt16(252 * magnifier * unitsMultiplier), Convert.ToInt16(140 * magnifier * unitsMultiplier));
            Rectangle rectWeb = new Rectangle(rectBeam.Left, rectBeam.Top + 5, rectBeam.Width, rectBeam.Height - 10);

            Rectangle rectHole = new Rectangle(xMiddle - 60, yMiddle - 45, Convert.ToInt16(120 * magnifier * unitsMultiplier), Convert.ToInt16(70 * magnifier * unitsMultiplier));

            Rectangle rectPlateTop = new Rectangle(rectHole.Left - 20, rectHole.Top - 3, rectHole.Width + 40, 3);
            Rectangle rectPlateBottom = new Rectangle(rectHole.Left - 20, rectHole.Bottom, rectHole.Width + 40, 3);

            graphics.FillRectangle(DarkSpringGreen, rectBeam);
            graphics.FillRectangle(SpringGreen, rectWeb);
            graphics.FillRectangle(White, rectHole);
            graphics.FillRectangle(Yellow, rectPlateTop);
            graphics.FillRectangle(Yellow, rectPlateBottom);

            graphics.DrawRectangle(blackThin, rectBeam);
            graphics.DrawRectangle(blackThin, rectWeb);
            graphics.DrawRectangle(blackThin, rectHole);
            graphics.DrawRectangle(blackThin, rectPlateTop);
            graphics.DrawRectangle(blackThin, rectPlateBottom);
            blackThin.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
            graphics.DrawLine(blackThin, rectBeam.Left, yMiddle, rectBeam.Right, yMiddle);
            graphics.DrawLine(blackThin, rectHole.Left - 10, yMiddle - 10, rectHole.Right + 10, yMiddle - 10);
            blackThin.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            // The Graphics and drawing tools made here are released; the caller owns the image.
            graphics.Dispose(); blackThin.Dispose(); blackThick.Dispose(); redThin.Dispose(); blueThick.Dispose(); regularFont.Dispose(); stringCenter.Dispose(); Yellow.Dispose(); DarkSpringGreen.Dispose(); SpringGreen.Dispose(); DarkTurquoise.Dispose(); Turquoise.Dispose(); Red.Dispose(); almostWhite.Dispose(); White.Dispose();
            return image;
        }

        /// <summary>
        /// The composite base drawing without labels. The beam sits at yMiddle 110, from y 40 to
        /// 180, with the hole, plates and centre lines, the khaki slab outline and red T shapes at
        /// x 50, 125 and 200. It matches Composite_Geometry apart from the dimensions.
        /// </summary>
        public Image Composite_Loads()
        {
            double beamDepth = 21;
            double unitsMultiplier = 1;
            double magnifier = 1;
            double magnifierSlab = 25 / beamDepth;
            Image image = new Bitmap(250, 200, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics graphics = Graphics.FromImage(image);
            graphics.Clear(Color.WhiteSmoke);


            Pen blackThin = new Pen(Color.Black, 1);
            Pen blackThick = new Pen(Color.Black, 2);
            Pen redThin = new Pen(Color.Red, 2);
            Pen blueThick = new Pen(Color.Blue, 3);
            Font regularFont = new Font("Microsoft Sans Serif", 8);
            StringFormat stringCenter = new StringFormat();
            stringCenter.Alignment = StringAlignment.Center;
            SolidBrush Yellow = new SolidBrush(Color.Yellow);
            SolidBrush Khaki = new SolidBrush(Color.Khaki);
            SolidBrush DarkSpringGreen = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush SpringGreen = new SolidBrush(Color.SpringGreen);
            SolidBrush DarkTurquoise = new SolidBrush(Color.DarkTurquoise);
            SolidBrush Turquoise = new SolidBrush(Color.Turquoise);
            SolidBrush Red = new SolidBrush(Color.Red);
            SolidBrush almostWhite = new SolidBrush(Color.WhiteSmoke);
            SolidBrush White = new SolidBrush(Color.White);
            int xMiddle = 125;
            int yMiddle = 110;

            Rectangle rectBeam = new Rectangle(xMiddle - 126, yMiddle - 70, Convert.ToInt16(252 * magnifier * unitsMultiplier), Convert.ToInt16(140 * magnifier * unitsMultiplier));
            Rectangle rectWeb = new Rectangle(rectBeam.Left, rectBeam.Top + 5, rectBeam.Width, rectBeam.Height - 10);

            Rectangle rectHole = new Rectangle(xMiddle - 60, yMiddle - 45, Convert.ToInt16(120 * magnifier * unitsMultiplier), Convert.ToInt16(70 * magnifier * unitsMultiplier));

            Rectangle rectPlateTop = new Rectangle(rectHole.Left - 20, rectHole.Top - 3, rectHole.Width + 40, 3);
            Rectangle rectPlateBottom = new Rectangle(rectHole.Left - 20, rectHole.Bottom, rectHole.Width + 40, 3);

            graphics.FillRectangle(DarkSpringGreen, rectBeam);
            graphics.FillRectangle(SpringGreen, rectWeb);
            graphics.FillRectangle(White, rectHole);
            graphics.FillRectangle(Yellow, rectPlateTop);
            graphics.FillRectangle(Yellow, rectPlateBottom);

            graphics.DrawRectangle(blackThin, rectBeam);
            graphics.DrawRectangle(blackThin, rectWeb);
            graphics.DrawRectangle(blackThin, rectHole);
            graphics.DrawRectangle(blackThin, rectPlateTop);
            graphics.DrawRectangle(blackThin, rectPlateBottom);
            blackThin.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
            graphics.DrawLine(blackThin, rectBeam.Left, yMiddle, rectBeam.Right, yMiddle);
            graphics.DrawLine(blackThin, rectHole.Left - 10, yMiddle - 10, rectHole.Right + 10, yMiddle - 10);
            blackThin.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            Point[] points = new Point[] { new Point(Convert.ToInt16(xMiddle + 156 * magnifierSlab / 2), rectBeam.Top), new Point(Convert.ToInt16(xMiddle + 96 * magnifierSlab / 2), rectBeam.Top),
            new Point(Convert.ToInt16(xMiddle + 86 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab / 2)), new Point(Convert.ToInt16(xMiddle + 40 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab / 2)),
            new Point(Convert.ToInt16(xMiddle + 30 * magnifierSlab / 2), rectBeam.Top), new Point(Convert.ToInt16(xMiddle - 30 * magnifierSlab / 2), rectBeam.Top), new Point(Convert.ToInt16(xMiddle - 40 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab / 2)),
            new Point(Convert.ToInt16(xMiddle - 86*magnifierSlab/2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab / 2)), new Point(Convert.ToInt16(xMiddle - 96 * magnifierSlab / 2), rectBeam.Top), new Point(Convert.ToInt16(xMiddle - 156 * magnifierSlab / 2), rectBeam.Top),
            new Point(Convert.ToInt16(xMiddle - 166 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab / 2)), new Point(Convert.ToInt16(rectBeam.Left + 0 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab / 2)),
            new Point(Convert.ToInt16(rectBeam.Left + 0 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 40 * magnifierSlab / 2)), new Point(Convert.ToInt16(rectBeam.Right - 0 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 40 * magnifierSlab / 2)),
            new Point(Convert.ToInt16(rectBeam.Right - 0 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab / 2)), new Point(Convert.ToInt16(xMiddle + 166 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 20 * magnifierSlab / 2)), new Point(Convert.ToInt16(xMiddle + 156 * magnifierSlab / 2), rectBeam.Top) };
            byte[] types = new byte[] { (byte)PathPointType.Start, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line,
                (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line,
                (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line,(byte)PathPointType.Line,(byte)PathPointType.Line};

            System.Drawing.Drawing2D.GraphicsPath myPath = new System.Drawing.Drawing2D.GraphicsPath(points, types);
            graphics.FillPath(Khaki, myPath);
            graphics.DrawPath(blackThin, myPath);

            Point[] points1 = new Point[] { new Point(Convert.ToInt16(xMiddle - 5 * magnifierSlab / 2), rectBeam.Top), new Point(Convert.ToInt16(xMiddle - 5 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 27 * magnifierSlab / 2)),
            new Point(Convert.ToInt16(xMiddle - 8 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 27 * magnifierSlab / 2)), new Point(Convert.ToInt16(xMiddle - 8 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 32 * magnifierSlab / 2)),
            new Point(Convert.ToInt16(xMiddle + 8 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 32 * magnifierSlab / 2)), new Point(Convert.ToInt16(xMiddle + 8 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 27 * magnifierSlab / 2)),
            new Point(Convert.ToInt16(xMiddle + 5 * magnifierSlab / 2), Convert.ToInt16(rectBeam.Top - 27 * magnifierSlab / 2)), new Point(Convert.ToInt16(xMiddle + 5 * magnifierSlab / 2), rectBeam.Top) };
            byte[] types1 = new byte[] { (byte)PathPointType.Start, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line,
                (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line };
            System.Drawing.Drawing2D.GraphicsPath myPath1 = new System.Drawing.Drawing2D.GraphicsPath(points1, types1);
            graphics.FillPath(Red, myPath1);
            graphics.DrawPath(blackThin, myPath1);
            // As in the other composite sketches, the +75 and -75 copies are separated by a
            // ResetTransform because transforms compound; the last reset returns the Graphics to
            // identity before it is disposed.
            graphics.TranslateTransform(75, 0);
            graphics.FillPath(Red, myPath1);
            graphics.DrawPath(blackThin, myPath1);
            graphics.ResetTransform();
            graphics.TranslateTransform(-75, 0);
            graphics.FillPath(Red, myPath1);
            graphics.DrawPath(blackThin, myPath1);
            graphics.ResetTransform();

            // The Graphics and drawing tools made here are released; the caller owns the image.
            graphics.Dispose(); blackThin.Dispose(); blackThick.Dispose(); redThin.Dispose(); blueThick.Dispose(); regularFont.Dispose(); stringCenter.Dispose(); Yellow.Dispose(); Khaki.Dispose(); DarkSpringGreen.Dispose(); SpringGreen.Dispose(); DarkTurquoise.Dispose(); Turquoise.Dispose(); Red.Dispose(); almostWhite.Dispose(); White.Dispose(); myPath.Dispose(); myPath1.Dispose();
            return image;
        }
        /// <summary>
        /// Draws the model-driven elevation of a non-composite beam: depth, Tf, opening width and
        /// height, Eccentricity, plate size, and L1 from a BeamVariables built on the model, all
        /// turned into pixels by one scale. Plates and their overhang dimensions appear only when
        /// Ar is above zero, and the plate note's wording depends on ReinfSides. The "e" dimension
        /// is drawn only for non-zero Eccentricity. Dimension texts print the model's values with
        /// "F1", "F2" or "F3" followed by UnitsVariables.Inches.
        /// </summary>
        public Image NonComposite_Graph(WebOpeningsModel _webOpeningsModel)
        {
            Image image = new Bitmap(300, 200, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics graphics = Graphics.FromImage(image);
            graphics.Clear(Color.WhiteSmoke);

            Pen blackThin = new Pen(Color.Black, 1);            
            Pen blackThick = new Pen(Color.Black, 2);
            Pen redThin = new Pen(Color.Red, 2);
            Pen blueThick = new Pen(Color.Blue, 3);
            // Every label in this method is drawn with regularFontMedium, the 7 pt font.
            Font regularFontSmall = new Font("Microsoft Sans Serif", 8);
            Font regularFontMedium = new Font("Microsoft Sans Serif", 7);
            StringFormat stringCenter = new StringFormat();
            stringCenter.Alignment = StringAlignment.Center;
            SolidBrush Yellow = new SolidBrush(Color.Yellow);
            SolidBrush DarkSpringGreen = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush SpringGreen = new SolidBrush(Color.SpringGreen);
            SolidBrush DarkTurquoise = new SolidBrush(Color.DarkTurquoise);
            SolidBrush Turquoise = new SolidBrush(Color.Turquoise);
            SolidBrush Red = new SolidBrush(Color.Red);
            SolidBrush almostWhite = new SolidBrush(Color.WhiteSmoke);
            SolidBrush White = new SolidBrush(Color.White);
            
            BeamVariables beamProperties = new BeamVariables(_webOpeningsModel);
            int xMid = 150;
            int yMid = 100;
            // Pixels per model length unit, taken as the smallest of three fits: depth into 150
            // px, opening width into 180 px, and opening plus both L1 overhangs into 230 px.
            // Example: Depth 30, OpeningWidth 12 and L1 4 give 150/30 = 5, 180/12 = 15 and 230/20
            // = 11.5, so the scale is 5 and depth governs. Depth and width share this one scale,
            // so the drawing keeps true proportions.
            double magnifier = Math.Min(Math.Min(150 / _webOpeningsModel.Properties.Depth, 180 / _webOpeningsModel.Geometry.OpeningWidth), 230 / (_webOpeningsModel.Geometry.OpeningWidth + 2 * beamProperties.L1));
            // The beam's height is the scaled depth centred on yMid; with scale 5 and depth 30 it
            // runs from y 25 to 175. Its width is fixed at 302 from x -1, so it spans past both
            // canvas edges whatever the scale.
            Rectangle rectBeam = new Rectangle(xMid - 151, Convert.ToInt32(yMid - _webOpeningsModel.Properties.Depth / 2 * magnifier), 302, Convert.ToInt32(_webOpeningsModel.Properties.Depth * magnifier));
            // rectWeb is inset by Tf × magnifier from the beam's top, and its height is reduced by
            // twice that, so the DarkSpringGreen left showing above and below it is the scaled Tf.
            // Top and height are rounded separately, so the two bands can differ by a pixel.
            Rectangle rectWeb = new Rectangle(rectBeam.Left, Convert.ToInt32(rectBeam.Top + _webOpeningsModel.Properties.Tf * magnifier), rectBeam.Width, Convert.ToInt32(rectBeam.Height - 2 * _webOpeningsModel.Properties.Tf * magnifier));           
            // The hole is centred on xMid and raised above yMid by Eccentricity × magnifier, since
            // screen y grows downward; a negative Eccentricity lowers it. With width 12, height 8,
            // Eccentricity 2 and scale 5: x = 150 - 30 = 120, y = 100 - 20 - 10 = 70, size 60 ×
            // 40. So the hole covers x 120 to 180 and y 70 to 110, centred at y 90.
            Rectangle rectHole = new Rectangle(Convert.ToInt32(xMid - _webOpeningsModel.Geometry.OpeningWidth / 2 * magnifier), Convert.ToInt32(yMid - _webOpeningsModel.Geometry.OpeningHeight / 2 * magnifier - _webOpeningsModel.Geometry.Eccentricity * magnifier), Convert.ToInt32(_webOpeningsModel.Geometry.OpeningWidth * magnifier), Convert.ToInt32(_webOpeningsModel.Geometry.OpeningHeight * magnifier));
            // Plate length is the hole width plus L1 each side, and its thickness is
            // PlateThickness × magnifier. Continuing with L1 4 and PlateThickness 0.4: x = 120 -
            // 20 = 100, width 60 + 40 = 100, height 2, top 70 - 2 = 68. rectPlateBottom copies
            // that size and starts on the hole's bottom edge at y 110.
            Rectangle rectPlateTop = new Rectangle(Convert.ToInt32(rectHole.Left - beamProperties.L1 * magnifier), Convert.ToInt32(rectHole.Top - _webOpeningsModel.Geometry.PlateThickness * magnifier), Convert.ToInt32(rectHole.Width + 2 * beamProperties.L1 * magnifier), Convert.ToInt32(_webOpeningsModel.Geometry.PlateThickness * magnifier));
            Rectangle rectPlateBottom = new Rectangle(rectPlateTop.Left, rectHole.Bottom, rectPlateTop.Width, rectPlateTop.Height);
            
            // The plate rectangles are computed in every case but are only filled and outlined in
            // the Ar branch below, after the beam, web and hole, so they sit on top of them.
            graphics.FillRectangle(DarkSpringGreen, rectBeam);
            graphics.FillRectangle(SpringGreen, rectWeb);
            graphics.FillRectangle(White, rectHole);

            graphics.DrawRectangle(blackThin, rectBeam);
            graphics.DrawRectangle(blackThin, rectWeb);
            graphics.DrawRectangle(blackThin, rectHole);
            
            // Ar above zero is the only condition for showing plates. At zero or below the opening
            // is drawn bare, but the height dimension further down still measures from
            // rectPlateBottom.Left, so its position still depends on L1.
            if (beamProperties.Ar > 0)
            {
                graphics.FillRectangle(Yellow, rectPlateTop);
                graphics.FillRectangle(Yellow, rectPlateBottom);
                graphics.DrawRectangle(blackThin, rectPlateTop);
                graphics.DrawRectangle(blackThin, rectPlateBottom);
            }

            blackThin.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
            graphics.DrawLine(blackThin, rectBeam.Left, yMid, rectBeam.Right, yMid);
            // This centre line is taken from the hole rectangle itself, rectHole.Top + Height / 2
            // in integer pixels (90 in the example), so it passes through the drawn hole's middle
            // after rounding; it runs 10 px past each side.
            graphics.DrawLine(blackThin, rectHole.Left - 10, rectHole.Top + rectHole.Height / 2, rectHole.Right + 10, rectHole.Top + rectHole.Height / 2);
            blackThin.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            // The width dimension hangs below the beam rather than below the hole. The line sits
            // at rectBeam.Bottom + 20, y 195 in the example. Extension lines run from 10 px under
            // the hole down to rectBeam.Bottom + 25, which is 200, the canvas's bottom edge. The
            // value is printed above the line, centred on the hole, with its top at
            // rectBeam.Bottom + 7.
            graphics.DrawLine(blackThin, rectHole.Left - 5, rectBeam.Bottom + 20, rectHole.Right + 5, rectBeam.Bottom + 20);
            graphics.DrawLine(blackThin, rectHole.Left, rectHole.Bottom + 10, rectHole.Left, rectBeam.Bottom + 25);
            graphics.DrawLine(blackThin, rectHole.Right, rectHole.Bottom + 10, rectHole.Right, rectBeam.Bottom + 25);
            graphics.DrawLine(blackThin, rectHole.Left - 3, rectBeam.Bottom + 20 + 3, rectHole.Left + 3, rectBeam.Bottom + 20 - 3);
            graphics.DrawLine(blackThin, rectHole.Right - 3, rectBeam.Bottom + 20 + 3, rectHole.Right + 3, rectBeam.Bottom + 20 - 3);
            graphics.DrawString(_webOpeningsModel.Geometry.OpeningWidth.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches, regularFontMedium, Brushes.Black, rectHole.Left + rectHole.Width / 2, rectBeam.Bottom + 7, stringCenter);

            // With plates shown, the dimension line is carried out to each plate end, and each
            // overhang gets its own extension line, tick and L1 value. Each value is centred L1 ×
            // magnifier / 2 in from its plate end, at x 110 and 190 in the example.
            if (beamProperties.Ar > 0)
            {
                graphics.DrawLine(blackThin, rectHole.Left - 5, rectBeam.Bottom + 20, rectPlateTop.Left - 5, rectBeam.Bottom + 20);
                graphics.DrawLine(blackThin, rectPlateTop.Left, rectHole.Bottom + 10, rectPlateTop.Left, rectBeam.Bottom + 25);
                graphics.DrawLine(blackThin, rectPlateTop.Left - 3, rectBeam.Bottom + 20 + 3, rectPlateTop.Left + 3, rectBeam.Bottom + 20 - 3);
                graphics.DrawString(beamProperties.L1.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches, regularFontMedium, Brushes.Black, Convert.ToInt32(rectPlateTop.Left + beamProperties.L1 * magnifier / 2), rectBeam.Bottom + 7, stringCenter);

                graphics.DrawLine(blackThin, rectHole.Right - 5, rectBeam.Bottom + 20, rectPlateBottom.Right + 5, rectBeam.Bottom + 20);
                graphics.DrawLine(blackThin, rectPlateBottom.Right, rectHole.Bottom + 10, rectPlateBottom.Right, rectBeam.Bottom + 25);
                graphics.DrawLine(blackThin, rectPlateBottom.Right - 3, rectBeam.Bottom + 20 + 3, rectPlateBottom.Right + 3, rectBeam.Bottom + 20 - 3);
                graphics.DrawString(beamProperties.L1.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches, regularFontMedium, Brushes.Black, Convert.ToInt32(rectPlateBottom.Right - beamProperties.L1 * magnifier / 2), rectBeam.Bottom + 7, stringCenter);
                
                // Only the exact string "One_Side" picks the one-side wording; any other value,
                // including null, prints "both sides of web". The note is left-aligned from 20 px
                // left of the hole and 12 px above the top plate (x 100, y 56 in the example),
                // with PlateWidth to two decimals and PlateThickness to three.
                if (_webOpeningsModel.Geometry.ReinfSides == "One_Side")
                {
                    graphics.DrawString("PL " + _webOpeningsModel.Geometry.PlateWidth.ToString("F2") + " x " + _webOpeningsModel.Geometry.PlateThickness.ToString("F3") + " " + _webOpeningsModel.UnitsVariables.Inches + "  one side of web", regularFontMedium, Brushes.Black, rectHole.Left - 20, rectPlateTop.Top - 12);
                }
                else
                {
                    graphics.DrawString("PL " + _webOpeningsModel.Geometry.PlateWidth.ToString("F2") + " x " + _webOpeningsModel.Geometry.PlateThickness.ToString("F3") + " " + _webOpeningsModel.UnitsVariables.Inches + "  both sides of web", regularFontMedium, Brushes.Black, rectHole.Left - 20, rectPlateTop.Top - 12);
                }
            }
            
            graphics.DrawLine(blackThin, rectPlateBottom.Left - 15, rectHole.Bottom + 5, rectPlateBottom.Left - 15, rectHole.Top - 5);
            graphics.DrawLine(blackThin, rectPlateBottom.Left - 5, rectHole.Bottom, rectPlateBottom.Left - 20, rectHole.Bottom);
            graphics.DrawLine(blackThin, rectPlateBottom.Left - 5, rectHole.Top, rectPlateBottom.Left - 20, rectHole.Top);
            graphics.DrawLine(blackThin, rectPlateBottom.Left - 15 - 3, rectHole.Bottom + 3, rectPlateBottom.Left - 15 + 3, rectHole.Bottom - 3);
            graphics.DrawLine(blackThin, rectPlateBottom.Left - 15 - 3, rectHole.Top + 3, rectPlateBottom.Left - 15 + 3, rectHole.Top - 3);
            // The transform is translated to the label point and then rotated by -90 degrees, so
            // the rotation turns about that point. On a y-down canvas a negative angle turns
            // anticlockwise, so the text reads bottom to top, centred on the hole's mid-height 26
            // px left of the plate (74, 90 in the example). ResetTransform must follow, or every
            // later line would be drawn rotated.
            graphics.TranslateTransform(rectPlateBottom.Left - 26, rectHole.Top + rectHole.Height / 2);
            graphics.RotateTransform(-90);
            graphics.DrawString(_webOpeningsModel.Geometry.OpeningHeight.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches, regularFontMedium, Brushes.Black, 0, 0, stringCenter);
            graphics.ResetTransform();

            // Drawn only for a non-zero Eccentricity, at 20 px right of the hole. The line runs
            // from 5 px below yMid to 5 px beyond yMid - Eccentricity × magnifier. With
            // Eccentricity 2 and scale 5 that is y 105 to 85, and the ticks mark y 100 and 90. The
            // label starts at rectHole.Right + 26, 13 px above yMid.
            if (_webOpeningsModel.Geometry.Eccentricity != 0)
            {               
                graphics.DrawLine(blackThin, rectHole.Right + 20, yMid + 5, rectHole.Right + 20, Convert.ToInt32(yMid - _webOpeningsModel.Geometry.Eccentricity * magnifier) - 5);
                graphics.DrawLine(blackThin, rectHole.Right + 15, rectHole.Top + rectHole.Height / 2, rectHole.Right + 25, rectHole.Top + rectHole.Height / 2);
                graphics.DrawLine(blackThin, rectHole.Right + 20 - 3, yMid + 3, rectHole.Right + 20 + 3, yMid - 3);
                graphics.DrawLine(blackThin, rectHole.Right + 20 - 3, rectHole.Top + rectHole.Height / 2 + 3, rectHole.Right + 20 + 3, rectHole.Top + rectHole.Height / 2 - 3);
                graphics.DrawString(_webOpeningsModel.Geometry.Eccentricity.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches, regularFontMedium, Brushes.Black, rectHole.Right + 26, yMid - 13);
            }
                        
            // The Graphics and drawing tools made here are released; the caller owns the image.
            graphics.Dispose(); blackThin.Dispose(); blackThick.Dispose(); redThin.Dispose(); blueThick.Dispose(); regularFontSmall.Dispose(); regularFontMedium.Dispose(); stringCenter.Dispose(); Yellow.Dispose(); DarkSpringGreen.Dispose(); SpringGreen.Dispose(); DarkTurquoise.Dispose(); Turquoise.Dispose(); Red.Dispose(); almostWhite.Dispose(); White.Dispose();
            return image;
        }

        /// <summary>
        /// Extends NonComposite_Graph to both beam types on a white background. Geometry.BeamType
        /// sets the layout and scale, and for "Composite" a khaki slab with its deck profile and
        /// seven red T shapes is drawn above the beam. The plate note is centred over xMid, and for
        /// a negative Eccentricity the "e" label moves below the centre line. The beam designation
        /// is printed inside the top right of the web. The fixed deck and T spacings are in whole
        /// units scaled by a factor taken from UnitsVariables.Units.
        /// </summary>
        public Image BeamElevation_Graph(WebOpeningsModel _webOpeningsModel)
        {
            Image image = new Bitmap(300, 200, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics graphics = Graphics.FromImage(image);
            graphics.Clear(Color.White);

            Pen blackThin = new Pen(Color.Black, 1);
            Pen blackThick = new Pen(Color.Black, 2);
            Pen redThin = new Pen(Color.Red, 2);
            Pen blueThick = new Pen(Color.Blue, 3);
            Font regularFont = new Font("Microsoft Sans Serif", 8);
            Font regularFontSmall = new Font("Microsoft Sans Serif", 7);
            StringFormat stringCenter = new StringFormat();
            stringCenter.Alignment = StringAlignment.Center;
            StringFormat stringFar = new StringFormat();
            stringFar.Alignment = StringAlignment.Far;
            SolidBrush Yellow = new SolidBrush(Color.Yellow);
            SolidBrush Khaki = new SolidBrush(Color.Khaki);
            SolidBrush DarkSpringGreen = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush SpringGreen = new SolidBrush(Color.SpringGreen);
            SolidBrush DarkTurquoise = new SolidBrush(Color.DarkTurquoise);
            SolidBrush Turquoise = new SolidBrush(Color.Turquoise);
            SolidBrush Red = new SolidBrush(Color.Red);
            SolidBrush almostWhite = new SolidBrush(Color.WhiteSmoke);
            SolidBrush White = new SolidBrush(Color.White);


            BeamVariables beamProperties = new BeamVariables(_webOpeningsModel);
            int xMid, yMid;
            double magnifier;

            // Only the exact value "Non-composite" keeps NonComposite_Graph's layout. Any other
            // value, including null, lowers yMid to 110 and fits depth plus SlabThickness into 160
            // px instead of depth alone into 150. Example: Depth 30 and SlabThickness 10 give
            // 160/40 = 4. With OpeningWidth 12 and L1 4 the other limits are 15 and 11.5, so the
            // scale is 4.
            if (_webOpeningsModel.Geometry.BeamType == "Non-composite")
            {
                xMid = 150;
                yMid = 100;
                magnifier = Math.Min(Math.Min(150 / _webOpeningsModel.Properties.Depth, 180 / _webOpeningsModel.Geometry.OpeningWidth), 230 / (_webOpeningsModel.Geometry.OpeningWidth + 2 * beamProperties.L1));
            }
            else
            {
                xMid = 150;
                yMid = 110;
                magnifier = Math.Min(Math.Min(160 / (_webOpeningsModel.Properties.Depth + _webOpeningsModel.Geometry.SlabThickness), 180 / _webOpeningsModel.Geometry.OpeningWidth), 230 / (_webOpeningsModel.Geometry.OpeningWidth + 2 * beamProperties.L1));
            }                       
            
            // With the composite example, scale 4 and depth 30, the beam runs from y 110 - 60 = 50
            // to 170.
            Rectangle rectBeam = new Rectangle(xMid - 151, Convert.ToInt32(yMid - _webOpeningsModel.Properties.Depth / 2 * magnifier), 302, Convert.ToInt32(_webOpeningsModel.Properties.Depth * magnifier));
            Rectangle rectWeb = new Rectangle(rectBeam.Left, Convert.ToInt32(rectBeam.Top + _webOpeningsModel.Properties.Tf * magnifier), rectBeam.Width, Convert.ToInt32(rectBeam.Height - 2 * _webOpeningsModel.Properties.Tf * magnifier));
            Rectangle rectHole = new Rectangle(Convert.ToInt32(xMid - _webOpeningsModel.Geometry.OpeningWidth / 2 * magnifier), Convert.ToInt32(yMid - _webOpeningsModel.Geometry.OpeningHeight / 2 * magnifier - _webOpeningsModel.Geometry.Eccentricity * magnifier), Convert.ToInt32(_webOpeningsModel.Geometry.OpeningWidth * magnifier), Convert.ToInt32(_webOpeningsModel.Geometry.OpeningHeight * magnifier));
            Rectangle rectPlateTop = new Rectangle(Convert.ToInt32(rectHole.Left - beamProperties.L1 * magnifier), Convert.ToInt32(rectHole.Top - _webOpeningsModel.Geometry.PlateThickness * magnifier), Convert.ToInt32(rectHole.Width + 2 * beamProperties.L1 * magnifier), Convert.ToInt32(_webOpeningsModel.Geometry.PlateThickness * magnifier));
            Rectangle rectPlateBottom = new Rectangle(rectPlateTop.Left, rectHole.Bottom, rectPlateTop.Width, rectPlateTop.Height);
            // rectSlab and rectDeck stack upward from the beam top by SlabThickness and DeckHeight
            // scaled. Neither is filled; only their Top values feed the outline points below. With
            // scale 4, SlabThickness 10 and DeckHeight 3, the slab top is y 50 - 40 = 10 and the
            // deck top y 50 - 12 = 38.
            Rectangle rectSlab = new Rectangle(rectBeam.Left, Convert.ToInt32(rectBeam.Top - _webOpeningsModel.Geometry.SlabThickness * magnifier), rectBeam.Width, Convert.ToInt32(_webOpeningsModel.Geometry.SlabThickness * magnifier));
            Rectangle rectDeck = new Rectangle(rectBeam.Left, Convert.ToInt32(rectBeam.Top - _webOpeningsModel.Geometry.DeckHeight * magnifier), rectBeam.Width, Convert.ToInt32(_webOpeningsModel.Geometry.DeckHeight * magnifier));
                        
            graphics.FillRectangle(DarkSpringGreen, rectBeam);
            graphics.FillRectangle(SpringGreen, rectWeb);
            graphics.FillRectangle(White, rectHole);

            graphics.DrawRectangle(blackThin, rectBeam);
            graphics.DrawRectangle(blackThin, rectWeb);
            graphics.DrawRectangle(blackThin, rectHole);

            if (beamProperties.Ar > 0)
            {
                graphics.FillRectangle(Yellow, rectPlateTop);
                graphics.FillRectangle(Yellow, rectPlateBottom);

                graphics.DrawRectangle(blackThin, rectPlateTop);
                graphics.DrawRectangle(blackThin, rectPlateBottom);
            }

            blackThin.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
            graphics.DrawLine(blackThin, rectBeam.Left, yMid, rectBeam.Right, yMid);
            // Here the hole's centre line is placed at yMid - Eccentricity × magnifier directly
            // rather than from rectHole, so it can sit a pixel away from the hole's own rounded
            // centre.
            graphics.DrawLine(blackThin, rectHole.Left - 10, Convert.ToInt32(yMid - _webOpeningsModel.Geometry.Eccentricity * magnifier), rectHole.Right + 10, Convert.ToInt32(yMid - _webOpeningsModel.Geometry.Eccentricity * magnifier));
            blackThin.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            
            //Hollosteel

            double unitsMultiplier;
            // Only the exact value "us" keeps the deck offsets as written; any other Units value
            // multiplies them by 2.54. The factor touches only the fixed numbers below, such as
            // 33.5 and 12, and never the model's dimensions.
            if (_webOpeningsModel.UnitsVariables.Units == "us")
            {
                unitsMultiplier = 1;
            }
            else
            {
                unitsMultiplier = 2.54;
            }
            // The outline starts at the right end of the deck zone and zigzags left between
            // rectBeam.Top and rectDeck.Top, repeating every 12 units down to -33.5. Along the
            // beam top (2.5 to -2.5, and 9.5 to 14.5 and 21.5 to 26.5 each side) the slab reaches
            // the beam; along the deck top the space below stays open. Past ±33.5 it runs out to
            // the rectBeam edges, up to rectSlab.Top and across. At scale 4 the middle contact
            // spans x 140 to 160.
            Point[] pointsHS = new Point[] { new Point(Convert.ToInt16(xMid + 33.5 * unitsMultiplier * magnifier), rectBeam.Top), new Point(Convert.ToInt16(xMid + 32.5 * unitsMultiplier * magnifier), rectDeck.Top), new Point(Convert.ToInt16(xMid + 27.5 * unitsMultiplier * magnifier), rectDeck.Top),new Point(Convert.ToInt16(xMid + 26.5 * unitsMultiplier * magnifier), rectBeam.Top),  
            new Point(Convert.ToInt16(xMid + 21.5 * unitsMultiplier * magnifier), rectBeam.Top),new Point(Convert.ToInt16(xMid + 20.5 * unitsMultiplier * magnifier), rectDeck.Top), new Point(Convert.ToInt16(xMid + 15.5 * unitsMultiplier * magnifier), rectDeck.Top),new Point(Convert.ToInt16(xMid + 14.5 * unitsMultiplier * magnifier), rectBeam.Top),  
            new Point(Convert.ToInt16(xMid + 9.5 * unitsMultiplier * magnifier), rectBeam.Top),new Point(Convert.ToInt16(xMid + 8.5 * unitsMultiplier * magnifier), rectDeck.Top), new Point(Convert.ToInt16(xMid + 3.5 * unitsMultiplier * magnifier), rectDeck.Top),new Point(Convert.ToInt16(xMid + 2.5 * unitsMultiplier * magnifier), rectBeam.Top),  
            new Point(Convert.ToInt16(xMid - 2.5 * unitsMultiplier * magnifier), rectBeam.Top),new Point(Convert.ToInt16(xMid - 3.5 * unitsMultiplier * magnifier), rectDeck.Top), new Point(Convert.ToInt16(xMid - 8.5 * unitsMultiplier * magnifier), rectDeck.Top),new Point(Convert.ToInt16(xMid - 9.5 * unitsMultiplier * magnifier), rectBeam.Top),
            new Point(Convert.ToInt16(xMid - 14.5 * unitsMultiplier * magnifier), rectBeam.Top),new Point(Convert.ToInt16(xMid - 15.5 * unitsMultiplier * magnifier), rectDeck.Top), new Point(Convert.ToInt16(xMid - 20.5 * unitsMultiplier * magnifier), rectDeck.Top),new Point(Convert.ToInt16(xMid - 21.5 * unitsMultiplier * magnifier), rectBeam.Top),  
            new Point(Convert.ToInt16(xMid - 26.5 * unitsMultiplier * magnifier), rectBeam.Top),new Point(Convert.ToInt16(xMid - 27.5 * unitsMultiplier * magnifier), rectDeck.Top), new Point(Convert.ToInt16(xMid - 32.5 *unitsMultiplier* magnifier), rectDeck.Top),new Point(Convert.ToInt16(xMid - 33.5 * unitsMultiplier * magnifier), rectBeam.Top),  
            new Point(rectBeam.Left, rectBeam.Top),new Point(rectBeam.Left, rectSlab.Top), new Point(rectBeam.Right, rectSlab.Top),new Point(rectBeam.Right, rectBeam.Top),  
            new Point(Convert.ToInt16(xMid + 33.5 * magnifier), rectBeam.Top)};
                        
            // Twenty-nine type bytes for twenty-nine points, a Start then Lines; adding or
            // removing a deck rib means changing both arrays together.
            byte[] typesHS = new byte[] { (byte)PathPointType.Start, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line,
                (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line,
                (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line,
                (byte)PathPointType.Line,(byte)PathPointType.Line,(byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line,
                (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line,
                (byte)PathPointType.Line,(byte)PathPointType.Line,(byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line};

            // The slab path is built for every beam type, though it is only painted in the
            // "Composite" branch below; it is disposed at the end in either case.
            System.Drawing.Drawing2D.GraphicsPath myPathHS = new System.Drawing.Drawing2D.GraphicsPath(pointsHS, typesHS);            
            

            //SteelDeck
            Point[] pointsSD = new Point[] { new Point(xMid-2, rectBeam.Top), new Point(xMid - 2, rectSlab.Top + 9), new Point(xMid - 4, rectSlab.Top + 9), 
                new Point(xMid - 4, rectSlab.Top + 5), new Point(xMid + 4, rectSlab.Top + 5), new Point(xMid + 4, rectSlab.Top + 9),
            new Point(xMid + 2, rectSlab.Top + 9), new Point(xMid + 2, rectBeam.Top)};

            // The eight points just defined form a T in fixed pixels, not scaled by magnifier,
            // centred on xMid. The stem is 4 px wide and runs from the beam top up to 9 px below
            // the slab top; the cap is 8 px wide, from 5 to 9 px below it. With slab top 10 and
            // beam top 50 the stem runs y 50 to 19 and the cap y 15 to 19. The type array needs
            // one byte per point.
            byte[] typesSD = new byte[] { (byte)PathPointType.Start, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line,
                (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, 
                (byte)PathPointType.Line};

            System.Drawing.Drawing2D.GraphicsPath myPathSD = new System.Drawing.Drawing2D.GraphicsPath(pointsSD, typesSD);                  

            // Only the exact value "Composite" draws the slab. The scale branch above tests for
            // "Non-composite" instead, so a BeamType matching neither gets the lower yMid and the
            // slab-based scale with no slab drawn.
            if (_webOpeningsModel.Geometry.BeamType == "Composite")
            {
                graphics.FillPath(Khaki, myPathHS);
                graphics.DrawPath(blackThin, myPathHS);
                graphics.FillPath(Red, myPathSD);
                graphics.DrawPath(blackThin, myPathSD);
                // Each TranslateTransform adds to the one before, so the three calls put copies
                // one, two and three steps right; ResetTransform then returns to xMid for the
                // three steps left. The step Convert.ToInt32(12 × unitsMultiplier × magnifier) is
                // rounded once and repeated. At scale 4 it is 48, so the seven T centres are x 6,
                // 54, 102, 150, 198, 246 and 294, over the slab's beam contacts at 0, ±12 and ±24
                // units.
                graphics.TranslateTransform(Convert.ToInt32(12 * unitsMultiplier * magnifier), 0);
                graphics.FillPath(Red, myPathSD);
                graphics.DrawPath(blackThin, myPathSD);
                graphics.TranslateTransform(Convert.ToInt32(12 * unitsMultiplier * magnifier), 0);
                graphics.FillPath(Red, myPathSD);
                graphics.DrawPath(blackThin, myPathSD);
                graphics.TranslateTransform(Convert.ToInt32(12 * unitsMultiplier * magnifier), 0);
                graphics.FillPath(Red, myPathSD);
                graphics.DrawPath(blackThin, myPathSD);
                graphics.ResetTransform();
                graphics.TranslateTransform(Convert.ToInt32(-12 * unitsMultiplier * magnifier), 0);
                graphics.FillPath(Red, myPathSD);
                graphics.DrawPath(blackThin, myPathSD);
                graphics.TranslateTransform(Convert.ToInt32(-12 * unitsMultiplier * magnifier), 0);
                graphics.FillPath(Red, myPathSD);
                graphics.DrawPath(blackThin, myPathSD);
                graphics.TranslateTransform(Convert.ToInt32(-12 * unitsMultiplier * magnifier), 0);
                graphics.FillPath(Red, myPathSD);
                graphics.DrawPath(blackThin, myPathSD);
                graphics.ResetTransform();
            }

            // Same width dimension as NonComposite_Graph, drawn after the slab so nothing covers
            // it; at scale 4 the line is at y 190 and the extension lines reach y 195.
            graphics.DrawLine(blackThin, rectHole.Left - 5, rectBeam.Bottom + 20, rectHole.Right + 5, rectBeam.Bottom + 20);
            graphics.DrawLine(blackThin, rectHole.Left, rectHole.Bottom + 10, rectHole.Left, rectBeam.Bottom + 25);
            graphics.DrawLine(blackThin, rectHole.Right, rectHole.Bottom + 10, rectHole.Right, rectBeam.Bottom + 25);
            graphics.DrawLine(blackThin, rectHole.Left - 3, rectBeam.Bottom + 20 + 3, rectHole.Left + 3, rectBeam.Bottom + 20 - 3);
            graphics.DrawLine(blackThin, rectHole.Right - 3, rectBeam.Bottom + 20 + 3, rectHole.Right + 3, rectBeam.Bottom + 20 - 3);
            graphics.DrawString(_webOpeningsModel.Geometry.OpeningWidth.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches, regularFontSmall, Brushes.Black, rectHole.Left + rectHole.Width / 2, rectBeam.Bottom + 7, stringCenter);

            if (beamProperties.Ar > 0)
            {
                graphics.DrawLine(blackThin, rectHole.Left - 5, rectBeam.Bottom + 20, rectPlateTop.Left - 5, rectBeam.Bottom + 20);
                graphics.DrawLine(blackThin, rectPlateTop.Left, rectHole.Bottom + 10, rectPlateTop.Left, rectBeam.Bottom + 25);
                graphics.DrawLine(blackThin, rectPlateTop.Left - 3, rectBeam.Bottom + 20 + 3, rectPlateTop.Left + 3, rectBeam.Bottom + 20 - 3);
                graphics.DrawString(beamProperties.L1.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches, regularFontSmall, Brushes.Black, Convert.ToInt32(rectPlateTop.Left + beamProperties.L1 * magnifier / 2), rectBeam.Bottom + 7, stringCenter);

                graphics.DrawLine(blackThin, rectHole.Right - 5, rectBeam.Bottom + 20, rectPlateBottom.Right + 5, rectBeam.Bottom + 20);
                graphics.DrawLine(blackThin, rectPlateBottom.Right, rectHole.Bottom + 10, rectPlateBottom.Right, rectBeam.Bottom + 25);
                graphics.DrawLine(blackThin, rectPlateBottom.Right - 3, rectBeam.Bottom + 20 + 3, rectPlateBottom.Right + 3, rectBeam.Bottom + 20 - 3);
                graphics.DrawString(beamProperties.L1.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches, regularFontSmall, Brushes.Black, Convert.ToInt32(rectPlateBottom.Right - beamProperties.L1 * magnifier / 2), rectBeam.Bottom + 7, stringCenter);

                // Centred on xMid with stringCenter; as in NonComposite_Graph, only "One_Side"
                // gives the one-side wording and everything else prints "both sides of web".
                if (_webOpeningsModel.Geometry.ReinfSides == "One_Side")
                {
                    graphics.DrawString("PL " + _webOpeningsModel.Geometry.PlateWidth.ToString("F2") + " x " + _webOpeningsModel.Geometry.PlateThickness.ToString("F3") + " " + _webOpeningsModel.UnitsVariables.Inches + "  one side of web", regularFontSmall, Brushes.Black, xMid, rectPlateTop.Top - 12, stringCenter);
                }
                else
                {
                    graphics.DrawString("PL " + _webOpeningsModel.Geometry.PlateWidth.ToString("F2") + " x " + _webOpeningsModel.Geometry.PlateThickness.ToString("F3") + " " + _webOpeningsModel.UnitsVariables.Inches + "  both sides of web", regularFontSmall, Brushes.Black, xMid, rectPlateTop.Top - 12, stringCenter);
                }
            }

            graphics.DrawLine(blackThin, rectPlateBottom.Left - 15, rectHole.Bottom + 5, rectPlateBottom.Left - 15, rectHole.Top - 5);
            graphics.DrawLine(blackThin, rectPlateBottom.Left - 5, rectHole.Bottom, rectPlateBottom.Left - 20, rectHole.Bottom);
            graphics.DrawLine(blackThin, rectPlateBottom.Left - 5, rectHole.Top, rectPlateBottom.Left - 20, rectHole.Top);
            graphics.DrawLine(blackThin, rectPlateBottom.Left - 15 - 3, rectHole.Bottom + 3, rectPlateBottom.Left - 15 + 3, rectHole.Bottom - 3);
            graphics.DrawLine(blackThin, rectPlateBottom.Left - 15 - 3, rectHole.Top + 3, rectPlateBottom.Left - 15 + 3, rectHole.Top - 3);
            // Rotated height label, placed as in NonComposite_Graph; the ResetTransform after it
            // is needed before the eccentricity lines, or they would be drawn rotated.
            graphics.TranslateTransform(rectPlateBottom.Left - 26, rectHole.Top + rectHole.Height / 2);
            graphics.RotateTransform(-90);
            graphics.DrawString(_webOpeningsModel.Geometry.OpeningHeight.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches, regularFontSmall, Brushes.Black, 0, 0, stringCenter);
            graphics.ResetTransform();

            if (_webOpeningsModel.Geometry.Eccentricity != 0)
            {
                // A positive Eccentricity puts the hole above yMid. The line then runs from 5 px
                // below yMid up past the hole centre, and the label sits above yMid at yMid - 13.
                // A negative one runs the line from 5 px above yMid down past the centre, with the
                // label's top on yMid. Example: Eccentricity -2 at scale 4 puts the hole centre at
                // y 118, so the line runs from 105 to 123. The extension line and ticks after the
                // branch serve both cases.
                if (_webOpeningsModel.Geometry.Eccentricity > 0)
                {
                    graphics.DrawLine(blackThin, rectHole.Right + 20, yMid + 5, rectHole.Right + 20, Convert.ToInt32(yMid - _webOpeningsModel.Geometry.Eccentricity * magnifier) - 5);
                    graphics.DrawString(_webOpeningsModel.Geometry.Eccentricity.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches, regularFontSmall, Brushes.Black, rectHole.Right + 26, yMid - 13);
                }
                else
                {
                    graphics.DrawLine(blackThin, rectHole.Right + 20, yMid - 5, rectHole.Right + 20, Convert.ToInt32(yMid - _webOpeningsModel.Geometry.Eccentricity * magnifier) + 5);
                    graphics.DrawString(_webOpeningsModel.Geometry.Eccentricity.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches, regularFontSmall, Brushes.Black, rectHole.Right + 26, yMid);
                }
                graphics.DrawLine(blackThin, rectHole.Right + 15, rectHole.Top + rectHole.Height / 2, rectHole.Right + 25, rectHole.Top + rectHole.Height / 2);
                graphics.DrawLine(blackThin, rectHole.Right + 20 - 3, yMid + 3, rectHole.Right + 20 + 3, yMid - 3);
                graphics.DrawLine(blackThin, rectHole.Right + 20 - 3, rectHole.Top + rectHole.Height / 2 + 3, rectHole.Right + 20 + 3, rectHole.Top + rectHole.Height / 2 - 3);
            }
            // Right-aligned with stringFar so the text ends 10 px inside the beam's right edge, at
            // x 291, with its top 3 px below rectWeb.Top, inside the upper web area.
            graphics.DrawString(_webOpeningsModel.Properties.BeamDesignation, regularFontSmall, Brushes.Black, rectBeam.Right - 10, rectWeb.Top + 3, stringFar);

            // The Graphics and drawing tools made here are released; the caller owns the image.
            graphics.Dispose(); blackThin.Dispose(); blackThick.Dispose(); redThin.Dispose(); blueThick.Dispose(); regularFont.Dispose(); regularFontSmall.Dispose(); stringCenter.Dispose(); stringFar.Dispose(); Yellow.Dispose(); Khaki.Dispose(); DarkSpringGreen.Dispose(); SpringGreen.Dispose(); DarkTurquoise.Dispose(); Turquoise.Dispose(); Red.Dispose(); almostWhite.Dispose(); White.Dispose(); myPathHS.Dispose(); myPathSD.Dispose();
            return image;
        }

        /// <summary>
        /// Plots a 320 × 300 interaction chart: a 0 to 1 grid on both axes, a dashed green curve on
        /// which the cubes of the two ratios sum to one, and square markers for load cases from the
        /// model's V and M arrays. It also stores the first case's combined ratio in
        /// Calculations.R[0, 0]. Under "LRFD" the capacities are multiplied by Phi; any other
        /// DesignMethod divides them by Omega. currentDPI must be non-zero, or the integer division
        /// in boldFont's size throws DivideByZeroException.
        /// </summary>
        public Image Interaction_Graph(WebOpeningsModel _webOpeningsModel, int currentDPI)
        {
            // (40, 255) is the chart origin; values plot upward by subtracting from yDown because
            // screen y grows downward. Every axis position is a value in hundredths times 2.2,
            // rounded with Convert.ToInt32, so 20 maps to 44 px and 100 to 220 px.
            double magnifier = 2.2;
            int xLeft = 40;
            int yDown = 255;
            Image image = new Bitmap(320, 300, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics graphics = Graphics.FromImage(image);
            graphics.Clear(Color.White);

            Pen blackThin = new Pen(Color.Black, 1);
            Pen blackThick = new Pen(Color.Black, 2);
            Pen blackHeavy = new Pen(Color.Black, 3);
            Pen greenThin = new Pen(Color.Green, 1);
            Pen gray = new Pen(Color.LightGray, 1);
            Pen greenDash = new Pen(Color.Green, 1);
            greenDash.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            // regularFont is 9 × 88 / currentDPI points: 9 at 88 DPI and 8.25 at 96. boldFont's
            // 864 / currentDPI is integer division done before the cast, so 96 DPI gives 9, but
            // 120 gives 7 rather than 7.2.
            Font regularFont = new Font("Microsoft Sans Serif", (float)(9 * 88.0 / currentDPI));
            Font boldFont = new Font("Arial", (float)(864 / currentDPI), FontStyle.Bold | FontStyle.Underline);
            SolidBrush MediumBlue = new SolidBrush(Color.MediumBlue);
            SolidBrush Green = new SolidBrush(Color.Green);
            SolidBrush Black = new SolidBrush(Color.Black);
            SolidBrush Red = new SolidBrush(Color.Red);
            SolidBrush Coral = new SolidBrush(Color.Coral);
            SolidBrush Cyan = new SolidBrush(Color.Cyan);
            SolidBrush Pink = new SolidBrush(Color.Pink);
            SolidBrush Salmon = new SolidBrush(Color.Salmon);
            SolidBrush Yellow = new SolidBrush(Color.Yellow);
            SolidBrush LightSlateGray = new SolidBrush(Color.LightSlateGray);
            SolidBrush Magenta = new SolidBrush(Color.Magenta);
            SolidBrush MediumTurquoise = new SolidBrush(Color.MediumTurquoise);
            SolidBrush Orange = new SolidBrush(Color.Orange);
            StringFormat stringRight = new StringFormat();
            stringRight.Alignment = StringAlignment.Far;
            StringFormat stringCenter= new StringFormat();
            stringCenter.Alignment = StringAlignment.Center;

            BeamVariables bp = new BeamVariables(_webOpeningsModel);
            double inchesPerFt;
            if (_webOpeningsModel.UnitsVariables.Units == "us")
            {
                inchesPerFt = 12;
            }
            else
            {
                inchesPerFt = 100;
            }
            // The vertical axis runs from 5 px below the origin up to y 4, since 114 × 2.2 = 250.8
            // rounds to 251. The horizontal axis runs from 5 px left of the origin to x 304, since
            // 120 × 2.2 = 264. Both overshoot the 220 px grid so the arrowheads sit beyond the
            // last tick.
            graphics.DrawLine(blackThin, xLeft, yDown + 5, xLeft, yDown - Convert.ToInt32(114 * magnifier));
            graphics.DrawLine(blackThin, xLeft - 5, yDown, xLeft + Convert.ToInt32(120 * magnifier), yDown);
            // Ticks are 6 px long: on the vertical axis at 0 to 100 in steps of 20, on the
            // horizontal at 20 to 100, that is 44, 88, 132, 176 and 220 px from the origin.
            graphics.DrawLine(blackThin, xLeft - 3, yDown, xLeft + 3, yDown);
            graphics.DrawLine(blackThin, xLeft - 3, yDown - Convert.ToInt32(20 * magnifier), xLeft + 3, yDown - Convert.ToInt32(20 * magnifier));
            graphics.DrawLine(blackThin, xLeft - 3, yDown - Convert.ToInt32(40 * magnifier), xLeft + 3, yDown - Convert.ToInt32(40 * magnifier));
            graphics.DrawLine(blackThin, xLeft - 3, yDown - Convert.ToInt32(60 * magnifier), xLeft + 3, yDown - Convert.ToInt32(60 * magnifier));
            graphics.DrawLine(blackThin, xLeft - 3, yDown - Convert.ToInt32(80 * magnifier), xLeft + 3, yDown - Convert.ToInt32(80 * magnifier));
            graphics.DrawLine(blackThin, xLeft - 3, yDown - Convert.ToInt32(100 * magnifier), xLeft + 3, yDown - Convert.ToInt32(100 * magnifier));
            graphics.DrawLine(blackThin, xLeft + Convert.ToInt32(20 * magnifier), yDown - 3, xLeft + Convert.ToInt32(20 * magnifier), yDown + 3);
            graphics.DrawLine(blackThin, xLeft + Convert.ToInt32(40 * magnifier), yDown - 3, xLeft + Convert.ToInt32(40 * magnifier), yDown + 3);
            graphics.DrawLine(blackThin, xLeft + Convert.ToInt32(60 * magnifier), yDown - 3, xLeft + Convert.ToInt32(60 * magnifier), yDown + 3);
            graphics.DrawLine(blackThin, xLeft + Convert.ToInt32(80 * magnifier), yDown - 3, xLeft + Convert.ToInt32(80 * magnifier), yDown + 3);
            graphics.DrawLine(blackThin, xLeft + Convert.ToInt32(100 * magnifier), yDown - 3, xLeft + Convert.ToInt32(100 * magnifier), yDown + 3);
            // The arrowhead is defined once, tip at (0, 0) and an 8 px base 10 px below, so it
            // points up. Translating to (40, 2) puts the tip on top of the vertical axis. For the
            // horizontal axis the Graphics is translated to (304, 255) and rotated +90 degrees,
            // clockwise on a y-down canvas, so the tip points right. Each placement is followed by
            // ResetTransform because transforms accumulate.
            Point[] arrowPoints = new Point[] { new Point(0, 0), new Point(-4, 10),new Point(4, 10),new Point(0, 0)};
            byte[] arrowTypes = new byte[] { (byte)PathPointType.Start, (byte)PathPointType.Line, (byte)PathPointType.Line,  (byte)PathPointType.Line };
            System.Drawing.Drawing2D.GraphicsPath arrowPath = new System.Drawing.Drawing2D.GraphicsPath(arrowPoints, arrowTypes);
            graphics.TranslateTransform(xLeft, yDown - Convert.ToInt32(115 * magnifier));
            graphics.FillPath(Black, arrowPath);
            graphics.ResetTransform();
            graphics.TranslateTransform(xLeft + Convert.ToInt32(120 * magnifier), yDown);
            graphics.RotateTransform(90);
            graphics.FillPath(Black, arrowPath);
            graphics.ResetTransform();
            // Light gray lines every 20 units form a 220 × 220 px grid from (40, 35) to (260,
            // 255). They are drawn after the ticks and start on the axis, so they overdraw the
            // inner half of each tick in gray.
            graphics.DrawLine(gray, xLeft, yDown - Convert.ToInt32(20 * magnifier), xLeft + Convert.ToInt32(100 * magnifier), yDown - Convert.ToInt32(20 * magnifier));
            graphics.DrawLine(gray, xLeft, yDown - Convert.ToInt32(40 * magnifier), xLeft + Convert.ToInt32(100 * magnifier), yDown - Convert.ToInt32(40 * magnifier));
            graphics.DrawLine(gray, xLeft, yDown - Convert.ToInt32(60 * magnifier), xLeft + Convert.ToInt32(100 * magnifier), yDown - Convert.ToInt32(60 * magnifier));
            graphics.DrawLine(gray, xLeft, yDown - Convert.ToInt32(80 * magnifier), xLeft + Convert.ToInt32(100 * magnifier), yDown - Convert.ToInt32(80 * magnifier));
            graphics.DrawLine(gray, xLeft, yDown - Convert.ToInt32(100 * magnifier), xLeft + Convert.ToInt32(100 * magnifier), yDown - Convert.ToInt32(100 * magnifier));
            graphics.DrawLine(gray, xLeft + Convert.ToInt32(20 * magnifier), yDown - Convert.ToInt32(100 * magnifier), xLeft + Convert.ToInt32(20 * magnifier), yDown);
            graphics.DrawLine(gray, xLeft + Convert.ToInt32(40 * magnifier), yDown - Convert.ToInt32(100 * magnifier), xLeft + Convert.ToInt32(40 * magnifier), yDown);
            graphics.DrawLine(gray, xLeft + Convert.ToInt32(60 * magnifier), yDown - Convert.ToInt32(100 * magnifier), xLeft + Convert.ToInt32(60 * magnifier), yDown);
            graphics.DrawLine(gray, xLeft + Convert.ToInt32(80 * magnifier), yDown - Convert.ToInt32(100 * magnifier), xLeft + Convert.ToInt32(80 * magnifier), yDown);
            graphics.DrawLine(gray, xLeft + Convert.ToInt32(100 * magnifier), yDown - Convert.ToInt32(100 * magnifier), xLeft + Convert.ToInt32(100 * magnifier), yDown);


            // vrp holds 21 sample ratios from 0 to 1, spaced more tightly near 1 (steps of 0.02 at
            // the end against 0.06 to 0.09 at the start), where the curve falls fastest. mrp gets
            // the matching (1 - v³)^(1/3), so every sample satisfies v³ + m³ = 1. Example: v =
            // 0.45 gives (1 - 0.0911)^(1/3) ≈ 0.9686, plotted at x 40 + 99 = 139 and y 255 - 213 =
            // 42.
            double[] vrp = new double[21];
            double[] mrp = new double[21];
            vrp[0] = 0;
            vrp[1] = 0.060;
            vrp[2] = 0.120;
            vrp[3] = 0.210;
            vrp[4] = 0.290;
            vrp[5] = 0.370;
            vrp[6] = 0.450;
            vrp[7] = 0.530;
            vrp[8] = 0.580;
            vrp[9] = 0.630;
            vrp[10] = 0.680;
            vrp[11] = 0.730;
            vrp[12] = 0.770;
            vrp[13] = 0.810;
            vrp[14] = 0.850;
            vrp[15] = 0.880;
            vrp[16] = 0.910;
            vrp[17] = 0.940;
            vrp[18] = 0.960;
            vrp[19] = 0.980;
            vrp[20] = 1.000;
            for (int i = 0; i < 21; i++)
            {
                mrp[i] = Math.Pow(1 - Math.Pow(vrp[i], 3), 1f / 3);
            }
            // Twenty dashed segments join sample i to sample i + 1, from (0, 1) at the top of the
            // vertical axis down to (1, 0) on the horizontal one. Each endpoint is rounded by the
            // same expression as its neighbour's start, so the segments meet on exact pixels.
            graphics.DrawLine(greenDash, xLeft + Convert.ToInt32(vrp[0] * 100 * magnifier), yDown - Convert.ToInt32(mrp[0] * 100 * magnifier), xLeft + Convert.ToInt32(vrp[1] * 100 * magnifier), yDown - Convert.ToInt32(mrp[1] * 100 * magnifier));
            graphics.DrawLine(greenDash, xLeft + Convert.ToInt32(vrp[1] * 100 * magnifier), yDown - Convert.ToInt32(mrp[1] * 100 * magnifier), xLeft + Convert.ToInt32(vrp[2] * 100 * magnifier), yDown - Convert.ToInt32(mrp[2] * 100 * magnifier));
            graphics.DrawLine(greenDash, xLeft + Convert.ToInt32(vrp[2] * 100 * magnifier), yDown - Convert.ToInt32(mrp[2] * 100 * magnifier), xLeft + Convert.ToInt32(vrp[3] * 100 * magnifier), yDown - Convert.ToInt32(mrp[3] * 100 * magnifier));
            graphics.DrawLine(greenDash, xLeft + Convert.ToInt32(vrp[3] * 100 * magnifier), yDown - Convert.ToInt32(mrp[3] * 100 * magnifier), xLeft + Convert.ToInt32(vrp[4] * 100 * magnifier), yDown - Convert.ToInt32(mrp[4] * 100 * magnifier));
            graphics.DrawLine(greenDash, xLeft + Convert.ToInt32(vrp[4] * 100 * magnifier), yDown - Convert.ToInt32(mrp[4] * 100 * magnifier), xLeft + Convert.ToInt32(vrp[5] * 100 * magnifier), yDown - Convert.ToInt32(mrp[5] * 100 * magnifier));
            graphics.DrawLine(greenDash, xLeft + Convert.ToInt32(vrp[5] * 100 * magnifier), yDown - Convert.ToInt32(mrp[5] * 100 * magnifier), xLeft + Convert.ToInt32(vrp[6] * 100 * magnifier), yDown - Convert.ToInt32(mrp[6] * 100 * magnifier));
            graphics.DrawLine(greenDash, xLeft + Convert.ToInt32(vrp[6] * 100 * magnifier), yDown - Convert.ToInt32(mrp[6] * 100 * magnifier), xLeft + Convert.ToInt32(vrp[7] * 100 * magnifier), yDown - Convert.ToInt32(mrp[7] * 100 * magnifier));
            graphics.DrawLine(greenDash, xLeft + Convert.ToInt32(vrp[7] * 100 * magnifier), yDown - Convert.ToInt32(mrp[7] * 100 * magnifier), xLeft + Convert.ToInt32(vrp[8] * 100 * magnifier), yDown - Convert.ToInt32(mrp[8] * 100 * magnifier));
            graphics.DrawLine(greenDash, xLeft + Convert.ToInt32(vrp[8] * 100 * magnifier), yDown - Convert.ToInt32(mrp[8] * 100 * magnifier), xLeft + Convert.ToInt32(vrp[9] * 100 * magnifier), yDown - Convert.ToInt32(mrp[9] * 100 * magnifier));
            graphics.DrawLine(greenDash, xLeft + Convert.ToInt32(vrp[9] * 100 * magnifier), yDown - Convert.ToInt32(mrp[9] * 100 * magnifier), xLeft + Convert.ToInt32(vrp[10] * 100 * magnifier), yDown - Convert.ToInt32(mrp[10] * 100 * magnifier));
            graphics.DrawLine(greenDash, xLeft + Convert.ToInt32(vrp[10] * 100 * magnifier), yDown - Convert.ToInt32(mrp[10] * 100 * magnifier), xLeft + Convert.ToInt32(vrp[11] * 100 * magnifier), yDown - Convert.ToInt32(mrp[11] * 100 * magnifier));
            graphics.DrawLine(greenDash, xLeft + Convert.ToInt32(vrp[11] * 100 * magnifier), yDown - Convert.ToInt32(mrp[11] * 100 * magnifier), xLeft + Convert.ToInt32(vrp[12] * 100 * magnifier), yDown - Convert.ToInt32(mrp[12] * 100 * magnifier));
            graphics.DrawLine(greenDash, xLeft + Convert.ToInt32(vrp[12] * 100 * magnifier), yDown - Convert.ToInt32(mrp[12] * 100 * magnifier), xLeft + Convert.ToInt32(vrp[13] * 100 * magnifier), yDown - Convert.ToInt32(mrp[13] * 100 * magnifier));
            graphics.DrawLine(greenDash, xLeft + Convert.ToInt32(vrp[13] * 100 * magnifier), yDown - Convert.ToInt32(mrp[13] * 100 * magnifier), xLeft + Convert.ToInt32(vrp[14] * 100 * magnifier), yDown - Convert.ToInt32(mrp[14] * 100 * magnifier));
            graphics.DrawLine(greenDash, xLeft + Convert.ToInt32(vrp[14] * 100 * magnifier), yDown - Convert.ToInt32(mrp[14] * 100 * magnifier), xLeft + Convert.ToInt32(vrp[15] * 100 * magnifier), yDown - Convert.ToInt32(mrp[15] * 100 * magnifier));
            graphics.DrawLine(greenDash, xLeft + Convert.ToInt32(vrp[15] * 100 * magnifier), yDown - Convert.ToInt32(mrp[15] * 100 * magnifier), xLeft + Convert.ToInt32(vrp[16] * 100 * magnifier), yDown - Convert.ToInt32(mrp[16] * 100 * magnifier));
            graphics.DrawLine(greenDash, xLeft + Convert.ToInt32(vrp[16] * 100 * magnifier), yDown - Convert.ToInt32(mrp[16] * 100 * magnifier), xLeft + Convert.ToInt32(vrp[17] * 100 * magnifier), yDown - Convert.ToInt32(mrp[17] * 100 * magnifier));
            graphics.DrawLine(greenDash, xLeft + Convert.ToInt32(vrp[17] * 100 * magnifier), yDown - Convert.ToInt32(mrp[17] * 100 * magnifier), xLeft + Convert.ToInt32(vrp[18] * 100 * magnifier), yDown - Convert.ToInt32(mrp[18] * 100 * magnifier));
            graphics.DrawLine(greenDash, xLeft + Convert.ToInt32(vrp[18] * 100 * magnifier), yDown - Convert.ToInt32(mrp[18] * 100 * magnifier), xLeft + Convert.ToInt32(vrp[19] * 100 * magnifier), yDown - Convert.ToInt32(mrp[19] * 100 * magnifier));
            graphics.DrawLine(greenDash, xLeft + Convert.ToInt32(vrp[19] * 100 * magnifier), yDown - Convert.ToInt32(mrp[19] * 100 * magnifier), xLeft + Convert.ToInt32(vrp[20] * 100 * magnifier), yDown - Convert.ToInt32(mrp[20] * 100 * magnifier));

            //labels

            graphics.DrawString("0", regularFont, Brushes.Black, xLeft, yDown + 5, stringCenter);
            // Horizontal-axis labels are centred under the ticks with their tops 5 px below the
            // axis. ToString("F1") formats with the current culture, so the decimal separator
            // follows the thread's culture settings.
            graphics.DrawString((0.2).ToString("F1"), regularFont, Brushes.Black, xLeft + Convert.ToInt32(20 * magnifier), yDown + 5, stringCenter);
            graphics.DrawString((0.40).ToString("F1"), regularFont, Brushes.Black, xLeft + Convert.ToInt32(40 * magnifier), yDown + 5, stringCenter);
            graphics.DrawString((0.60).ToString("F1"), regularFont, Brushes.Black, xLeft + Convert.ToInt32(60 * magnifier), yDown + 5, stringCenter);
            graphics.DrawString((0.80).ToString("F1"), regularFont, Brushes.Black, xLeft + Convert.ToInt32(80 * magnifier), yDown + 5, stringCenter);
            graphics.DrawString((1.00).ToString("F1"), regularFont, Brushes.Black, xLeft + Convert.ToInt32(100 * magnifier), yDown + 5, stringCenter);
            // Only "LRFD" gets the ϕ titles; any other DesignMethod, including null, gets the Ω
            // forms. The vertical title sits 7 px right of the axis near its top at y 13, and the
            // horizontal one sits 18 px above the axis near its right end at x 271.
            if (_webOpeningsModel.Loads.DesignMethod == "LRFD")
            {
                graphics.DrawString("Mu/ϕMm", regularFont, Brushes.Black, xLeft + 7, yDown - Convert.ToInt32(110 * magnifier));
                graphics.DrawString("Vu/ϕVm", regularFont, Brushes.Black, xLeft + Convert.ToInt32(105 * magnifier), yDown - 18);
            }
            else
            {
                graphics.DrawString("Mu/Mm/Ω", regularFont, Brushes.Black, xLeft + 7, yDown - Convert.ToInt32(110 * magnifier));
                graphics.DrawString("Vu/Vm/Ω", regularFont, Brushes.Black, xLeft + Convert.ToInt32(105 * magnifier), yDown - 18);
            }
            // Right-aligned so each number ends 5 px left of the axis, 7 px for the 0, and raised
            // 5 px so it roughly centres on its tick.
            graphics.DrawString("0", regularFont, Brushes.Black, xLeft - 7, yDown - 5, stringRight);
            graphics.DrawString((0.20).ToString("F1"), regularFont, Brushes.Black, xLeft - 5, yDown - Convert.ToInt32(20 * magnifier) - 5, stringRight);
            graphics.DrawString((0.40).ToString("F1"), regularFont, Brushes.Black, xLeft - 5, yDown - Convert.ToInt32(40 * magnifier) - 5, stringRight);
            graphics.DrawString((0.60).ToString("F1"), regularFont, Brushes.Black, xLeft - 5, yDown - Convert.ToInt32(60 * magnifier) - 5, stringRight);
            graphics.DrawString((0.80).ToString("F1"), regularFont, Brushes.Black, xLeft - 5, yDown - Convert.ToInt32(80 * magnifier) - 5, stringRight);
            graphics.DrawString((1.00).ToString("F1"), regularFont, Brushes.Black, xLeft - 5, yDown - Convert.ToInt32(100 * magnifier) - 5, stringRight);

            //Relative Demand Ratio plotting

            graphics.DrawString("INTERACTION DIAGRAM ", boldFont, Brushes.Black, xLeft + Convert.ToInt32(50 * magnifier), yDown + 30, stringCenter);

            // The first case's combined ratio is the cube root of the summed cubes of the V ratio
            // and the M ratio, the same form as the curve, so R is 1 exactly on the curve and
            // below 1 inside it. Mm is divided by inchesPerFt, 12 for "us" and 100 otherwise,
            // before it is compared with M. LRFD example: V 20, Phi 0.9 and Vm 50 give 0.444; M
            // 100 and Mm 1800 give 0.741; R = (0.0878 + 0.4064)^(1/3) ≈ 0.79.
            if (_webOpeningsModel.Loads.DesignMethod == "LRFD")
            {
                _webOpeningsModel.Calculations.R[0, 0] = Math.Pow(
                    Math.Pow(_webOpeningsModel.Calculations.V[0, 0] / (bp.Phi * bp.Vm), 3) +
                    Math.Pow(_webOpeningsModel.Calculations.M[0, 0] / (bp.Phi * bp.Mm/inchesPerFt), 3), 1.0 / 3);
            }
            else
            {
                // Any DesignMethod other than "LRFD" divides both capacities by Omega instead; for
                // example Vm 50 with Omega 1.67 allows about 29.9. If the cubes sum to a negative
                // number, which needs a negative V or M, Math.Pow with exponent 1/3 returns NaN,
                // and that NaN is what gets stored.
                _webOpeningsModel.Calculations.R[0, 0] = Math.Pow(
                    Math.Pow(_webOpeningsModel.Calculations.V[0, 0] / (bp.Vm / bp.Omega), 3) +
                    Math.Pow(_webOpeningsModel.Calculations.M[0, 0] / (bp.Mm/inchesPerFt / bp.Omega), 3), 1.0 / 3);
            }

            


            // Each marker is a 4 x 4 square centred on its ratio point, hence the -2. A ratio of
            // 1.0 lands 220 px from the axis.
            // The ratios are those of R: ϕ times the capacity for LRFD, the capacity over Ω otherwise.
            double factor = _webOpeningsModel.Loads.DesignMethod == "LRFD" ? bp.Phi : 1 / bp.Omega;
            // The marker divides by the same factored capacities as R, so a case with R = 1 sits
            // on the dashed curve. From the LRFD example: x = 40 + round(0.444 × 220 = 97.8) - 2 =
            // 136 and y = 255 - round(0.741 × 220 = 163) - 2 = 90. Convert.ToInt32 throws
            // OverflowException on NaN or infinity, so a zero Vm, Mm or factor makes this call
            // throw.
            graphics.FillRectangle(Cyan, xLeft + Convert.ToInt32(_webOpeningsModel.Calculations.V[0, 0] / (factor * bp.Vm) * 100 * magnifier) - 2, yDown - Convert.ToInt32(_webOpeningsModel.Calculations.M[0, 0] / (factor * bp.Mm/inchesPerFt) * 100 * magnifier) - 2, 4, 4);
            // The outline is drawn over the fill on the same 4 × 4 rectangle; DrawRectangle covers
            // one pixel more each way, so each marker ends up 5 × 5 px with a black border.
            graphics.DrawRectangle(blackThin, xLeft + Convert.ToInt32(_webOpeningsModel.Calculations.V[0, 0] / (factor * bp.Vm) * 100 * magnifier) - 2, yDown - Convert.ToInt32(_webOpeningsModel.Calculations.M[0, 0] / (factor * bp.Mm/inchesPerFt) * 100 * magnifier) - 2, 4, 4);
            // Only when PreCombined is exactly "n" are further cases plotted; any other value
            // shows just the first. Case i, for i from 1 to 11, is drawn when NumberOfCombs is
            // above i, each with its own fill colour. So at most twelve markers appear, and a
            // later case covers an earlier one where they overlap. Only column 0 of V and M is
            // read.
            if (_webOpeningsModel.Loads.PreCombined == "n")
            {
                // Index 1 is filled Red; the fill and the outline each sit behind their own copy
                // of the same count test.
                if (_webOpeningsModel.CombinationsVariables.NumberOfCombs > 1)
                {
                    graphics.FillRectangle(Red, xLeft + Convert.ToInt32(_webOpeningsModel.Calculations.V[1, 0] / (factor * bp.Vm) * 100 * magnifier) - 2, yDown - Convert.ToInt32(_webOpeningsModel.Calculations.M[1, 0] / (factor * bp.Mm/inchesPerFt) * 100 * magnifier) - 2, 4, 4);
                }
                if (_webOpeningsModel.CombinationsVariables.NumberOfCombs > 1)
                {
                    graphics.DrawRectangle(blackThin, xLeft + Convert.ToInt32(_webOpeningsModel.Calculations.V[1, 0] / (factor * bp.Vm) * 100 * magnifier) - 2, yDown - Convert.ToInt32(_webOpeningsModel.Calculations.M[1, 0] / (factor * bp.Mm/inchesPerFt) * 100 * magnifier) - 2, 4, 4);
                }
                // Index 2, MediumBlue, needs NumberOfCombs of at least 3.
                if (_webOpeningsModel.CombinationsVariables.NumberOfCombs > 2)
                {
                    graphics.FillRectangle(MediumBlue, xLeft + Convert.ToInt32(_webOpeningsModel.Calculations.V[2, 0] / (factor * bp.Vm) * 100 * magnifier) - 2, yDown - Convert.ToInt32(_webOpeningsModel.Calculations.M[2, 0] / (factor * bp.Mm/inchesPerFt) * 100 * magnifier) - 2, 4, 4);
                }
                if (_webOpeningsModel.CombinationsVariables.NumberOfCombs > 2)
                {
                    graphics.DrawRectangle(blackThin, xLeft + Convert.ToInt32(_webOpeningsModel.Calculations.V[2, 0] / (factor * bp.Vm) * 100 * magnifier) - 2, yDown - Convert.ToInt32(_webOpeningsModel.Calculations.M[2, 0] / (factor * bp.Mm/inchesPerFt) * 100 * magnifier) - 2, 4, 4);
                }
                // Index 3, Coral, needs at least 4 cases.
                if (_webOpeningsModel.CombinationsVariables.NumberOfCombs > 3)
                {
                    graphics.FillRectangle(Coral, xLeft + Convert.ToInt32(_webOpeningsModel.Calculations.V[3, 0] / (factor * bp.Vm) * 100 * magnifier) - 2, yDown - Convert.ToInt32(_webOpeningsModel.Calculations.M[3, 0] / (factor * bp.Mm/inchesPerFt) * 100 * magnifier) - 2, 4, 4);
                }
                if (_webOpeningsModel.CombinationsVariables.NumberOfCombs > 3)
                {
                    graphics.DrawRectangle(blackThin, xLeft + Convert.ToInt32(_webOpeningsModel.Calculations.V[3, 0] / (factor * bp.Vm) * 100 * magnifier) - 2, yDown - Convert.ToInt32(_webOpeningsModel.Calculations.M[3, 0] / (factor * bp.Mm/inchesPerFt) * 100 * magnifier) - 2, 4, 4);
                }
                // Index 4, MediumTurquoise, needs at least 5 cases.
                if (_webOpeningsModel.CombinationsVariables.NumberOfCombs > 4)
                {
                    graphics.FillRectangle(MediumTurquoise, xLeft + Convert.ToInt32(_webOpeningsModel.Calculations.V[4, 0] / (factor * bp.Vm) * 100 * magnifier) - 2, yDown - Convert.ToInt32(_webOpeningsModel.Calculations.M[4, 0] / (factor * bp.Mm/inchesPerFt) * 100 * magnifier) - 2, 4, 4);
                }
                if (_webOpeningsModel.CombinationsVariables.NumberOfCombs > 4)
                {
                    graphics.DrawRectangle(blackThin, xLeft + Convert.ToInt32(_webOpeningsModel.Calculations.V[4, 0] / (factor * bp.Vm) * 100 * magnifier) - 2, yDown - Convert.ToInt32(_webOpeningsModel.Calculations.M[4, 0] / (factor * bp.Mm/inchesPerFt) * 100 * magnifier) - 2, 4, 4);
                }
                // Index 5, Yellow, needs at least 6 cases.
                if (_webOpeningsModel.CombinationsVariables.NumberOfCombs > 5)
                {
                    graphics.FillRectangle(Yellow, xLeft + Convert.ToInt32(_webOpeningsModel.Calculations.V[5, 0] / (factor * bp.Vm) * 100 * magnifier) - 2, yDown - Convert.ToInt32(_webOpeningsModel.Calculations.M[5, 0] / (factor * bp.Mm/inchesPerFt) * 100 * magnifier) - 2, 4, 4);
                }
                if (_webOpeningsModel.CombinationsVariables.NumberOfCombs > 5)
                {
                    graphics.DrawRectangle(blackThin, xLeft + Convert.ToInt32(_webOpeningsModel.Calculations.V[5, 0] / (factor * bp.Vm) * 100 * magnifier) - 2, yDown - Convert.ToInt32(_webOpeningsModel.Calculations.M[5, 0] / (factor * bp.Mm/inchesPerFt) * 100 * magnifier) - 2, 4, 4);
                }
                // Index 6, LightSlateGray, needs at least 7 cases.
                if (_webOpeningsModel.CombinationsVariables.NumberOfCombs > 6)
                {
                    graphics.FillRectangle(LightSlateGray, xLeft + Convert.ToInt32(_webOpeningsModel.Calculations.V[6, 0] / (factor * bp.Vm) * 100 * magnifier) - 2, yDown - Convert.ToInt32(_webOpeningsModel.Calculations.M[6, 0] / (factor * bp.Mm/inchesPerFt) * 100 * magnifier) - 2, 4, 4);
                }
                if (_webOpeningsModel.CombinationsVariables.NumberOfCombs > 6)
                {
                    graphics.DrawRectangle(blackThin, xLeft + Convert.ToInt32(_webOpeningsModel.Calculations.V[6, 0] / (factor * bp.Vm) * 100 * magnifier) - 2, yDown - Convert.ToInt32(_webOpeningsModel.Calculations.M[6, 0] / (factor * bp.Mm/inchesPerFt) * 100 * magnifier) - 2, 4, 4);
                }
                // Index 7, Green, needs at least 8 cases; it shares its colour with the green of
                // the dashed curve.
                if (_webOpeningsModel.CombinationsVariables.NumberOfCombs > 7)
                {
                    graphics.FillRectangle(Green, xLeft + Convert.ToInt32(_webOpeningsModel.Calculations.V[7, 0] / (factor * bp.Vm) * 100 * magnifier) - 2, yDown - Convert.ToInt32(_webOpeningsModel.Calculations.M[7, 0] / (factor * bp.Mm/inchesPerFt) * 100 * magnifier) - 2, 4, 4);
                }
                if (_webOpeningsModel.CombinationsVariables.NumberOfCombs > 7)
                {
                    graphics.DrawRectangle(blackThin, xLeft + Convert.ToInt32(_webOpeningsModel.Calculations.V[7, 0] / (factor * bp.Vm) * 100 * magnifier) - 2, yDown - Convert.ToInt32(_webOpeningsModel.Calculations.M[7, 0] / (factor * bp.Mm/inchesPerFt) * 100 * magnifier) - 2, 4, 4);
                }
                // Index 8, Magenta, needs at least 9 cases.
                if (_webOpeningsModel.CombinationsVariables.NumberOfCombs > 8)
                {
                    graphics.FillRectangle(Magenta, xLeft + Convert.ToInt32(_webOpeningsModel.Calculations.V[8, 0] / (factor * bp.Vm) * 100 * magnifier) - 2, yDown - Convert.ToInt32(_webOpeningsModel.Calculations.M[8, 0] / (factor * bp.Mm/inchesPerFt) * 100 * magnifier) - 2, 4, 4);
                }
                if (_webOpeningsModel.CombinationsVariables.NumberOfCombs > 8)
                {
                    graphics.DrawRectangle(blackThin, xLeft + Convert.ToInt32(_webOpeningsModel.Calculations.V[8, 0] / (factor * bp.Vm) * 100 * magnifier) - 2, yDown - Convert.ToInt32(_webOpeningsModel.Calculations.M[8, 0] / (factor * bp.Mm/inchesPerFt) * 100 * magnifier) - 2, 4, 4);
                }
                // Index 9, Orange, needs at least 10 cases.
                if (_webOpeningsModel.CombinationsVariables.NumberOfCombs > 9)
                {
                    graphics.FillRectangle(Orange, xLeft + Convert.ToInt32(_webOpeningsModel.Calculations.V[9, 0] / (factor * bp.Vm) * 100 * magnifier) - 2, yDown - Convert.ToInt32(_webOpeningsModel.Calculations.M[9, 0] / (factor * bp.Mm/inchesPerFt) * 100 * magnifier) - 2, 4, 4);
                }
                if (_webOpeningsModel.CombinationsVariables.NumberOfCombs > 9)
                {
                    graphics.DrawRectangle(blackThin, xLeft + Convert.ToInt32(_webOpeningsModel.Calculations.V[9, 0] / (factor * bp.Vm) * 100 * magnifier) - 2, yDown - Convert.ToInt32(_webOpeningsModel.Calculations.M[9, 0] / (factor * bp.Mm/inchesPerFt) * 100 * magnifier) - 2, 4, 4);
                }
                // Index 10, Pink, needs at least 11 cases.
                if (_webOpeningsModel.CombinationsVariables.NumberOfCombs > 10)
                {
                    graphics.FillRectangle(Pink, xLeft + Convert.ToInt32(_webOpeningsModel.Calculations.V[10, 0] / (factor * bp.Vm) * 100 * magnifier) - 2, yDown - Convert.ToInt32(_webOpeningsModel.Calculations.M[10, 0] / (factor * bp.Mm/inchesPerFt) * 100 * magnifier) - 2, 4, 4);
                }
                if (_webOpeningsModel.CombinationsVariables.NumberOfCombs > 10)
                {
                    graphics.DrawRectangle(blackThin, xLeft + Convert.ToInt32(_webOpeningsModel.Calculations.V[10, 0] / (factor * bp.Vm) * 100 * magnifier) - 2, yDown - Convert.ToInt32(_webOpeningsModel.Calculations.M[10, 0] / (factor * bp.Mm/inchesPerFt) * 100 * magnifier) - 2, 4, 4);
                }
                // Index 11, Salmon, is the last case plotted; a NumberOfCombs above 12 adds no
                // further markers.
                if (_webOpeningsModel.CombinationsVariables.NumberOfCombs > 11)
                {
                    graphics.FillRectangle(Salmon, xLeft + Convert.ToInt32(_webOpeningsModel.Calculations.V[11, 0] / (factor * bp.Vm) * 100 * magnifier) - 2, yDown - Convert.ToInt32(_webOpeningsModel.Calculations.M[11, 0] / (factor * bp.Mm/inchesPerFt) * 100 * magnifier) - 2, 4, 4);
                }
                if (_webOpeningsModel.CombinationsVariables.NumberOfCombs > 11)
                {
                    graphics.DrawRectangle(blackThin, xLeft + Convert.ToInt32(_webOpeningsModel.Calculations.V[11, 0] / (factor * bp.Vm) * 100 * magnifier) - 2, yDown - Convert.ToInt32(_webOpeningsModel.Calculations.M[11, 0] / (factor * bp.Mm/inchesPerFt) * 100 * magnifier) - 2, 4, 4);
                }

         }
            // The Graphics and the pens, fonts, brushes, formats and arrow path are disposed here.
            // The Image itself is returned to the caller, who owns it.
            graphics.Dispose();
            blackThin.Dispose();
            blackThick.Dispose();
            blackHeavy.Dispose();
            greenThin.Dispose();
            regularFont.Dispose();
            MediumBlue.Dispose();
            Green.Dispose();
            Black.Dispose();
            Red.Dispose();
            gray.Dispose(); greenDash.Dispose(); boldFont.Dispose(); Coral.Dispose(); Cyan.Dispose(); Pink.Dispose(); Salmon.Dispose(); Yellow.Dispose(); LightSlateGray.Dispose(); Magenta.Dispose(); MediumTurquoise.Dispose(); Orange.Dispose(); stringRight.Dispose(); stringCenter.Dispose(); arrowPath.Dispose();

            return image;
        }
    }
}

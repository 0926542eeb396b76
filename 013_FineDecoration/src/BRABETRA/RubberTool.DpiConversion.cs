/*
 * Rescales screen points between physical pixels and 96-per-inch units using the screen DPI.
 */
using System;

namespace BRABETRA
{
    partial class RubberTool
    {
        /// <summary>Screen pixels to DPI units (1/96 inch).</summary>
        public static System.Drawing.Point ConvertScreenPtPix_ScreenPtDPI(System.Drawing.Point pt)
        {
            // At 144 DPI f is 0.666…, so pixel (300, 150) becomes (200, 100); coordinates round to
            // nearest.
            double f = 96.0 / PolygonTool.GetScreenDPI();
            return new System.Drawing.Point((int)Math.Round(pt.X * f), (int)Math.Round(pt.Y * f));
        }

        /// <summary>DPI units (1/96 inch) to screen pixels.</summary>
        public static System.Drawing.Point ConvertScreenPtDPI_ScreenPtPix(System.Drawing.Point pt)
        {
            // The inverse factor: at 144 DPI, (200, 100) goes back to (300, 150).
            double f = PolygonTool.GetScreenDPI() / 96.0;
            return new System.Drawing.Point((int)Math.Round(pt.X * f), (int)Math.Round(pt.Y * f));
        }
    }
}

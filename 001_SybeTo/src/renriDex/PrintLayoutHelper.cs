/*
 * Converts millimetre and point lengths to pixel counts at a given resolution, and pads a line of
 * text so it fills a pixel width. JustifyText runs up to six blocks in a fixed order, each working
 * on the previous block's output. Each block looks for its own marker string, removes every copy
 * of it, then inserts a padding string at the spot where the first copy stood. It measures after
 * each insertion until the text reaches the target width. It also switches the caller's Graphics
 * to pixel units, and that setting stays after the call returns.
 */
using System;
using System.Drawing;
namespace renriDex
{
    static class PrintLayoutHelper
    {
        /// <summary>
        /// Scales d by e and divides by 25.4, rounding to the nearest pixel; for example, d = 25.4
        /// at e = 203 gives 203.
        /// </summary>
        public static int MillimetersToPixels(float d, float e)
        {
            // The division is done in double and then rounded with Math.Round's default midpoint
            // rule, which rounds halves to the even neighbour, so an exact 2.5 becomes 2, not 3.
            return (int) System.Math.Round(d / 25.4 * e);
        }
        /// <summary>
        /// Points are 1/72 inch, so d * e / 72 with rounding; for example, 12 pt at e = 96 gives 12
        /// * 96 / 72 = 16.
        /// </summary>
        public static int PointsToPixels(float d, float e)
		{
            return (int) System.Math.Round(d * e / 72f);
		}
        public static string JustifyText(Graphics graphicsObj, Font font, string value, double textWidthPx)
        {
            // The index is taken before the marker is stripped. Since it is the first occurrence,
            // the text before it does not change when the marker is removed, so the index still
            // marks where the marker stood.
            int nextControlCharIndex = value.IndexOf(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1185347791 ^ -1185402667));
            if (nextControlCharIndex >= 0)
            {
                value = value.Replace(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-878634340 ^ -878695048), "");
                // Every early return in this block gives back the text with the marker removed and
                // no padding.
                if (string.IsNullOrWhiteSpace(value))
                {
                    return value;
                }
                string value1 = value.Substring(0, nextControlCharIndex);
                // An index equal to the new length means the marker was the last thing in the
                // text, so nothing follows the insertion point and no padding is added.
                if (nextControlCharIndex == value.Length)
                {
                    return value;
                }
                string value2 = value.Substring(nextControlCharIndex, value.Length - nextControlCharIndex);
                // Padding is applied only when there is visible text on both sides of the marker.
                if (string.IsNullOrWhiteSpace(value1))
                {
                    return value;
                }
                if (string.IsNullOrWhiteSpace(value2))
                {
                    return value;
                }
                // Setting pixel units makes MeasureString report widths in the same unit as
                // textWidthPx; the caller's Graphics keeps this unit afterwards.
                graphicsObj.PageUnit = GraphicsUnit.Pixel;
                SizeF objSizeF = graphicsObj.MeasureString(value, font);
                // Each pass inserts at the same index, so the padding piles up at the marker's
                // position and the text is re-measured every time until it is no longer narrower
                // than the target.
                while (objSizeF.Width < textWidthPx)
                {
                    value = value.Insert(nextControlCharIndex, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1966508442 ^ 1966508978));
                    objSizeF = graphicsObj.MeasureString(value, font);
                }
                // Stepping past the width removes one character at the insertion point to back off
                // the last step. An exact width match keeps all the padding.
                if (objSizeF.Width > textWidthPx)
                {
                    value = value.Remove(nextControlCharIndex, 1);
                }
            }
            // The later blocks have no blank checks, so a marker may sit at the end of the text;
            // their widths are measured with trailing spaces counted, one format for all of them.
            StringFormat trailingFormat = new StringFormat(StringFormatFlags.MeasureTrailingSpaces);
            // Each later block searches the text already padded by the blocks before it, so their
            // order decides which marker's padding is measured against which.
            nextControlCharIndex = value.IndexOf(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(~974233628 ^ -974165997));
            if (nextControlCharIndex >= 0)
            {
                value = value.Replace(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1079754424 ^ -1079675208), "");
                graphicsObj.PageUnit = GraphicsUnit.Pixel;
                SizeF objSizeF = graphicsObj.MeasureString(value, font, PointF.Empty, trailingFormat);
                // The same grow-then-trim loop as the first block, but widths here count trailing
                // spaces because trailingFormat is passed.
                while (objSizeF.Width < textWidthPx)
                {
                    value = value.Insert(nextControlCharIndex, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-190242972 ^ -190248658));
                    objSizeF = graphicsObj.MeasureString(value, font, PointF.Empty, trailingFormat);
                }
                if (objSizeF.Width > textWidthPx)
                {
                    value = value.Remove(nextControlCharIndex, 1);
                }
            }
            // The third marker block; it differs from the second only in the marker searched for
            // and the string inserted.
            nextControlCharIndex = value.IndexOf(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1154230560 ^ -1154293476));
            if (nextControlCharIndex >= 0)
            {
                value = value.Replace(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(2117225506 ^ 2117303262), "");
                graphicsObj.PageUnit = GraphicsUnit.Pixel;
                SizeF objSizeF = graphicsObj.MeasureString(value, font, PointF.Empty, trailingFormat);
                while (objSizeF.Width < textWidthPx)
                {
                    value = value.Insert(nextControlCharIndex, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(1568150702 - 2100543571) ^ -532321197));
                    objSizeF = graphicsObj.MeasureString(value, font, PointF.Empty, trailingFormat);
                }
                if (objSizeF.Width > textWidthPx)
                {
                    value = value.Remove(nextControlCharIndex, 1);
                }
            }
            // The fourth marker block works the same way. Because the marker is removed before
            // measuring, the padding alone accounts for the growth toward textWidthPx.
            nextControlCharIndex = value.IndexOf(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(1080724610 - -1492119384) ^ -1722072108));
            if (nextControlCharIndex >= 0)
            {
                value = value.Replace(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-1750338783 + -188753607) ^ -1939147692), "");
                graphicsObj.PageUnit = GraphicsUnit.Pixel;
                SizeF objSizeF = graphicsObj.MeasureString(value, font, PointF.Empty, trailingFormat);
                while (objSizeF.Width < textWidthPx)
                {
                    value = value.Insert(nextControlCharIndex, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1159272377 ^ -1159212963));
                    objSizeF = graphicsObj.MeasureString(value, font, PointF.Empty, trailingFormat);
                }
                if (objSizeF.Width > textWidthPx)
                {
                    value = value.Remove(nextControlCharIndex, 1);
                }
            }
            // The fifth marker block works the same way.
            nextControlCharIndex = value.IndexOf(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-130326928 ^ -1535296536 ^ 1548180920));
            if (nextControlCharIndex >= 0)
            {
                value = value.Replace(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(196146255 >> 2 ^ 49087795), "");
                graphicsObj.PageUnit = GraphicsUnit.Pixel;
                SizeF objSizeF = graphicsObj.MeasureString(value, font, PointF.Empty, trailingFormat);
                while (objSizeF.Width < textWidthPx)
                {
                    value = value.Insert(nextControlCharIndex, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(2117225506 ^ 2117240574));
                    objSizeF = graphicsObj.MeasureString(value, font, PointF.Empty, trailingFormat);
                }
                if (objSizeF.Width > textWidthPx)
                {
                    value = value.Remove(nextControlCharIndex, 1);
                }
            }
            // The sixth and last marker block works the same way.
            nextControlCharIndex = value.IndexOf(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1864206246 ^ -1864155018));
            if (nextControlCharIndex >= 0)
            {
                value = value.Replace(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-124620027 ^ 262131949 ^ -150168636), "");
                graphicsObj.PageUnit = GraphicsUnit.Pixel;
                SizeF objSizeF = graphicsObj.MeasureString(value, font, PointF.Empty, trailingFormat);
                while (objSizeF.Width < textWidthPx)
                {
                    value = value.Insert(nextControlCharIndex, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-1277299663 + -877014821) ^ 2140601652));
                    objSizeF = graphicsObj.MeasureString(value, font, PointF.Empty, trailingFormat);
                }
                if (objSizeF.Width > textWidthPx)
                {
                    value = value.Remove(nextControlCharIndex, 1);
                }
            }
            // Every path that gets past the first block reaches this line, so the one shared
            // format is released once after all six blocks.
            trailingFormat.Dispose();
            // The result has all six markers removed wherever they were found, plus whatever
            // padding each block added.
            return value;
        }
    }
}

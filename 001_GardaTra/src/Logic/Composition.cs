/*
 * Computes fixed millimetre positions on an A4 sheet for the parts of a letter, which are the
 * sender line, receiver block, subject, salutation, body, logo, fold marks and a column of info
 * rows, in the two layouts A4TypeA and A4TypeB. Each static method takes a DINType and builds
 * fresh rectangles or points in PDFsharp units, so nothing is kept between calls. Every vertical
 * start for A4TypeB lies 18mm below the A4TypeA one, for example 54.5175 against 36.5175 for the
 * sender line. DINType.none leaves most top offsets at 0mm. Documents reads the fold-mark points
 * from here when it draws fold marks.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GardaTra.Logic.Letter.Invoice;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace GardaTra.Logic
{
    /// <summary>
    /// Stores a DINType only; the layout methods are static and take the type as an argument, so
    /// they never read this property.
    /// </summary>
    internal class Composition
    {
        public DINType Type { get; set; }

        /// <summary>
        /// Defaults to DINType.none, for which most static methods use a top offset of 0mm.
        /// </summary>
        public Composition()
        {
            this.Type = DINType.none;
        }

        public Composition(DINType type)
        {
            this.Type = type;
        }

        /// <summary>
        /// Returns an 85mm × 5mm strip at x = 20mm whose top is 36.5175mm for A4TypeA and 54.5175mm
        /// for A4TypeB; any other type keeps 0mm.
        /// </summary>
        public static XRect GetRectForSenderPosition(DINType type)
        {
            XUnit x = "20mm";
            XUnit y = "0mm";
            XUnit width = "85mm";
            XUnit height = "5mm";
            double y_of_top_border = 0;
            if (type == DINType.A4TypeA)
            {
                y_of_top_border = 36.5175;
            }
            if (type == DINType.A4TypeB)
            {
                y_of_top_border = 54.5175;
            }

            // The XUnit string parser takes a decimal point only, so the number is written in the
            // invariant culture, also under a culture whose decimal separator is a comma.
            y = y_of_top_border.ToString(CultureInfo.InvariantCulture) + "mm";

            return new XRect(x, y, width, height);
        }

        /// <summary>
        /// Builds an 80mm × 45mm block at x = 25mm, starting 42.8625mm (A4TypeA) or 60.8625mm
        /// (A4TypeB) from the top; the y set from "0mm" is overwritten below.
        /// </summary>
        public static XRect GetRectForReceiverPosition(DINType type)
        {
            XUnit x = "25mm";
            XUnit y = "0mm";
            XUnit width = "80mm";
            XUnit height = "45mm";
            double y_of_top_border = 0;
            if (type == DINType.A4TypeA)
            {
                y_of_top_border = 42.8625;
            }
            if (type == DINType.A4TypeB)
            {
                y_of_top_border = 60.8625;
            }

            y = y_of_top_border.ToString(CultureInfo.InvariantCulture) + "mm";

            return new XRect(x, y, width, height);
        }

        /// <summary>
        /// Builds a 165mm × 16.92mm line at x = 25mm with its top at 94.68mm (A4TypeA) or 112.68mm
        /// (A4TypeB).
        /// </summary>
        public static XRect GetRectForSubjectPosition(DINType type)
        {
            XUnit x = "25mm";
            XUnit y = "0mm";
            XUnit width = "165mm";
            XUnit height = "16.92mm";
            double y_of_top_border = 0;
            if (type == DINType.A4TypeA)
            {
                y_of_top_border = 94.68;
            }
            if (type == DINType.A4TypeB)
            {
                y_of_top_border = 112.68;
            }

            y = y_of_top_border.ToString(CultureInfo.InvariantCulture) + "mm";

            return new XRect(x, y, width, height);
        }

        /// <summary>
        /// Same size as the subject box and placed exactly one box height below it: 94.68 + 16.92 =
        /// 111.60 for A4TypeA and 112.68 + 16.92 = 129.60 for A4TypeB.
        /// </summary>
        public static XRect GetRectForSalutationPosition(DINType type)
        {
            XUnit x = "25mm";
            XUnit y = "0mm";
            XUnit width = "165mm";
            XUnit height = "16.92mm";
            double y_of_top_border = 0;
            if (type == DINType.A4TypeA)
            {
                y_of_top_border = 111.60;
            }
            if (type == DINType.A4TypeB)
            {
                y_of_top_border = 129.60;
            }

            y = y_of_top_border.ToString(CultureInfo.InvariantCulture) + "mm";

            return new XRect(x, y, width, height);
        }

        /// <summary>
        /// Body area of the first page; its top is 120.06mm or 138.06mm, and its height is what is
        /// left of the 297mm sheet above a 30mm bottom margin.
        /// </summary>
        public static XRect GetRectForContentPosition(DINType type)
        {
            XUnit x = "25mm";
            XUnit y = "0mm";
            XUnit width = "165mm";
            XUnit height = "0mm";
            double y_of_top_border = 0;
            if (type == DINType.A4TypeA)
            {
                y_of_top_border = 120.06;
            }
            if (type == DINType.A4TypeB)
            {
                y_of_top_border = 138.06;
            }

            y = y_of_top_border.ToString(CultureInfo.InvariantCulture) + "mm";
            // A4TypeA gives 297 − 120.06 − 30 ≈ 146.94mm, A4TypeB ≈ 128.94mm, and DINType.none
            // 267mm.
            height = (297 - y_of_top_border - 30).ToString(CultureInfo.InvariantCulture) + "mm";
            return new XRect(x, y, width, height);
        }

        /// <summary>
        /// Body rectangle that starts at 32mm or 50mm, the same top as the info column, instead of
        /// the first-page 120.06mm or 138.06mm.
        /// </summary>
        public static XRect GetRectForContentPositionFurtherPages(DINType type)
        {
            XUnit x = "25mm";
            XUnit y = "0mm";
            XUnit width = "165mm";
            XUnit height = "0mm";
            double y_of_top_border = 0;
            if (type == DINType.A4TypeA)
            {
                y_of_top_border = 32;
            }
            if (type == DINType.A4TypeB)
            {
                y_of_top_border = 50;
            }

            y = y_of_top_border.ToString(CultureInfo.InvariantCulture) + "mm";
            // A4TypeA gives 297 − 32 − 30 = 235mm of height, A4TypeB 217mm.
            height = (297 - y_of_top_border - 30).ToString(CultureInfo.InvariantCulture) + "mm";
            return new XRect(x, y, width, height);
        }

        public static List<XRect> GetRectsForArticleColumns(List<ArticleProperties> articleColumns)
        {
            return new List<XRect>(articleColumns.Count);
        }

        /// <summary>
        /// Builds an 80mm-wide box at (125mm, 5mm) whose height is 22mm for A4TypeA, 40mm for
        /// A4TypeB and 50mm otherwise. For the two types it ends at 27mm or 45mm, which is 5mm
        /// above the top that GetInfoTextPositions starts from.
        /// </summary>
        public static XRect GetRectForLogoPosition(DINType type)
        {
            XUnit x, y, width, height;
            width = "80mm";
            x = "125mm";
            y = "5mm";
            height = "50mm";
            if (type == DINType.A4TypeA)
            {
                height = "22mm";
            }
            if (type == DINType.A4TypeB)
            {
                height = "40mm";
            }
            return new XRect(x, y, width, height);

        }

        /// <summary>
        /// Returns four points, two per mark, and each mark is a 4mm line in from the left edge:
        /// m1–m2 at 87mm or 105mm, and t1–t2 at 192mm or 210mm. DrawFoldMarksToPDF reads them by
        /// index in this order. For DINType.none both marks stay at y = 0.
        /// </summary>
        public static XPoint[] GetFoldMarksPoints(DINType type)
        {
            XUnit middleOfSheet = 0, thirdOfSheet = 0;
            if (type == DINType.A4TypeA)
            {
                middleOfSheet = "87mm";
                thirdOfSheet = "192mm";
            }
            if (type == DINType.A4TypeB)
            {
                middleOfSheet = "105mm";
                thirdOfSheet = "210mm";
            }
            XUnit xOfStartPoints = "0mm";
            XUnit xOfEndPoints = "4mm";
            XPoint m1 = new XPoint(xOfStartPoints, middleOfSheet);
            XPoint m2 = new XPoint(xOfEndPoints, middleOfSheet);
            XPoint t1 = new XPoint(xOfStartPoints, thirdOfSheet);
            XPoint t2 = new XPoint(xOfEndPoints, thirdOfSheet);
            return new XPoint[] { m1, m2, t1, t2 };
        }

        /// <summary>
        /// Builds 75mm × 4.23mm rows at x = 125mm, stacked downwards from 32mm (A4TypeA) or 50mm
        /// (A4TypeB). The loop advances y before it builds each row, so the first row lies one step
        /// below that top.
        /// </summary>
        public static XRect[] GetInfoTextPositions(DINType type)
        {
            XRect[] infoTextRects = new XRect[11];
            XUnit x, y, width, height;
            double y_value;
            x = "125mm";
            y = "0mm";
            width = "75mm";
            height = "4.23mm";
            double step = 4.23;

            y_value = 0;
            if (type == DINType.A4TypeA)
            {
                y = "32mm";
                y_value = 32;
            }
            if (type == DINType.A4TypeB)
            {
                y = "50mm";
                y_value = 50;
            }

            for (int i = 0; i < 10; i++)
            {
                // Rows 4 and 9 get a double step, which leaves a blank line above them. For
                // A4TypeA, rows 0–3 start at 36.23, 40.46, 44.69 and 48.92mm, and row 4 at 48.92 +
                // 8.46 = 57.38mm.
                if (i == 4 || i == 9)
                {
                    y_value = y_value + 2 * step;//additional step to get some more space
                }
                else
                {
                    y_value = y_value + step;
                }
                y = y_value.ToString(CultureInfo.InvariantCulture) + "mm";
                XRect infoRect = new XRect(x, y, width, height);
                infoTextRects[i] = infoRect;

            }
            return infoTextRects;
        }

    }
}

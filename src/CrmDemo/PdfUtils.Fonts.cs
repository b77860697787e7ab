using System;
using System.IO;
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Shapes;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.Rendering;
using PdfSharp.Drawing;
using PdfSharp.Fonts;

namespace CrmDemo
{
    partial class PdfUtils
    {
        static PdfUtils()
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new DejaVuFontResolver();
        }

        /// <summary>
        /// Draws a text frame at the given place. The renderer can't lay out a frame on its own, so the frame's
        /// content is placed in a one-cell table of the frame's width, in the frame's section.
        /// </summary>
        private static void RenderFrame(DocumentRenderer docRenderer, XGraphics gfx, XUnitPt x, XUnitPt y, string width, TextFrame frame)
        {
            Table table = new Table();
            table.AddColumn(width);
            Row row = table.AddRow();
            foreach (DocumentObject element in frame.Elements)
                row.Cells[0].Elements.Add((DocumentObject)element.Clone());
            frame.Section.Add(table);
            docRenderer.RenderObject(gfx, x, y, width, table);
        }

        /// <summary>
        /// Maps the fonts the documents name (Verdana, Times New Roman, Palatino ...) onto the DejaVu fonts of
        /// this machine: serif families onto DejaVu Serif, the others onto DejaVu Sans.
        /// </summary>
        private class DejaVuFontResolver : IFontResolver
        {
            private const string FontFolder = "/usr/share/fonts/truetype/dejavu/";

            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                string name = familyName.ToLowerInvariant();
                bool serif = name.Contains("times") || name.Contains("palatino") || name.Contains("serif");
                bool italic = isItalic || name.Contains("italic");
                string face = serif
                    ? "DejaVuSerif" + (isBold || italic ? "-" : "") + (isBold ? "Bold" : "") + (italic ? "Italic" : "")
                    : "DejaVuSans" + (isBold || italic ? "-" : "") + (isBold ? "Bold" : "") + (italic ? "Oblique" : "");
                return new FontResolverInfo(face);
            }

            public byte[] GetFont(string faceName)
            {
                return File.ReadAllBytes(FontFolder + faceName + ".ttf");
            }
        }
    }
}

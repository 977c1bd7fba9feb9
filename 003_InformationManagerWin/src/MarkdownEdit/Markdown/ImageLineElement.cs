/*
 * Lets an AvalonEdit visual line show a WPF Image in place of a span of document text.
 * ImageLineElement stands for that span and, whenever the text formatter asks it for a run, hands
 * back an ImageObjectRun that wraps the same Image as an embedded object.
 */
using ICSharpCode.AvalonEdit.Rendering;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.TextFormatting;


namespace MarkdownEdit.Markdown
{
	public class ImageLineElement : VisualLineText
	{
		private Image _img;

		/// <summary>
		/// The length goes to the base element as the number of document characters this element
		/// covers.
		/// </summary>
		public ImageLineElement(VisualLine parentVisualLine, int length, Image img) : base(parentVisualLine, length)
		{
			_img = img;
		}
		/// <summary>
		/// Both startVisualColumn and context are ignored, so every run built from this element
		/// wraps the one shared Image.
		/// </summary>
		public override TextRun CreateTextRun(int startVisualColumn, ITextRunConstructionContext context)
		{
			return new ImageObjectRun(_img);
		}
	}


	/// <summary>
	/// Carries the Image into WPF text formatting as an embedded object instead of characters.
	/// </summary>
	public class ImageObjectRun : TextEmbeddedObject
	{
		private Image _img;

		public ImageObjectRun(Image img)
		{
			_img = img;
		}
		public override LineBreakCondition BreakAfter
		{
			get { throw new NotImplementedException(); }
		}

		public override LineBreakCondition BreakBefore
		{
			get { throw new NotImplementedException(); }
		}

		public override CharacterBufferReference CharacterBufferReference
		{
			get { throw new NotImplementedException(); }
		}

		public override bool HasFixedSize
		{
			get { throw new NotImplementedException(); }
		}

		public override int Length
		{
			get { throw new NotImplementedException(); }
		}

		public override TextRunProperties Properties
		{
			get { throw new NotImplementedException(); }
		}

		public override Rect ComputeBoundingBox(bool rightToLeft, bool sideways)
		{
			throw new NotImplementedException();
		}

		public override void Draw(DrawingContext drawingContext, Point origin, bool rightToLeft, bool sideways)
		{
			throw new NotImplementedException();
		}

		public override TextEmbeddedObjectMetrics Format(double remainingParagraphWidth)
		{
			throw new NotImplementedException();
		}
	}
}

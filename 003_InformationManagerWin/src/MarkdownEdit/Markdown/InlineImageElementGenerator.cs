using MarkdownEditLogic;
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using ICSharpCode.AvalonEdit.Rendering;


namespace MarkdownEdit.Markdown
{
	public class InlineImageElementGenerator : VisualLineElementGenerator
	{
		/// <summary>
		/// The same image links that the preview copies.
		/// </summary>
		private static readonly Regex _imageRegEx = MarkdownEditorHelper.ImageLinkRegex;

		private EditorLogic _logic;

		public InlineImageElementGenerator(EditorLogic logic)
		{
			_logic = logic;
		}

		private Match FindMatch(int startOffset)
		{
			// Searches only to the end of the current visual line, so a link never spans lines.
			int endOffset = CurrentContext.VisualLine.LastDocumentLine.EndOffset;
			string relevantText = CurrentContext.Document.GetText(startOffset, endOffset - startOffset);

			return _imageRegEx.Match(relevantText);
		}

		/// <summary>
		/// Constructs an element at the specified offset.
		/// </summary>
		/// <param name="offset">The offset</param>
		/// <returns>The constructed element, or null if no element should be constructed.</returns>
		public override VisualLineElement ConstructElement(int offset)
		{
			var match = FindMatch(offset);

			// Acts only when the link starts exactly at the offset GetFirstInterestedOffset
			// reported.
			if (match.Success && match.Index == 0)
			{
				try
				{
					var image = LoadBitmap(match.Groups["filename"].Value);

					if (image != null)
					{
						// Quarter-size preview: a 800x600 bitmap gives 200x150, with integer
						// division dropping remainders.
						var img = new Image
						{
							Source = image,
							Width = image.PixelWidth / 4,
							Height = image.PixelHeight / 4,
						};
					}
				}
				catch { }
			}
			// Always returns null, so no element is ever placed in the text view.
			return null;
		}


		/// <summary>
		/// Gets the first offset >= startOffset where the generator wants to construct
		/// an element.
		/// Return -1 to signal no interest.
		/// </summary>
		public override int GetFirstInterestedOffset(int startOffset)
		{
			var match = FindMatch(startOffset);

			if (!match.Success)
				return -1;

			// Converts the match index, relative to the searched text, back to a document offset.
			return startOffset + match.Index;
		}

		private BitmapImage LoadBitmap(string fileName)
		{
			string saveDir = _logic.GetSavePath();
			// A relative link is resolved against the document's save folder.
			fileName = Path.Combine(saveDir, fileName);

			if (File.Exists(fileName))
			{
				BitmapImage bitmap = new BitmapImage();

				FileStream fs = File.OpenRead(fileName);
				try
				{
					bitmap.BeginInit();
					// OnLoad reads all pixels during EndInit, so the stream can be closed right after.
					bitmap.CacheOption = BitmapCacheOption.OnLoad;
					bitmap.StreamSource = fs;
					bitmap.EndInit();
					// Freezing makes the bitmap usable from other threads and read-only.
					bitmap.Freeze();
				}
				finally
				{
					fs.Close();
					fs.Dispose();
				}

				return bitmap;
			}
			return null;
		}
	}
}

// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.Document (DevExpress WinForms is not served by any registry).
// The text of a rich-edit control: loading it from a file, its whole range, selection and caret, and finding text in it.

using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace DevExpress.XtraRichEdit.API.Native {
	public class Document {
		private readonly RichEditControl _control;
		private int _updateCount;

		public Document(RichEditControl control) {
			_control = control;
		}

		public string Text {
			get { return _control.Text; }
			set { _control.Text = value ?? string.Empty; }
		}

		public DocumentRange Range {
			get { return new DocumentRange(new DocumentPosition(0), _control.TextLength); }
		}

		public DocumentRange Selection {
			get { return new DocumentRange(new DocumentPosition(_control.SelectionStart), _control.SelectionLength); }
			set {
				if (value == null) return;
				var start = Clamp(value.Start.ToInt());
				_control.Select(start, Math.Max(0, Clamp(value.End.ToInt()) - start));
			}
		}

		public DocumentPosition CaretPosition {
			get { return new DocumentPosition(_control.SelectionStart + _control.SelectionLength); }
			set { if (value != null) _control.Select(Clamp(value.ToInt()), 0); }
		}

		public bool IsUpdateLocked {
			get { return _updateCount > 0; }
		}

		/// <summary>Replaces the document with the file's content (RTF, or plain text otherwise).</summary>
		public void LoadDocument(string fileName, DocumentFormat format) {
			if (format == DocumentFormat.Rtf) {
				_control.Rtf = File.ReadAllText(fileName);
			} else {
				_control.Text = File.ReadAllText(fileName);
			}
		}

		/// <summary>Every place the text occurs, in order.</summary>
		public DocumentRange[] FindAll(string text, SearchOptions options) {
			var ranges = new List<DocumentRange>();
			if (string.IsNullOrEmpty(text)) return ranges.ToArray();
			var pattern = Regex.Escape(text);
			if ((options & SearchOptions.WholeWord) != 0) pattern = "\\b" + pattern + "\\b";
			var regexOptions = (options & SearchOptions.CaseSensitive) != 0 ? RegexOptions.None : RegexOptions.IgnoreCase;
			foreach (Match match in Regex.Matches(Text, pattern, regexOptions)) {
				ranges.Add(new DocumentRange(new DocumentPosition(match.Index), match.Length));
			}
			return ranges.ToArray();
		}

		public void BeginUpdate() {
			_updateCount++;
		}

		public void EndUpdate() {
			if (_updateCount > 0) _updateCount--;
			if (_updateCount == 0) _control.Invalidate();
		}

		private int Clamp(int offset) {
			return Math.Max(0, Math.Min(offset, _control.TextLength));
		}
	}
}

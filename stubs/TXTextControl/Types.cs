// Stand-in for TX Text Control's settings, enums and event types (the word processor cannot be
// had here): only those that the project names.
using System;

namespace TXTextControl
{
    [Flags]
    public enum StreamType { RichTextFormat = 1, HTMLFormat = 2 }

    public enum BinaryStreamType { InternalUnicodeFormat }

    public enum StringStreamType { RichTextFormat }

    public enum ImageSaveMode { SaveAsData, External }

    public enum EditMode { Edit, ReadAndSelect }

    public enum ViewMode { PageView, Outline }

    public enum BorderStyle { Fixed3D, None }

    public enum CssSaveMode { None }

    public enum AppendSettings { None, RemoveSectionBreaks }

    /// <summary>
    /// Append sets LoadedFile to the file it appended, or "" when the dialog was cancelled.
    /// </summary>
    public class LoadSettings
    {
        public string LoadedFile { get; set; }
    }

    /// <summary>
    /// The stand-in holds no images, so TextControl.Images is always empty.
    /// </summary>
    public class Image
    {
        public int ExportFilterIndex { get; set; }
        public ImageSaveMode SaveMode { get; set; }
    }

    public class TextFieldEventArgs : EventArgs
    {
        public TextFieldEventArgs(TextField textField)
        {
            TextField = textField;
        }

        public TextField TextField { get; private set; }
    }

    public delegate void TextFieldEventHandler(object sender, TextFieldEventArgs e);
}

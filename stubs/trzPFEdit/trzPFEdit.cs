// Stand-in declarations for the trzPFEdit type library of the diagram editor ActiveX control, which
// cannot be had here: the members that AxtrzPF and AxtrzPFEventMulticaster call, and nothing else.
// The control itself is COM and does not run under Mono.
using System.Runtime.InteropServices;

namespace trzPFEdit
{
    /// <summary>
    /// Unlike the interface that a type-library import produces, this one carries no ComImport or
    /// Guid attribute, so it is a plain managed interface. A COM object cannot be cast to it, and
    /// calls reach it only through managed objects such as the RealProxy in the tests.
    /// </summary>
    public interface _trzPF
    {
        // CopyEx, CreateFunction, CreateFunctionEx and RefreshNodes stand once each: AxtrzPF looks them up by name.
        string PFLang { get; set; }
        VBA.Collection Directions { get; }
        string TextDirections { get; }
        object PFNodes { get; }
        string SkinName { set; }
        bool HideMenu { set; }
        bool TaskCheck { get; set; }
        bool TaskExpand { get; set; }
        string SchemePath { get; set; }
        bool CanRedo { get; }
        bool CanUndo { get; }
        bool CanPaste { get; }
        object SelNodes { get; }
        object Nodes { get; }
        short Zoom { get; }
        bool Snap { get; }
        bool ModifyScheme { set; }
        bool HideToolbar { set; }
        string FileName { get; set; }
        bool ShowFileButtons { get; set; }
        string Title { get; set; }
        string ID { get; set; }
        bool ShowSendPic { get; set; }
        bool ShowCopyPic { get; set; }
        bool ShowNotes { get; set; }
        bool AutoHelp { set; }
        string FileDirections { get; }
        bool ListAutoNumber { get; set; }
        short WindowStatus { get; set; }
        bool IsChanged { get; set; }
        bool AutoCheckAll { get; set; }
        string DirectionsFile { get; set; }
        bool OnTop { get; set; }
        string UrlPath { get; set; }
        bool ShowSaveAsButton { get; set; }
        bool ShowOnTopButton { get; set; }
        bool ShowPreviewButton { get; set; }
        bool ShowProgress { get; set; }
        bool ShowNavigate { get; set; }
        VBA.Collection LocalizationEx { set; }
        VBA.Collection Messages { get; }
        VBA.Collection DgrItems { get; set; }
        int NodeMaxPicSize { get; set; }
        string HelpUrl { get; }
        string FileNameShort { get; }
        tbAppearance ToolBarAppearance { get; set; }
        bool SaveTitle { get; set; }
        bool HelpStatus { get; set; }
        string SubmitButtonText { set; }
        bool NoSaveReg { get; set; }
        bool WizardMode { get; set; }
        bool ShowWizardButton { get; set; }
        bool ShowIdeaButton { get; set; }
        VBA.Collection Ideas { set; }
        bool ShowSubmitAllbutton { get; set; }
        bool ShowButtonEx1 { get; set; }
        string StartDirection { get; set; }
        bool InvertDiagram { set; }
        bool ShowContradiction { get; set; }
        bool ShowContrButton { get; set; }
        bool ShowZoomButton { get; set; }
        bool ShowDirectionButton { get; set; }
        void SetPFLang(ref string sLangName);
        string get_FomulateType1(ref string text1);
        NODEINFO GetMainFunctionInfo_1();
        string GetMainFunctionText_1();
        short GetMainFunctionIndex_1();
        string GetXMLContent1();
        void SetXMLContent2(string sXml);
        void ShowCompriseLink(bool value);
        void ShowNextButton(bool value);
        void Patch(int lCode, string param);
        string FileOpenEx1();
        void SetSelFunction(short value);
        string GetMainFunctionText();
        short GetMainFunctionIndex();
        string FomulateType { get; }
        void SetSelFunctionMode();
        void SetSelFunctionEx(short value, short ndType);
        NODEINFO GetMainFunctionInfo();
        short GetMainFunctionIndexEx(short ndType);
        bool FileSave_1();
        bool FileSaveAs_1();
        bool FileNew_1();
        string FileOpenEx3(string sfilename, object bOpenFileDialog);
        void SetFunctionFormLocation(int l, int t);
        string GetXmlDirections();
        void SetUpDefLang();
        void SaveOptions();
        void RefreshAll();
        void UpdateDiagram(string item);
        void CreateScheme();
        int CharSet { get; }
        void SetParentObject(object obj);
        void Undocumented(short par);
        void Cut();
        string FileOpenEx();
        bool ChooseFormulateType(string sID, string sText);
        void CopyEx([Optional] ref object bUnSelected);
        void LoadFile(ref string sFile);
        string GetFormulateName();
        string ColorToHTML(int color);
        void CreateFunction(ref string sText, ref short itype);
        void CreateFunctionEx(ref string sText, ref short itype, ref int lLeft, ref int lTop);
        void ClearPreview();
        bool ShowDirNum { get; }
        void SubmitStart();
        void SubmitStop();
        void InitMSG();
        void CopyPictureAll();
        void CopyPictureSel();
        object GetPicture();
        bool Selected();
        void Convert(ref string fname, ref string version);
        string GetOldStyleContent();
        void ImportTo(ref string sName);
        int ExportFrom1(ref string sName);
        void ExportFrom(ref string sName);
        void Clear();
        void FileOpen();
        bool ShowDirection { get; }
        bool Submit { get; }
        void SelectAll();
        bool ShowToolbar { get; }
        bool ShowStatusbar { get; }
        bool ShowGrid { get; }
        bool ButtonGrid { get; }
        bool ButtonZoom { get; }
        void FileSaveChanges(ref short cancel, ref string sf, ref bool onlySaveMode);
        void SetNotesContent(ref string sText);
        string GetNotesContent();
        void ZoomIn();
        void ZoomOut();
        VBA.Collection FormulateTypes(string data);
        void UpdateZoom(ref short izoom);
        void RefreshNodes([Optional] ref object fromList, [Optional] ref object click);
        string GetTextDirections();
        VBA.Collection GetObjDirections();
        void ViewHelp();
        float SplitterLeft { get; }
        float SplitterTop { get; }
        void SetXMLContent(ref string sXml);
        void SetXMLContent1(ref string sXml);
        string GetXMLContent();
        void Copy();
        bool CanCopy();
        bool Grid();
        void Delete();
        void Undo();
        void Redo();
        void Paste();
        bool SnapToGrid();
        void PrintPreview();
        void PrintDiagram();
        void FileNew();
        void FileSave();
        void FileSaveAs();
    }

    /// <summary>The editor's notices, which AxtrzPFEventMulticaster receives.</summary>
    public interface __trzPF
    {
        void CreateFunction(short funcType, string funcName, object tag);
        void EditFunction(object funcType, string funcName, object tag);
        void CreateLink(short linkType, string linkName, object tag);
        void EditLink(object linkType, string linkName, object tag);
        void LoadIdeas(VBA.Collection colIdeas);
        void FilenameChanged();
        void Changed();
        void InsertNewLink();
        void LinkBetweenFunctions();
        void StartBuildDiagram();
        void InsertNewFunction();
        void ClickedButton(ref string button);
        void ClickedButtonEx(mscomctl.Button button);
        void Formulate(VBA.Collection directions);
        void BeforeFormActivated();
    }

    public struct NODEINFO
    {
    }

    public enum tbAppearance
    {
    }
}

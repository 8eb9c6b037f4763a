/*
 * Handler signature shared by the diagram field's click, double-click, entered and selection
 * events.
 */
namespace Id.Core.DiagramTextField
{
    public delegate void DiagranEventHandler(object sender, DiagramEventArgs e);
}

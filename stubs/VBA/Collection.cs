// Stand-in declaration for the VBA type library's Collection, which cannot be had here: the
// interop code only passes it on, so it declares no members.
namespace VBA
{
    public interface Collection
    {
    }
}

// Stand-in declaration for the mscomctl type library's toolbar Button, which cannot be had here:
// the interop code only passes it on, so it declares no members.
namespace mscomctl
{
    public interface Button
    {
    }
}

// Stand-in for the Notes reader's COM types (SysToolsInternal.dll), which can't be had and need COM,
// which this machine lacks. MainForm.registerDll only creates the class, so it holds nothing.
namespace SysToolsInternalLib
{
    public interface LotusNotesReader
    {
    }

    public class LotusNotesReaderClass : LotusNotesReader
    {
    }
}

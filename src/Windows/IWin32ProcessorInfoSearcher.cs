/*
 * Exposes a processor's name, physical core count and logical processor count.
 */
namespace Lorbero.Framework.Windows
{

    public interface IWin32ProcessorInfoSearcher
    {
        string Name { get; }
        int NumberOfCores { get; }
        int NumberOfLogicalProcessors { get; }
    }
}

using PelteTix.Commands;

namespace PelteTix.Interfaces
{
    /// <summary>A page model whose CancelCommand takes over the back button.</summary>
    public interface ICancelablePage
    {
        DelegateCommand CancelCommand { get; }
    }
}
